/*
 * Static helpers that fill and query a WinForms DataGridView by position or by column name. Get
 * and Update treat any cell whose text equals a key as marking its row, then read or write that
 * row's cell in a named column. Set, SetID and InitCheckBoxCell write to every row of one named
 * column, or to every cell when no column is given. Get, SetID, Set and InitCheckBoxCell catch
 * exceptions from their cell loops and report them as null or false.
 */
using System.Windows.Forms;

namespace n_DataGridView
{
    public class CDataGridView : CDataGridViewSetting
    {
        /// <summary>
        /// Appends row rows, each built from an array of col null values; for example, row 3 and
        /// col 2 add three rows of two empty values. A row of zero or less adds nothing.
        /// </summary>
        public static void AddNull(DataGridView dgv, int row, int col)
        {
            object[] value = new object[col];
            for (int i = 0; i < row; i++)
            {
                dgv.Rows.Add(value);
            }
        }

        /// <summary>
        /// Scans rows top to bottom and, within each row, columns left to right for the first cell
        /// whose text equals rowName (case-sensitive string.Compare), then writes value into that
        /// row's columnName cell. Returns false and writes nothing when no cell matches.
        /// </summary>
        public static bool Update(DataGridView dgv, string rowName, string columnName, string value)
        {
            int i, j;
            bool is_find = false;
            for (j = 0; j < dgv.RowCount; j++)
            {
                for (i = 0; i < dgv.ColumnCount; i++)
                {
                    if (dgv.Rows[j].Cells[i].Value != null && 0 == string.Compare(rowName, dgv.Rows[j].Cells[i].Value.ToString()))
                    {
                        is_find = true;
                        break;
                    }
                }
                // The inner break leaves j on the matching row, so the outer loop must stop too,
                // or j would move past it.
                if (is_find)
                    break;
            }
            if (is_find == false)
                return false;

            dgv.Rows[j].Cells[columnName].Value = value;
            return true;
        }

        /// <summary>
        /// Uses the same search as Update but returns the matching row's columnName value. It
        /// returns null when no cell matches, and also when any exception is thrown, such as one
        /// for an unknown column name.
        /// </summary>
        public static object Get(DataGridView dgv, string rowName, string columnName)
        {
            int i, j;
            bool is_find = false;
            try
            {
                for (j = 0; j < dgv.RowCount; j++)
                {
                    for (i = 0; i < dgv.ColumnCount; i++)
                    {
                        if (dgv.Rows[j].Cells[i].Value != null && 0 == string.Compare(rowName, dgv.Rows[j].Cells[i].Value.ToString()))
                        {
                            is_find = true;
                            break;
                        }
                    }
                    if (is_find)
                        break;
                }
                if (is_find == false)
                    return null;
                return dgv.Rows[j].Cells[columnName].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Numbers rows in the column whose Name equals id_s: row j gets base_id + j, so base_id 1
        /// over three rows gives 1, 2, 3.
        /// </summary>
        public static bool SetID(DataGridView dgv, int base_id, string id_s = "id")
        {
            int i;
            for (i = 0; i < dgv.ColumnCount; i++)
            {
                if (dgv.Columns[i].Name == id_s.ToString())
                    break;
            }

            // The search loop ends with i equal to ColumnCount only when no column name matched.
            if (i >= dgv.ColumnCount)
                return false;

            try
            {
                for (int j = 0; j < dgv.RowCount; j++)
                {
                    dgv.Rows[j].Cells[i].Value = base_id + j;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// With column null, value goes into every cell of the grid. Otherwise it goes into every
        /// row of the column whose Name equals column.ToString(), and the method returns false when
        /// no column has that name.
        /// </summary>
        public static bool Set(DataGridView dgv, object value, object column = null)
        {
            int i, j;
            if (column == null)
            {
                try
                {
                    for (j = 0; j < dgv.RowCount; j++)
                    {
                        for (i = 0; i < dgv.ColumnCount; i++)
                        {
                            dgv.Rows[j].Cells[i].Value = value;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            for (i = 0; i < dgv.ColumnCount; i++)
            {
                if (dgv.Columns[i].Name == column.ToString())
                    break;
            }

            if (i >= dgv.ColumnCount)
                return false;

            try
            {
                for (j = 0; j < dgv.RowCount; j++)
                {
                    dgv.Rows[j].Cells[i].Value = value;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Picks its target cells the same way Set does, but first swaps each one for a new
        /// DataGridViewCheckBoxCell. This makes the cells show checkboxes even inside a column of
        /// another type.
        /// </summary>
        public static bool InitCheckBoxCell(DataGridView dgv, bool value = true, object column = null)
        {
            int i, j;
            if (column == null)
            {
                try
                {
                    for (j = 0; j < dgv.RowCount; j++)
                    {
                        for (i = 0; i < dgv.ColumnCount; i++)
                        {
                            // The value is set after the swap because the new cell object does not
                            // carry the old cell's value.
                            dgv.Rows[j].Cells[i] = new DataGridViewCheckBoxCell();
                            dgv.Rows[j].Cells[i].Value = value;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            for (i = 0; i < dgv.ColumnCount; i++)
            {
                if (dgv.Columns[i].Name == column.ToString())
                    break;
            }

            if (i >= dgv.ColumnCount)
                return false;

            try
            {
                for (j = 0; j < dgv.RowCount; j++)
                {
                    dgv.Rows[j].Cells[i] = new DataGridViewCheckBoxCell();
                    dgv.Rows[j].Cells[i].Value = value;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
