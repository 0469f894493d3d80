namespace n_DataGridView
{
    /// <summary>
    /// Base class of CDataGridView; holds no settings yet.
    /// </summary>
    public class CDataGridViewSetting
    {
    }
}
