/*
 * Switches the contact dialog to Chinese and back to English and checks that its title and WeChat
 * tab text follow.
 */
using System.Windows.Forms;
using n_contact;
using n_language;
using Xunit;

namespace win_serial.Tests
{
    public class CcontactTest
    {
        [Fact]
        public void contact_dialog_follows_the_language()
        {
            using (Ccontact contact = new Ccontact())
            {
                TabPage tab = (TabPage)contact.Controls.Find("weChatTabPage", true)[0];
                contact.SetLanguage(LanguageSel.Chinese);
                // The title matches ls_contact, ls_us, ls_get, ls_source and ls_code joined in
                // that order.
                Assert.Equal("联系我们获取源代码", contact.Text);
                Assert.Equal("微信", tab.Text);
                contact.SetLanguage(LanguageSel.English);
                Assert.Equal("Contact US Get Source Code", contact.Text);
                Assert.Equal("WeChat", tab.Text);
                Assert.NotNull(tab.BackgroundImage);
            }
        }
    }
}
