namespace n_file
{
    /// <summary>
    /// Names a file by its path; nothing is opened or written here.
    /// </summary>
    public class Cfile
    {
        public string path;

        public Cfile(string path)
        {
            this.path = path;
        }
    }
}
