/*
 * A fixed-size dialog holding one tab control with a single tab page, whose background image comes
 * from the form's resources. SetLanguage selects a language in n_language.Clanguage and replaces
 * the designer's English captions.
 */
using System.Drawing;
using System.Windows.Forms;

namespace n_contact
{
    public class Ccontact : Form
    {
        private System.ComponentModel.IContainer components = null;

        private TabControl contactTabControl;
        private TabPage weChatTabPage;
        public Ccontact()
        {
            InitializeComponent();
        }

        public void SetLanguage(n_language.LanguageSel languageSel = n_language.LanguageSel.English)
        {
            n_language.Clanguage.sel_language(languageSel);
            // The title joins five language strings and adds no separators between them.
            this.Text = n_language.Clanguage.ls_contact + n_language.Clanguage.ls_us + n_language.Clanguage.ls_get + n_language.Clanguage.ls_source + n_language.Clanguage.ls_code;
            weChatTabPage.Text = n_language.Clanguage.ls_we_chat;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(n_contact.Ccontact));
            this.contactTabControl = new System.Windows.Forms.TabControl();
            this.weChatTabPage = new System.Windows.Forms.TabPage();
            this.contactTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // contactTabControl
            // 
            this.contactTabControl.Controls.Add(this.weChatTabPage);
            this.contactTabControl.Location = new System.Drawing.Point(1, 2);
            this.contactTabControl.Name = "contactTabControl";
            this.contactTabControl.SelectedIndex = 0;
            this.contactTabControl.Size = new System.Drawing.Size(450, 544);
            this.contactTabControl.TabIndex = 0;
            // 
            // weChatTabPage
            // 
            this.weChatTabPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("weChatTabPage.BackgroundImage")));
            this.weChatTabPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.weChatTabPage.Location = new System.Drawing.Point(4, 22);
            this.weChatTabPage.Name = "weChatTabPage";
            this.weChatTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.weChatTabPage.Size = new System.Drawing.Size(442, 518);
            this.weChatTabPage.TabIndex = 0;
            this.weChatTabPage.Text = "WeChat";
            this.weChatTabPage.UseVisualStyleBackColor = true;
            // 
            // Ccontact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(452, 549);
            this.Controls.Add(this.contactTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ccontact";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contact US Get Source Code";
            this.contactTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
