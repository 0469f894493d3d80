namespace n_cmd
{
    /// <summary>
    /// command
    /// </summary>
    public enum Cmd
    {
        /// <summary>
        /// no_cmd is the only member and the default Cmd value.
        /// </summary>
        no_cmd,        // no command
    }

}
