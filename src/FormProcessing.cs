/*
 * Shows a finished table for reading. The caller sets SelectTemplate, SourceTable and
 * dialogTxtFile before showing the form. Load then puts the template and file names in the
 * heading, binds the table to the grid and has TableHelper set the grid up. The return button
 * closes the window.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace SYVIVIO
{
    public partial class FormProcessing : Form
    {
        public FormProcessing()
        {
            InitializeComponent();
        }

        private string standard = "";

        public string Standard
        {
            get { return standard; }
            set { standard = value; }
        }

        private string selectTemplate;

        public string SelectTemplate
        {
            get { return selectTemplate; }
            set { selectTemplate = value; }
        }

        private DataTable sourceTable;

        public DataTable SourceTable
        {
            get { return sourceTable; }
            set { sourceTable = value; }
        }

        public OpenFileDialog dialogTxtFile;

        private void FormProcessing_Load(object sender, EventArgs e)
        {
            // For template 甲 and the file /tmp/parts.txt this gives "[甲][parts.txt]", since
            // SafeFileName leaves out the folder.
            label2.Text = "[" + selectTemplate + "]" + "[" + dialogTxtFile.SafeFileName + "]";
            dataGridView1.DataSource = sourceTable;
            TableHelper.InitDataGridView(dataGridView1);
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
