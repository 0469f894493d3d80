/*
 * Declares an empty class with only a no-argument constructor.
 */
namespace n_cmd
{
    class Ccmd
    {
        public Ccmd()
        {
        }
    }
}
