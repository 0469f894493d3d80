namespace n_language
{
    /// <summary>
    /// Strings of the contact dialog in the selected language; they start out English.
    /// </summary>
    public class Clanguage
    {
        public static string ls_contact, ls_us, ls_get, ls_source, ls_code, ls_we_chat;

        static Clanguage()
        {
            sel_language(LanguageSel.English);
        }

        /// <summary>
        /// Chinese gives the Chinese strings; any other value gives English.
        /// </summary>
        public static void sel_language(LanguageSel languageSel)
        {
            bool chinese = languageSel == LanguageSel.Chinese;
            ls_contact = chinese ? "联系" : "Contact ";
            ls_us = chinese ? "我们" : "US ";
            ls_get = chinese ? "获取" : "Get ";
            ls_source = chinese ? "源" : "Source ";
            ls_code = chinese ? "代码" : "Code";
            ls_we_chat = chinese ? "微信" : "WeChat";
        }
    }
}
