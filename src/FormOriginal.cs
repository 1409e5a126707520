/*
 * Shows the rows parsed from a text file under the selected template's input columns, then turns
 * them into a summary table and hands it to FormProcessing. On load, column names come from the
 * template's InputTable rows and are filled from the temporary table "tempt"; the grid edits that
 * table in place. Pressing next first writes the table back as "InDataTab", and only then does
 * SumData read it again, filter it by the template's input conditions and build one output row per
 * remaining row, following each OutputTable rule. The caller must set Standard, SelectTemplate and
 * dialogTxtFile before the form loads.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace SYVIVIO
{
    public partial class FormOriginal : Form
    {
        public FormOriginal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passed to every MDBHelper and TempHelper this form creates; it stays empty until the
        /// caller sets Standard.
        /// </summary>
        private string standard = "";

        public string Standard
        {
            get { return standard; }
            set { standard = value; }
        }

        /// <summary>
        /// Key value of the previous row in class numbering. It starts empty and is never reset, so
        /// a second press of next continues from the last row's value.
        /// </summary>
        private string class_text = "";

        public string ClassText
        {
            get { return class_text; }
            set { class_text = value; }
        }

        /// <summary>
        /// Template name matched against TabName in every query; SqlText turns a null name into an
        /// empty one.
        /// </summary>
        private string selectTemplate;

        public string SelectTemplate
        {
            get { return selectTemplate; }
            set { selectTemplate = value; }
        }

        /// <summary>
        /// Class counter shared by every output column that uses class numbering, and kept across
        /// SumData calls.
        /// </summary>
        int classNumber = 0;

        /// <summary>
        /// Table bound to the grid; the grid edits it directly, so the next handler saves whatever
        /// the user changed.
        /// </summary>
        private DataTable dttable = new DataTable();

        public DataTable Dttable
        {
            get { return dttable; }
            set { dttable = value; }
        }


        /// <summary>
        /// Must be set before Load, which reads its SafeFileName for the caption; it is also handed
        /// on to FormProcessing.
        /// </summary>
        public OpenFileDialog dialogTxtFile;

        /// <summary>
        /// Doubles each single quote so a value can sit inside '...' both in the database queries
        /// and in the DataTable filter built in SumData; null becomes an empty string, and O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void FormOriginal_Load(object sender, EventArgs e)
        {
            MDBHelper MDBHelper = new MDBHelper(standard);
            TempHelper tempHelper = new TempHelper(standard);
            DataTable dtt = new DataTable();
            label2.Text = "[" + selectTemplate + "]" + "[" + dialogTxtFile.SafeFileName + "]";
            // The template's input field names, in InRecIndex order, become the grid's columns in
            // that order.
            string strSql = "select InRecName from InputTable where TabID = " +
                            "(select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') " +
                            "order by InRecIndex ASC";
                 
            DataTable dt = MDBHelper.GetDataTable(strSql);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dtt.Columns.Add(dt.Rows[i][0].ToString());
            }

            DataTable dtrr = tempHelper.GetDataTableByTableName("tempt");

            // The rows the text file was parsed into are copied one by one into the table that has
            // the template's columns.
            for (int i = 0; i < dtrr.Rows.Count; i++)
            {
                dtt.ImportRow(dtrr.Rows[i]);
            }
            dataGridView1.DataSource = dtt;
            Dttable = dtt;

            // Runs after DataSource is set, once the grid has its columns.
            TableHelper.InitDataGridView(dataGridView1);
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                TempHelper t = new TempHelper(standard);
                // Saving has to come before SumData, which reads InDataTab back as its source
                // rows.
                t.TableToMdb(Dttable, "InDataTab");
                FormProcessing f = new FormProcessing();
                DataTable dt = SumData();
                f.dialogTxtFile = this.dialogTxtFile;
                f.SourceTable = dt;
                f.Standard = this.Standard;
                f.SelectTemplate = selectTemplate;
                // Modal; the form is disposed only after it closes. An exception from saving,
                // summing or the next form is caught below and shown in one message box.
                f.ShowDialog();
                f.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// The template row gives the class keys and the parent and child column names, InputTable
        /// gives the filter conditions, and OutputTable gives one output column per row together
        /// with the ConditionDef rule that fills it. dtTab.Rows[0] is read unconditionally, so the
        /// template must exist in TabName; the class key lookups are indexed only by the rules that
        /// use them.
        /// </summary>
        private DataTable SumData()
        {
            MDBHelper m = new MDBHelper(standard);
            TempHelper t = new TempHelper(standard);           
            DataTable dtt = new DataTable();
            string strSql = "select * from TabName where TabName = '" + SqlText(selectTemplate) + "'";
            string strSql1 = "select * from InputTable where TabID = " +
                            "(select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') " +
                            "order by InRecIndex ASC";
            string strSql2 = "select * from OutputTable where TabID = " +
                            "(select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "')" +
                            "order by OutRecIndex ASC";
            DataTable dtTab = m.GetDataTable(strSql);//模板信息
            DataTable dtIn= m.GetDataTable(strSql1);//输入命名
            DataTable dtOut = m.GetDataTable(strSql2);//输出命名

            string strSql3 = "select sum(Operator1) from InputTable where TabID = " +
                              "(select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "')";
            m.GetDataTable(strSql3);
            string str = "";

            // Each input field whose Operator1 is not "0" adds one clause ending in " AND ".
            // Condition 1 joins two comparisons with AND, Condition 2 joins them with OR, and any
            // other value uses Operator1 alone. For Qty with operators 2 and 4, values 1 and 9 and
            // Condition 1, the clause is (Qty >= '1' AND Qty <= '9') AND followed by a space.
            for (int i = 0; i < dtIn.Rows.Count; i++)
            {
                if (dtIn.Rows[i]["Operator1"].ToString() != "0")
                {
                    string s, s2;
                    if (dtIn.Rows[i]["Condition"].ToString() == "1")
                    {
                        s = Conditions(dtIn.Rows[i]["Operator1"].ToString(), dtIn.Rows[i]["Value1"].ToString());
                        s2 = Conditions(dtIn.Rows[i]["Operator2"].ToString(), dtIn.Rows[i]["Value2"].ToString());
                        str = str + "(" + dtIn.Rows[i]["InRecName"] + s + " AND " + dtIn.Rows[i]["InRecName"] + s2 + ") AND ";
                    }
                    else if (dtIn.Rows[i]["Condition"].ToString() == "2")
                    {
                        s = Conditions(dtIn.Rows[i]["Operator1"].ToString(), dtIn.Rows[i]["Value1"].ToString());
                        s2 = Conditions(dtIn.Rows[i]["Operator2"].ToString(), dtIn.Rows[i]["Value2"].ToString());
                        str = str + "(" + dtIn.Rows[i]["InRecName"] + s + " OR " + dtIn.Rows[i]["InRecName"] + s2 + ") AND ";
                    }
                    else
                    {
                        s = Conditions(dtIn.Rows[i]["Operator1"].ToString(), dtIn.Rows[i]["Value1"].ToString());
                        str = str + "(" + dtIn.Rows[i]["InRecName"] + s + ") AND ";
                    }
                }
            }

            // Each query finds the input field mapped to one class key output; its name is read
            // later as Rows[0][0].
            string str2 = "select InRecName from OutputTable where TabID = " +
                            "(select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') " +
                            "AND OutRecName = '" + SqlText(dtTab.Rows[0]["ClassKey1"].ToString()) + "'";
            string str3 = "select InRecName from OutputTable where TabID = " +
                        "(select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') " +
                        "AND OutRecName = '" + SqlText(dtTab.Rows[0]["ClassKey2"].ToString()) + "'";
            string str4 = "select InRecName from OutputTable where TabID = " +
                        "(select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') " +
                        "AND OutRecName = '" + SqlText(dtTab.Rows[0]["ClassKey3"].ToString()) + "'";
            DataTable dtc = m.GetDataTable(str2);
            DataTable dtc2 = m.GetDataTable(str3);
            DataTable dtc3 = m.GetDataTable(str4);
            DataTable dtprocessing = t.GetDataTableByTableName("InDataTab");
      
            // Cutting four characters removes the last "AND " but keeps the space before it, so
            // "(Qty > '5') AND " becomes "(Qty > '5') ". With no clause the whole table is kept.
            // If the filter matches nothing, CopyToDataTable throws.
            if (str.Length > 4)
            {
                str = str.Substring(0, str.Length - 4);
                dtprocessing = dtprocessing.Select(str).CopyToDataTable();       
            }
            // The filtered rows are stored as their own table before any summary row is built.
            t.TableToMdb(dtprocessing, "原始汇总数据");

            for (int i = 0; i < dtOut.Rows.Count; i++)
            {
                dtt.Columns.Add(dtOut.Rows[i]["OutRecName"].ToString());
            }

            // Builds one output row per filtered row; a cell that no case below sets stays DBNull.
            for (int i = 0; i < dtprocessing.Rows.Count; i++)
            {
                DataRow dr = dtt.NewRow();
                for (int j = 0; j < dtOut.Rows.Count; j++)
                {
                    string outData = dtOut.Rows[j]["OutRecName"].ToString();
                    string inData = dtOut.Rows[j]["InRecName"].ToString();
                    switch (dtOut.Rows[j]["ConditionDef"].ToString())
                    {
                        // This rule assigns nothing, so the cell keeps its default.
                        case "表达式":
                            {
                                break;
                            }
                        case "无关系":
                            {
                                dr[outData] = "";
                                break;
                            }
                        // Zero-based position among the filtered rows, so the first row gets 0.
                        case "按行编号":
                            {
                                dr[outData] = i;
                                break;
                            }
                        // Consecutive rows with the same key value share a number, and a change
                        // increments classNumber. With key values A, A, B and fresh fields this
                        // gives 1, 1, 2; a leading empty value matches the initial empty ClassText
                        // and gets 0. The output column named as ClassKey1 is numbered by the
                        // ClassKey2 input field, and every other column by the ClassKey1 input
                        // field.
                        case "按类编号":
                            {
                                if (outData != dtTab.Rows[0]["ClassKey1"].ToString())
                                {
                                    if (ClassText == dtprocessing.Rows[i][dtc.Rows[0][0].ToString()].ToString())
                                    {
                                        dr[outData] = classNumber.ToString();
                                    }
                                    else
                                    {
                                        ClassText = dtprocessing.Rows[i][dtc.Rows[0][0].ToString()].ToString();
                                        classNumber++;
                                        dr[outData] = classNumber.ToString();
                                    }
                                }
                                else
                                {
                                    if (ClassText == dtprocessing.Rows[i][dtc2.Rows[0][0].ToString()].ToString())
                                    {
                                        dr[outData] = classNumber.ToString();
                                    }
                                    else
                                    {
                                        ClassText = dtprocessing.Rows[i][dtc2.Rows[0][0].ToString()].ToString();
                                        classNumber++;
                                        dr[outData] = classNumber.ToString();
                                    }
                                }
                                break;
                            }
                        case "等于":
                            {
                                dr[outData] = dtprocessing.Rows[i][inData].ToString();
                                break;
                            }
                        // Finds the first filtered row whose child column equals this row's parent
                        // column and copies that row's inData field; with no match, FirstOrDefault
                        // yields null.
                        case "等于上级":
                            {

                                string sonAssemble = dtTab.Rows[0]["SonAssemble"].ToString();
                                string fatherAssemble = dtTab.Rows[0]["FatherAssemble"].ToString();

                                var q = dtprocessing.AsEnumerable()
                                  .Where(r => r.Field<string>(sonAssemble) == dtprocessing.Rows[i][fatherAssemble].ToString())
                                  .Select(r => r.Field<string>(inData));

                                dr[outData] = q.FirstOrDefault();
                                break;
                            }
                        // Copies the column named by resource String5, the same column the
                        // class-sum rule adds up.
                        case "等于全部":
                            {
                                dr[outData] = dtprocessing.Rows[i][Properties.Resources.String5].ToString();
                                break;
                            }
                        // Only rows whose three key values are all non-empty get a value. That
                        // value is the sum of the String5 column over every filtered row with the
                        // same three values, so each row of a group repeats the group total: rows
                        // keyed (x,y,z) holding 2 and 3 both receive 5. A non-integer in that
                        // column makes int.Parse throw.
                        case "按类汇总":
                            {

                                string classkey1 = dtc.Rows[0][0].ToString();
                                string classkey2 = dtc2.Rows[0][0].ToString();
                                string classkey3 = dtc3.Rows[0][0].ToString();
                                string value1 = dtprocessing.Rows[i][dtc.Rows[0][0].ToString()].ToString();
                                string value2 = dtprocessing.Rows[i][dtc2.Rows[0][0].ToString()].ToString();
                                string value3 = dtprocessing.Rows[i][dtc3.Rows[0][0].ToString()].ToString();

                                if (value1!=string.Empty&&value2 != string.Empty&&value3 != string.Empty)
                                {
                                    //第一个条件x，第二个条件y，第三个条件z
                                    int q = dtprocessing.AsEnumerable()
                                  .Where(r => r.Field<string>(classkey1) == value1 && 
                                  r.Field<string>(classkey2) == value2 && r.Field<string>(classkey3) == value3)
                                  .Sum(r => int.Parse(r.Field<string>(Properties.Resources.String5)));
                                    dr[outData] = q;
                                }
                                break;
                            }
                    }

                }
                dtt.Rows.Add(dr);
            }
            // The result is written as a table and read back, so the caller gets the stored data
            // rather than dtt as it was built.
            t.TableToMdb(dtt, "过程汇总数据");
            dtt = t.GetDataTableByTableName("过程汇总数据");

            return dtt;

        }

        /// <summary>
        /// Maps an operator code to a comparison suffix that follows a field name in the filter.
        /// Codes 9 and 10 give the same text as 3 and 6, codes 7 and 8 wrap the value in %
        /// wildcards, and any other code returns an empty string. Code 4 with value 10 gives "
        /// &lt;= '10'".
        /// </summary>
        private string Conditions(string number, string value)
        {
            string s = "";
            value = SqlText(value);
            switch (number)
            {
                case "1":
                    s = " > '" + value + "'";
                    break;
                case "2":
                    s = " >= '" + value + "'";
                    break;
                case "3":
                    s = " = '" + value + "'";
                    break;
                case "4":
                    s = " <= '" + value + "'";
                    break;
                case "5":
                    s = " < '" + value + "'";
                    break;
                case "6":
                    s = " <> '" + value + "'";
                    break;
                case "7":
                    s = " like '%" + value + "%'";
                    break;
                case "8":
                    s = " not like '%" + value + "%'";
                    break;
                case "9":
                    s = " = '" + value + "'";
                    break;
                case "10":
                    s = " <> '" + value + "'";
                    break;
            }
            return s;
        }
    }
}
