/*
 * Untyped key-value pair; both start as new objects, not null.
 */
namespace n_variable
{
    public class Cvariable
    {
        public object key, value;

        public Cvariable()
        {
            key = new object();
            value = new object();
        }
    }
}
