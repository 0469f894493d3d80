/*
 * Two parse modes with fixed values 0 and 1; DEC is the default.
 */
namespace n_parse
{
    public enum ParseTye
    {
        DEC = 0,
        HEX = 1,
    }
}
