/*
 * Checks CDataGridView lookups and edits on the grid a fresh Cmain builds, and how
 * Cparse.StringToByte turns text into bytes.
 */
using System.Windows.Forms;
using n_DataGridView;
using n_parse;
using Xunit;

namespace win_serial.Tests
{
    public class CDataGridViewTest
    {
        [Fact]
        public void update_and_get_find_a_row_by_any_cell_text()
        {
            using (Cmain main = new Cmain())
            {
                DataGridView dgv = CmainTest.table(main);
                // Rows are numbered from 1, so id 3 is the cell text that leads to row index 2.
                Assert.True(CDataGridView.Update(dgv, "3", "data", "0x33"));
                Assert.Equal("0x33", dgv.Rows[2].Cells["data"].Value);
                Assert.Equal("0x33", CDataGridView.Get(dgv, "3", "data"));
                Assert.Null(CDataGridView.Get(dgv, "3", "no_column"));
                // A failed update returns false, and the loop confirms that no row was changed.
                Assert.False(CDataGridView.Update(dgv, "no cell holds this", "data", "0x44"));
                foreach (DataGridViewRow row in dgv.Rows)
                    Assert.NotEqual("0x44", row.Cells["data"].Value);
                Assert.False(CDataGridView.SetID(dgv, 1, "no_column"));
                Assert.False(CDataGridView.Set(dgv, "0x44", "no_column"));
            }
        }

        [Fact]
        public void string_to_byte_splits_keeps_the_low_byte_and_stops_when_full()
        {
            byte[] b = new byte[8];
            // Commas, semicolons, tabs and spaces all split values; 0x1FF keeps its low byte 0xFF
            // and 300 (0x12C) keeps 0x2C = 44, giving five values.
            Assert.Equal(5, Cparse.StringToByte("0x01, 0x1FF;10\t300 0xa", b));
            Assert.Equal(new byte[] { 1, 0xFF, 10, 44, 10, 0, 0, 0 }, b);
            byte[] two = new byte[2];
            // A two-byte buffer stops the parse after two values.
            Assert.Equal(2, Cparse.StringToByte("0x01, 0x1FF;10\t300 0xa", two));
            Assert.Equal(new byte[] { 1, 0xFF }, two);
        }
    }
}
