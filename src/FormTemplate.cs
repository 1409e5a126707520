/*
 * Lists the templates stored in TabName, lets the user pick one along with a tab-separated text
 * file, loads that file into the temporary table "tempt" and opens FormOriginal on it. The OK
 * button stays disabled until a click on the list leaves an item selected. FormOriginal reads
 * "tempt" when it loads, so TxtToMdb has to finish before that form is shown.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace SYVIVIO
{
    public partial class FormTemplate : Form
    {
        public FormTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// arg becomes Standard for every helper. The open dialog appears only if filePath does not
        /// name an existing file.
        /// </summary>
        public FormTemplate(string arg,string filePath)
        {
            InitializeComponent();
            Standard = arg;
            FilePath = filePath;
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

        public string FilePath { get; set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.SelectTemplate = lstTemplate.SelectedItem.ToString();
                // The dialog is released on every path, also when reading the file throws.
                using (OpenFileDialog dialogTxtFile = new OpenFileDialog())
                {
                    dialogTxtFile.FileName = FilePath;

                    // File.Exists is false for a null or empty name, so after the parameterless
                    // constructor the dialog always appears.
                    if (!System.IO.File.Exists(dialogTxtFile.FileName))
                    {
                        dialogTxtFile.Filter = Properties.Resources.String2;
                        dialogTxtFile.Multiselect = false;

                        dialogTxtFile.ShowDialog();
                    }

                    // Returns quietly if the user cancels or no existing file was chosen.
                    if (!System.IO.File.Exists(dialogTxtFile.FileName))
                    {
                        return;
                    }

                    TxtToMdb(dialogTxtFile);

                    // FormOriginal uses this dialog for its caption and passes it on, so it is
                    // shown and closed inside the using block.
                    FormOriginal f = new FormOriginal
                    {
                        SelectTemplate = this.selectTemplate,
                        dialogTxtFile = dialogTxtFile,
                        Standard = this.standard
                    };

                    f.ShowDialog();
                    f.Dispose();
                }

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void FormTemplate_Load(object sender, EventArgs e)
        {
            LoadTemplate();
            // Stays disabled until lstTemplate_Click sees a selection, so SelectedItem is set when
            // OK runs.
            this.btnOK.Enabled = false;
        }

        private void LoadTemplate()
        {
            MDBHelper MDHelper = new MDBHelper(standard);

            string strSql = "select * from TabName Order by TableID ASC";
            DataTable dt = MDHelper.GetDataTable(strSql);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.lstTemplate.Items.Add(dt.Rows[i]["TabName"].ToString());
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Starts an executable from the application folder with a fixed argument and does not
            // wait for it.
            System.Diagnostics.Process.Start(Application.StartupPath + @"\MIVOLOR.exe", @",GB");

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only enables the button; nothing disables it again.
        /// </summary>
        private void lstTemplate_Click(object sender, EventArgs e)
        {
            if (lstTemplate.SelectedItem != null)
            {
                this.btnOK.Enabled = true;
            }
        }

        /// <summary>
        /// Each line loses its double quotes and has ^ replaced by 0 before it is split on tabs,
        /// and lines without a tab are skipped. The first split line names the columns and later
        /// ones fill rows; in both cases the last field is dropped, so "A\tB\t" gives columns A and
        /// B. A data line with more fields than there are columns throws, one with fewer leaves the
        /// rest null, and a repeated header name makes Columns.Add throw.
        /// </summary>
        private void TxtToMdb(OpenFileDialog txtFile)
        {
            TempHelper t = new TempHelper(standard);
            DataTable dtrr = new DataTable();
            using (System.IO.StreamReader sr = new System.IO.StreamReader(txtFile.FileName, System.Text.Encoding.Default))
            {
                while (!sr.EndOfStream)
                {
                    string lastStr = sr.ReadLine();

                    lastStr = lastStr.Replace("\"", "");
                    lastStr = lastStr.Replace("^", "0");

                    string[] rowStr = lastStr.Split('\t');
                    int length = rowStr.GetLength(0);


                    if (rowStr.Length!=1)
                    {
                        if (dtrr.Columns.Count==0)
                        {
                            for (int i = 0; i < length-1; i++)
                            {
                                dtrr.Columns.Add(rowStr[i], typeof(System.String));
                            }               
                        }
                        else
                        {
                            DataRow dr = dtrr.NewRow();                       
                        
                            for (int i = 0; i < length-1; i++)
                            {
                                dr[i] = rowStr[i];
                            }
                       
                            dtrr.Rows.Add(dr);
                        }
                    }
                }
            }

            // Saved as tempt, the table FormOriginal_Load reads.
            t.TableToMdb(dtrr, "tempt");            
        }
    }
}
