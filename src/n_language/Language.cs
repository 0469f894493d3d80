/*
 * Lists selectable languages; NoneInit comes first, so it is the default value.
 */
namespace n_language
{    public enum LanguageSel
    {
        NoneInit,
        English,
        Chinese,
    }
}
