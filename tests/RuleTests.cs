/*
 * Checks the template rules that shape the processed table: the input conditions that keep or drop
 * parts-list rows, each kind of output rule, and the message box shown when filtering fails. Each
 * case writes its own template rows, goes through OK and 下一步, and reads the table FormProcessing
 * got.
 */
using System.Linq;
using System.Windows.Forms;
using SYVIVIO;
using Xunit;

namespace SYVIVIO.Tests
{
    public class RuleTests
    {
        const string Template = "insert into TabName values (1, '甲', '类号', '名', '材', '图号', '父图号');";

        /// <summary>
        /// Each case gives two operators with their values and the condition joining them, then the
        /// rows among 1, 2, 3 and O'Ring that pass, in order. For example, operator 3 against "2"
        /// on its own keeps only 2.
        /// </summary>
        [Theory]
        [InlineData(1, "2", 0, "", 0, "3,O'Ring")]
        [InlineData(2, "2", 0, "", 0, "2,3,O'Ring")]
        [InlineData(3, "2", 0, "", 0, "2")]
        [InlineData(4, "2", 0, "", 0, "1,2")]
        [InlineData(5, "2", 0, "", 0, "1")]
        [InlineData(6, "2", 0, "", 0, "1,3,O'Ring")]
        [InlineData(7, "2", 0, "", 0, "2")]
        [InlineData(8, "2", 0, "", 0, "1,3,O'Ring")]
        [InlineData(9, "2", 0, "", 0, "2")]
        [InlineData(10, "2", 0, "", 0, "1,3,O'Ring")]
        [InlineData(3, "O'Ring", 0, "", 0, "O'Ring")]
        [InlineData(2, "2", 6, "3", 1, "2,O'Ring")]
        [InlineData(5, "2", 3, "3", 2, "1,3")]
        [InlineData(3, "2", 3, "3", 3, "2")]
        [InlineData(0, "2", 3, "3", 1, "1,2,3,O'Ring")]
        public void InputConditions_FilterTheRows(int operator1, string value1, int operator2, string value2, int condition, string passed)
        {
            // The quote in value1 is doubled so the SQL literal holds O'Ring; value2 is put in as
            // it stands.
            Ui.Db(Template + "insert into OutputTable values (1, '名', '名称', 1, '等于');" +
                  "insert into InputTable values (1, '名称', 1, " + operator1 + ", '" + value1.Replace("'", "''") + "', " +
                  operator2 + ", '" + value2 + "', " + condition + ");");
            Form next = Ui.Next("名称\t\n1\t\n2\t\n3\t\nO'Ring\t\n");
            // Reads the first column of SourceTable itself rather than the grid.
            Assert.Equal(passed, string.Join(",", ((FormProcessing)next).SourceTable.Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void OutputRules_BuildEveryColumn()
        {
            Ui.Db(Template +
                  "insert into InputTable (TabID, InRecName, InRecIndex, Operator1) values " +
                  "(1, '名称', 1, 0), (1, '类别', 2, 0), (1, '材料', 3, 0), (1, '图号', 4, 0), (1, '父图号', 5, 0), (1, '数量', 6, 0);" +
                  "insert into OutputTable values (1, '序号', '', 1, '按行编号'), (1, '组号', '', 2, '按类编号'), " +
                  "(1, '类号', '类别', 3, '按类编号'), (1, '名', '名称', 4, '等于'), (1, '材', '材料', 5, '等于'), " +
                  "(1, '上级', '名称', 6, '等于上级'), (1, '数', '', 7, '等于全部'), (1, '合计', '', 8, '按类汇总'), " +
                  "(1, '备注', '', 9, '无关系'), (1, '公式', '', 10, '表达式');");
            // 组号 counts the changes of 类别 (A, A, B, A), 类号 (ClassKey1) those of 名称 (A, A, B, C),
            // both on the one counter; 合计 sums 数量 over rows sharing 类别, 名称 and 材料.
            string[] rows = null;
            Ui.Next("名称\t类别\t材料\t图号\t父图号\t数量\t\n" +
                    "A\tA\t钢\tP1\t\t2\t\nA\tA\t钢\tP2\tP1\t3\t\nB\tB\t钢\tP3\tP1\t4\t\nC\tA\t\tP4\tP9\t5\t\n",
                    f => rows = Ui.Rows(Ui.Get<DataGridView>(f, "dataGridView1")));
            // Rows 1 and 2 share 类别 A, 名称 A and 材料 钢, so both get 合计 2+3=5. 上级 is A where 父图号 is
            // P1, the 图号 of the A row, and empty for P9, which no row has.
            Assert.Equal(new[] { "0|1|1|A|钢||2|5||", "1|1|1|A|钢|A|3|5||", "2|2|2|B|钢|A|4|4||", "3|3|4|C|||5|||" }, rows);
        }

        [Theory]
        [InlineData(3, "The source contains no DataRows.")]
        [InlineData(11, "Filter expression '(名称) ' does not evaluate to a Boolean term.")]
        public void AFilterNoRowPasses_OrAnUnknownOperator_ShowsTheErrorInAMessageBox(int operator1, string error)
        {
            Ui.Db(Template + "insert into InputTable values (1, '名称', 1, " + operator1 + ", 'X', 0, '', 0);" +
                  "insert into OutputTable values (1, '名', '名称', 1, '等于');");
            Form next = Ui.Next("名称\t\nA\t\n");
            // The window that opens is the message box, whose text is read from its msgbox_text
            // field. The second expected text is the error a DataTable filter expression gives
            // when it is not Boolean.
            Assert.IsNotType<FormProcessing>(next);
            Assert.Equal(error, Ui.Get<string>(next, "msgbox_text"));
        }
    }
}
