/*
 * Builds real Cmain windows to check the default action table, a save-and-reopen round trip, and
 * loading from files that hold nothing usable. Both files are deleted around every test so no test
 * sees another's saved state, and controls are reached by their designer names.
 */
using System;
using System.IO;
using System.Windows.Forms;
using n_language;
using win_serial.n_action;
using Xunit;

// The tests share the files that Save writes and the language strings, so they run one by one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace win_serial.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and calls Dispose after it; the constructor calls
    /// Dispose as well, so leftovers from an earlier run are gone first.
    /// </summary>
    public class CmainTest : IDisposable
    {
        /// <summary>
        /// A separate serial_xml, used only for file names and for probing load_xml directly; Cmain
        /// reads through its own.
        /// </summary>
        private readonly serial_xml xml = new serial_xml();
        /// <summary>
        /// Supplies expected defaults such as action_row_count and action_init_data.
        /// </summary>
        private readonly Csetting setting = new Csetting();

        public CmainTest()
        {
            Dispose();
        }

        /// <summary>
        /// Removes action.xml and load.xml before and after each test.
        /// </summary>
        public void Dispose()
        {
            File.Delete(xml.default_save_file);
            File.Delete(xml.load_file);
        }

        /// <summary>
        /// Searches child controls recursively by name and takes the first match.
        /// </summary>
        internal static DataGridView table(Form main)
        {
            return (DataGridView)main.Controls.Find("actionDataGridView", true)[0];
        }

        private static ToolStripItem tool(Form main, string name)
        {
            return ((ToolStrip)main.Controls.Find("mainToolStrip", true)[0]).Items[name];
        }

        /// <summary>
        /// Values are compared as text where the cell may hold a non-string; the status column is
        /// not checked.
        /// </summary>
        private void assert_default(DataGridViewRow row)
        {
            Caction action = new Caction();
            Assert.Equal((row.Index + 1).ToString(), row.Cells["id"].Value.ToString());
            Assert.IsType<DataGridViewCheckBoxCell>(row.Cells["select"]);
            Assert.Equal(false, row.Cells["select"].Value);
            Assert.Equal(action.type.ToString(), row.Cells["type"].Value.ToString());
            Assert.Equal(action.action.ToString(), row.Cells["action"].Value.ToString());
            Assert.Equal(action.delay.ToString(), row.Cells["delay"].Value.ToString());
            Assert.Equal(setting.action_init_data, row.Cells["data"].Value);
            Assert.Equal("", row.Cells["remark"].Value);
        }

        [Fact]
        public void start_fills_the_action_table_with_defaults()
        {
            using (Cmain main = new Cmain())
            {
                DataGridView dgv = table(main);
                Assert.Equal(setting.action_row_count, dgv.RowCount);
                foreach (DataGridViewRow row in dgv.Rows)
                    assert_default(row);
            }
        }

        [Fact]
        public void save_brings_the_edited_rows_and_the_language_back()
        {
            using (Cmain main = new Cmain())
            {
                // Rows 1 and 4 are edited so that the reload can show the edits stick to their own
                // rows while the rest stay default.
                foreach (DataGridViewRow row in new DataGridViewRow[] { table(main).Rows[1], table(main).Rows[4] })
                {
                    row.Cells["select"].Value = true;
                    row.Cells["data"].Value = "0x55 0xAA";
                    row.Cells["remark"].Value = "row " + row.Index;
                }
                ((ToolStripComboBox)tool(main, "languageToolStripComboBox")).SelectedItem = LanguageSel.Chinese;
                // PerformClick runs the same handler as a user click and writes both files; the
                // using then disposes this window before a second one reads them.
                tool(main, "saveToolStripButton").PerformClick();
            }
            using (Cmain main = new Cmain())
            {
                foreach (DataGridViewRow row in table(main).Rows)
                {
                    if (row.Index != 1 && row.Index != 4)
                    {
                        assert_default(row);
                        continue;
                    }
                    Assert.Equal(true, row.Cells["select"].Value);
                    Assert.Equal("0x55 0xAA", row.Cells["data"].Value);
                    Assert.Equal("row " + row.Index, row.Cells["remark"].Value);
                }
                Assert.Equal(LanguageSel.Chinese, ((ToolStripComboBox)tool(main, "languageToolStripComboBox")).SelectedItem);
            }
        }

        [Fact]
        public void start_keeps_the_defaults_when_the_files_hold_nothing_that_fits()
        {
            // This load file holds no language entry, so load_xml reports false and leaves text in
            // s_ex.
            File.WriteAllText(xml.load_file, "<Setting><Other/></Setting>");
            Assert.False(xml.load_xml());
            Assert.NotEqual("", xml.s_ex);
            // Id 99 matches no row of the grid, so its select and data values have nowhere to go.
            File.WriteAllText(xml.default_save_file, "<Setting><ActionNode><id>99</id><select>True</select><data>0xFF</data></ActionNode></Setting>");
            using (Cmain main = new Cmain())
            {
                foreach (DataGridViewRow row in table(main).Rows)
                    assert_default(row);
                // With no language read, the combo shows Csetting's own starting choice, English.
                Assert.Equal(LanguageSel.English, ((ToolStripComboBox)tool(main, "languageToolStripComboBox")).SelectedItem);
            }
        }
    }
}
