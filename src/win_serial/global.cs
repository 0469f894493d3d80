/*
 * Holds settings fields and the XML persistence for settings and for an action table. serial_xml
 * writes and reads two layouts. The first is a Setting root with a GlobalSetting node whose child
 * elements come from the parallel key and value arrays. The second is a Setting root with one
 * ActionNode per grid row, each carrying id, select, type, action, data, delay, status and remark
 * elements. Loading an action file adds no rows; instead, each ActionNode is matched by id text to
 * an existing grid row and copied into it. Csetting gathers display, serial-option, log and action
 * settings and owns one serial_xml.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using System.Collections.Generic;

using n_DataGridView;
using win_serial.n_action;

namespace win_serial
{
    public class serial_xml
    {
        /// <summary>
        /// True only when the latest create_xml call got through Save without an exception.
        /// </summary>
        public bool save_is_ok;
        /// <summary>
        /// Parallel arrays in which key[i] is an element name and value[i] is its text; the
        /// constructor gives each one 100 slots.
        /// </summary>
        public string[] key;
        public string[] value;
        /// <summary>
        /// Holds the text of the last exception caught by any create or load method.
        /// </summary>
        public string s_ex = "";
        
        public string default_save_file = AppDomain.CurrentDomain.BaseDirectory + "action.xml";
        public string save_file = "";
        /// <summary>
        /// This is a relative name, so XmlDocument.Load resolves it against the current working
        /// directory rather than the base directory used for default_save_file.
        /// </summary>
        public string load_file = "load.xml";

        public string version = "1.0";
        public string encoding = "UTF-8";

        /// <summary>
        /// The load methods match on these same element names, so files written with other names
        /// are not read back.
        /// </summary>
        public string s_root = "Setting";
        public string s_GlobalSetting_node = "GlobalSetting";
        public string s_action_node = "ActionNode";

        /// <summary>
        /// These names also serve as grid column names, because create_xml and update_data_view
        /// index cells by them. The grid must therefore have columns with exactly these names.
        /// </summary>
        public string s_id_element = "id";
        public string s_select_element = "select";
        public string s_type_element = "type";
        public string s_action_element = "action";
        public string s_data_element = "data";
        public string s_delay_element = "delay";
        public string s_status_element = "status";
        public string s_remark_element = "remark";

        public serial_xml()
        {
            key = new string[100];
            value = new string[100];
        }
        /// <summary>
        /// Adds one GlobalSetting child for each index where both key and value are non-null, then
        /// saves to file. For example, if only key[0]="port" and value[0]="COM1" are set, the file
        /// holds a single port element. Any exception, such as a key that is not a valid XML name,
        /// shows a message box and returns false.
        /// </summary>
        public bool create_xml(string file)
        {
            save_is_ok = false;
            try
            {
                XmlDocument xml = new System.Xml.XmlDocument();
                XmlDeclaration Declaration = xml.CreateXmlDeclaration(version, encoding, null);
                xml.AppendChild(Declaration);
                XmlElement root = xml.CreateElement(s_root);
                xml.AppendChild(root);
                XmlNode node1 = xml.CreateElement(s_GlobalSetting_node);
                for (int i = 0; i < (key.Length) && (i < value.Length); i++)
                {
                    if (key[i] != null && value[i] != null)
                    {
                        XmlElement element1 = xml.CreateElement(key[i]);
                        element1.InnerText = value[i];
                        node1.AppendChild(element1);
                    }
                }
                root.AppendChild(node1);
                xml.Save(file);
                save_is_ok = true;
                return true;
            }
            catch (Exception ex)
            {
                s_ex = ex.ToString();
                MessageBox.Show(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads the load_file field and copies each GlobalSetting child's name and text into key
        /// and value, starting at index 0 in document order. Slots past the last child keep their
        /// previous contents. Failures set s_ex and return false without showing a message box.
        /// </summary>
        public bool load_xml()
        {
            // A name like "a.xml" (5 characters) passes, while "a.xm" (4) is rejected.
            if (load_file.Length < 5)
                return false;

            try
            {
                XmlDocument xml = new System.Xml.XmlDocument();
                xml.Load(load_file);
                // Setting//GlobalSetting finds a GlobalSetting at any depth under a root element
                // named Setting. If none exists, reading ChildNodes from the null result throws
                // and the catch returns false.
                XmlNodeList xml_nodes = xml.SelectSingleNode(s_root + "//" + s_GlobalSetting_node).ChildNodes;

                int i = 0;
                foreach (XmlElement xe in xml_nodes)
                {
                    key[i] = xe.Name;
                    value[i] = xe.InnerText;

                    i++;
                    // Stops once value is full, so with 100 slots the 101st child is never read.
                    if (i >= value.Length || i > key.Length)
                    {
                        break;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                s_ex = ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Writes one ActionNode for each row whose id and action cells are non-null and skips
        /// every other row. A written row must also have non-null select, type, data, delay, status
        /// and remark cells. A null in any of them makes ToString throw, which abandons the whole
        /// save with a message box and a false result.
        /// </summary>
        public bool create_xml(DataGridView dgv, string save_file)
        {
            // Reset first, so that a rejected path or a failed save leaves it false.
            save_is_ok = false;
            if (save_file.Length < 5)
                return false;
            try
            {
                XmlDocument xml = new System.Xml.XmlDocument();
                XmlDeclaration Declaration = xml.CreateXmlDeclaration(version, encoding, null);
                xml.AppendChild(Declaration);
                XmlElement root = xml.CreateElement(s_root);
                xml.AppendChild(root);
                for (int j = 0; j < dgv.RowCount; j++)
                {
                    if (dgv.Rows[j].Cells[s_id_element].Value != null && dgv.Rows[j].Cells[s_action_element].Value != null)
                    {
                        XmlNode node = xml.CreateElement(s_action_node);

                        XmlElement element_id = xml.CreateElement(s_id_element);
                        element_id.InnerText = dgv.Rows[j].Cells[s_id_element].Value.ToString();

                        XmlElement element_select = xml.CreateElement(s_select_element);
                        element_select.InnerText = dgv.Rows[j].Cells[s_select_element].Value.ToString();

                        XmlElement element_type = xml.CreateElement(s_type_element);
                        element_type.InnerText = dgv.Rows[j].Cells[s_type_element].Value.ToString();

                        XmlElement element_action = xml.CreateElement(s_action_element);
                        element_action.InnerText = dgv.Rows[j].Cells[s_action_element].Value.ToString();

                        XmlElement element_data = xml.CreateElement(s_data_element);
                        element_data.InnerText = dgv.Rows[j].Cells[s_data_element].Value.ToString();

                        XmlElement element_delay = xml.CreateElement(s_delay_element);
                        element_delay.InnerText = dgv.Rows[j].Cells[s_delay_element].Value.ToString();

                        XmlElement element_status = xml.CreateElement(s_status_element);
                        element_status.InnerText = dgv.Rows[j].Cells[s_status_element].Value.ToString();

                        XmlElement element_remark = xml.CreateElement(s_remark_element);
                        element_remark.InnerText = dgv.Rows[j].Cells[s_remark_element].Value.ToString();

                        // Child order is fixed here, but the loader matches children by element
                        // name, so order does not matter when reading back.
                        node.AppendChild(element_id);
                        node.AppendChild(element_select);
                        node.AppendChild(element_type);
                        node.AppendChild(element_action);
                        node.AppendChild(element_data);
                        node.AppendChild(element_delay);
                        node.AppendChild(element_status);
                        node.AppendChild(element_remark);

                        root.AppendChild(node);
                    }
                }
                xml.Save(save_file);
                save_is_ok = true;
                return true;
            }
            catch (Exception ex)
            {
                s_ex = ex.ToString();
                MessageBox.Show(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Gathers each ActionNode's fields into s by element name, from id in s[0] through remark
        /// in s[7], ignoring unknown elements. It then passes s to update_data_view for the grid
        /// row with the same id. Because s is sized by the grid's column count, a grid with fewer
        /// than eight columns makes an index assignment throw, and the method returns false. The
        /// load_file parameter hides the field of the same name.
        /// </summary>
        public bool load_xml(string load_file, DataGridView dgv)
        {
            if (load_file.Length < 5)
                return false;

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(load_file);
                XmlElement rootElement = xmlDocument.DocumentElement;
                string[] s = new string[dgv.ColumnCount];
                // The descendant:: axis finds ActionNode elements at any depth under the document
                // element.
                foreach (XmlNode xmlNode in rootElement.SelectNodes("descendant::" + s_action_node))
                {
                    // s is emptied for each node, so a field missing from a node is left empty.
                    for (int k = 0; k < s.Length; k++)
                        s[k] = "";
                    foreach (XmlElement item in xmlNode)
                    {
                        if (item.Name == s_id_element)
                            s[0] = item.InnerText;
                        if (item.Name == s_select_element)
                            s[1] = item.InnerText;
                        if (item.Name == s_type_element)
                            s[2] = item.InnerText;
                        if (item.Name == s_action_element)
                            s[3] = item.InnerText;
                        if (item.Name == s_data_element)
                            s[4] = item.InnerText;
                        if (item.Name == s_delay_element)
                            s[5] = item.InnerText;
                        if (item.Name == s_status_element)
                            s[6] = item.InnerText;
                        if (item.Name == s_remark_element)
                            s[7] = item.InnerText;
                    }
                    update_data_view(s, dgv);
                }

                return true;
            }
            catch (Exception ex)
            {
                s_ex = ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Looks only at rows with non-null id and action cells, and picks the first whose id text
        /// equals s[0] (case-sensitive string.Compare). It overwrites that row's other seven
        /// columns and leaves the id cell unchanged. When no row matches, nothing changes.
        /// </summary>
        public void update_data_view(string[] s, DataGridView dgv)
        {
            for (int j = 0; j < dgv.RowCount; j++)
            {
                if (dgv.Rows[j].Cells[s_id_element].Value != null && dgv.Rows[j].Cells[s_action_element].Value != null)
                {
                    if (0 == string.Compare(dgv.Rows[j].Cells[s_id_element].Value.ToString(), s[0]))
                    {
                        // Only the exact text "True" becomes true, and that is what bool.ToString
                        // produces and create_xml writes for a checked cell. Text such as "true",
                        // "1" or an empty field becomes false.
                        dgv.Rows[j].Cells[s_select_element].Value = (s[1] == "True") ? true : false;
                        dgv.Rows[j].Cells[s_type_element].Value = s[2];
                        dgv.Rows[j].Cells[s_action_element].Value = s[3];
                        dgv.Rows[j].Cells[s_data_element].Value = s[4];
                        dgv.Rows[j].Cells[s_delay_element].Value = s[5];
                        dgv.Rows[j].Cells[s_status_element].Value = (s[6] == "True") ? true : false;
                        dgv.Rows[j].Cells[s_remark_element].Value = s[7];
                        // Returning here means only the first row with this id is updated.
                        return;
                    }
                }
            }
        }
    }
    public class Csetting
    {
        /// <summary>
        /// The fffffff part gives seven fractional-second digits, which is DateTime's full tick
        /// precision.
        /// </summary>
        public static string time_format = "yyyy/MM/dd HH:mm:ss:fffffff";
        /// <summary>
        /// Uses hyphens and an underscore instead of the slashes and colons of time_format, since
        /// those characters are not allowed in Windows file names.
        /// </summary>
        public static string time_format_file = "yyyy-MM-dd_HH-mm-ss";

        public bool debug = true;
        public bool is_exit;
        public string[] s_yes_no = { "YES", "NO" };
        public string[] s_no_yes = { "NO", "YES" };
        public string[] s_2_64 = { "0", "2", "4", "8", "16", "32", "64" };
        public string[] sStopBits = { "0", "1", "2", "1.5" };
        public string[] sParity = { "None", "Odd", "Even", "Mark", "Space" };
        public string[] sHandshake = { "None", "XOnXOff", "Send", "SendXOnXOff" };
        public string[] s_baudrate = { "38400", "115200", "300", "600", "1200", "1800", "2400", "4800", "7200", "9600", "14400", "19200", "28800", "43000", "56000", "57600" };
        public int margin = 5;
        public int fixed_margin = 60;
        public int fixed_bottom_panel1_width = 290;
        public int fixed_bottom_panel1_width_advance = 400;
        public bool fixed_size = true;
        public int set_top_panel_height_size = 400;
        public bool set_top_panel_height = true;
        public bool hide_setting;
        public bool hide_input;
        public bool max_window = true;
        public n_language.LanguageSel languageSel = n_language.LanguageSel.English;
        public string font = "宋体";
        public float font_size = 14;
        public string my_path = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// This field is initialized when Csetting is constructed, so its name embeds the value of
        /// n_time.Ctime.now at that moment, formatted with time_format_file.
        /// </summary>
        public n_file.Cfile logfile = new n_file.Cfile(AppDomain.CurrentDomain.BaseDirectory + "win-serial-" + n_time.Ctime.now(time_format_file) + ".log");
        /// <summary>
        /// This wildcard matches the names that logfile is built with, which start with
        /// "win-serial-" and end with ".log".
        /// </summary>
        public string del_file = "win-serial*.log";
        public n_file.Cfile findlog = new n_file.Cfile(AppDomain.CurrentDomain.BaseDirectory + "find.log");

        public bool full_output;
        public System.Windows.Forms.ToolStripItemImageScaling image_scaling;
        public int action_row_count = 19;
        /// <summary>
        /// Sixteen hex byte tokens, 0x00 through 0x0F, each followed by two spaces.
        /// </summary>
        public string action_init_data = "0x00  0x01  0x02  0x03  0x04  0x05  0x06  0x07  0x08  0x09  0x0A  0x0B  0x0C  0x0D  0x0E  0x0F  ";

        /// <summary>
        /// Left null here, so it has to be assigned before it is used.
        /// </summary>
        public List<Caction> action_list;
        public bool action_select;
        public bool log_start = true;
        public bool log_end;

        public string s_ex = "";
        public string s_append = "";
        public string s_log_find = "";
        public string s_log_start = "";
        public string s_log_end = "";

        public bool end_flag;

        /// <summary>
        /// Each Csetting creates its own serial_xml, whose constructor allocates the 100-slot key
        /// and value arrays.
        /// </summary>
        public serial_xml xml = new serial_xml();
    }
}
