using System.Windows.Forms;

namespace SYVIVIO
{
    class TableHelper
    {
        /// <summary>
        /// Sets up a bound grid for reading: no empty new-row line, columns sized to their content.
        /// </summary>
        public static void InitDataGridView(DataGridView dataGridView)
        {
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }
    }
}
