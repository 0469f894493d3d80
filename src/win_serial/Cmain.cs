/*
 * Shows an action grid filled with default rows, overlays the language and rows saved earlier, and
 * writes both back on Save. The shared Csetting carries the language between the combo box, the
 * contact dialog and the files, while its serial_xml reads and writes them.
 */
using System;
using System.Windows.Forms;

using n_DataGridView;
using win_serial.n_action;

namespace win_serial
{
    /// <summary>
    /// Main window: a ToolStrip above the action table.
    /// </summary>
    public class Cmain : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set by a field initializer, so it already exists when InitializeComponent reads
        /// image_scaling from it.
        /// </summary>
        private Csetting setting = new Csetting();
        private ToolStrip mainToolStrip;
        private ToolStripButton contactToolStripButton;
        private ToolStripComboBox languageToolStripComboBox;
        private ToolStripButton saveToolStripButton;
        private DataGridView actionDataGridView;
        public Cmain()
        {
            // Order matters: the grid needs its columns and numbered default rows before
            // load_setting can match saved rows to them by id.
            InitializeComponent();
            init_action_table();
            load_setting();
        }

        /// <summary>
        /// One column per serial_xml element and action_row_count rows of default actions.
        /// </summary>
        private void init_action_table()
        {
            serial_xml xml = setting.xml;
            // Each name is both the column's Name and its header, so later lookups by element name
            // such as "data" find the column.
            foreach (string name in new string[] { xml.s_id_element, xml.s_select_element, xml.s_type_element, xml.s_action_element, xml.s_data_element, xml.s_delay_element, xml.s_status_element, xml.s_remark_element })
                actionDataGridView.Columns.Add(name, name);
            Caction action = new Caction();
            CDataGridView.AddNull(actionDataGridView, setting.action_row_count, actionDataGridView.ColumnCount);
            CDataGridView.SetID(actionDataGridView, 1, xml.s_id_element);
            CDataGridView.InitCheckBoxCell(actionDataGridView, false, xml.s_select_element);
            CDataGridView.InitCheckBoxCell(actionDataGridView, false, xml.s_status_element);
            CDataGridView.Set(actionDataGridView, action.type, xml.s_type_element);
            CDataGridView.Set(actionDataGridView, action.action, xml.s_action_element);
            CDataGridView.Set(actionDataGridView, action.delay, xml.s_delay_element);
            CDataGridView.Set(actionDataGridView, setting.action_init_data, xml.s_data_element);
            CDataGridView.Set(actionDataGridView, "", xml.s_remark_element);
        }

        /// <summary>
        /// Takes the saved language, then the saved rows by id; a missing file keeps the defaults.
        /// </summary>
        private void load_setting()
        {
            if (setting.xml.load_xml())
            {
                // The language is looked up by name; Save writes it at index 0.
                int i = Array.IndexOf(setting.xml.key, "language");
                if (i >= 0)
                    setting.languageSel = (n_language.LanguageSel)Enum.Parse(typeof(n_language.LanguageSel), setting.xml.value[i]);
            }
            // Setting SelectedItem raises SelectedIndexChanged, which writes the same value back
            // into setting.languageSel.
            languageToolStripComboBox.SelectedItem = setting.languageSel;
            setting.xml.load_xml(setting.xml.default_save_file, actionDataGridView);
        }

        private void contactToolStripButton_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns; the language is applied
            // first so the dialog opens with the chosen strings.
            using (n_contact.Ccontact contact = new n_contact.Ccontact())
            {
                contact.SetLanguage(setting.languageSel);
                contact.ShowDialog(this);
            }
        }

        private void languageToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            setting.languageSel = (n_language.LanguageSel)languageToolStripComboBox.SelectedItem;
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so its value reaches the grid before the rows are
            // written.
            actionDataGridView.EndEdit();
            setting.xml.create_xml(actionDataGridView, setting.xml.default_save_file);
            // Rows go to default_save_file and the language to load_file, the same two files
            // load_setting reads back.
            setting.xml.key[0] = "language";
            setting.xml.value[0] = setting.languageSel.ToString();
            setting.xml.create_xml(setting.xml.load_file);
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
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.contactToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.languageToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.actionDataGridView = new System.Windows.Forms.DataGridView();
            this.mainToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contactToolStripButton,
            this.languageToolStripComboBox,
            this.saveToolStripButton});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Size = new System.Drawing.Size(984, 31);
            this.mainToolStrip.TabIndex = 0;
            // 
            // contactToolStripButton
            // 
            this.contactToolStripButton.Image = global::win_serial.Properties.Resources.copyright24;
            this.contactToolStripButton.ImageScaling = setting.image_scaling;
            this.contactToolStripButton.Name = "contactToolStripButton";
            this.contactToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.contactToolStripButton.Text = "Contact";
            this.contactToolStripButton.Click += new System.EventHandler(this.contactToolStripButton_Click);
            // 
            // languageToolStripComboBox
            // 
            this.languageToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageToolStripComboBox.Items.AddRange(new object[] {
            n_language.LanguageSel.English,
            n_language.LanguageSel.Chinese});
            this.languageToolStripComboBox.Name = "languageToolStripComboBox";
            this.languageToolStripComboBox.Size = new System.Drawing.Size(121, 31);
            this.languageToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.languageToolStripComboBox_SelectedIndexChanged);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(39, 28);
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // actionDataGridView
            // 
            this.actionDataGridView.AllowUserToAddRows = false;
            this.actionDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionDataGridView.Location = new System.Drawing.Point(0, 31);
            this.actionDataGridView.Name = "actionDataGridView";
            this.actionDataGridView.Size = new System.Drawing.Size(984, 530);
            this.actionDataGridView.TabIndex = 1;
            // 
            // Cmain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.actionDataGridView);
            this.Controls.Add(this.mainToolStrip);
            this.Name = "Cmain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "win_serial";
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
