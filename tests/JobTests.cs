/*
 * Walks the program's windows end to end against a fresh template database for each test. The
 * steps are start-up through Main with a command-line argument, 设置 starting MIVOLOR.exe, OK
 * reading the parts list into FormOriginal, and 下一步 opening FormProcessing with the processed
 * rows. While each window is open, the tests read the forms' private controls by reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SYVIVIO;
using Xunit;

namespace SYVIVIO.Tests
{
    public class JobTests
    {
        const string Template = "insert into TabName (TableID, TabName) values (1, '甲');";

        [Fact]
        public void Start_ListsTemplatesInTableIdOrder_OkWaitsForAClick_CancelCloses()
        {
            // The rows are inserted out of TableID order, so the expected 甲, 乙, 丙 shows that the
            // list follows TableID.
            Ui.Db("insert into TabName (TableID, TabName) values (2, '乙'), (3, '丙'), (1, '甲');");
            string[] listed = null;
            bool okAtStart = true, okAfterClick = false;
            // With ",GB" the last comma is at 0, so the standard is "GB" and the parts-list file
            // is the empty text before the comma.
            Form start = Ui.Modal(() => Ui.Call(typeof(FormTemplate).Assembly.GetType("SYVIVIO.Program"), null, "Main", (object)new[] { ",GB" }), form =>
            {
                ListBox list = Ui.Get<ListBox>(form, "lstTemplate");
                listed = list.Items.Cast<string>().ToArray();
                okAtStart = Ui.Get<Button>(form, "btnOK").Enabled;
                list.SelectedIndex = 1;
                // Setting SelectedIndex raises no click, so OnClick is called by reflection to act
                // as the user's click that enables OK.
                Ui.Call(typeof(Control), list, "OnClick", EventArgs.Empty);
                okAfterClick = Ui.Get<Button>(form, "btnOK").Enabled;
                Ui.Click(form, "btnCancel");
            });
            Assert.Equal(new[] { "甲", "乙", "丙" }, listed);
            Assert.False(okAtStart);
            Assert.True(okAfterClick);
            Assert.Equal("GB", ((FormTemplate)start).Standard);
            Assert.True(start.IsDisposed);
        }

        /// <summary>
        /// 设置 starts MIVOLOR.exe from the program's folder, which is this test assembly's only
        /// when it runs as a program of its own: Settings_StartsMivolorWithGB runs it so.
        /// </summary>
        static void Main()
        {
            using (FormTemplate form = Ui.Template(""))
                Ui.Click(form, "btnSet");
        }

        [Fact]
        public void Settings_StartsMivolorWithGB()
        {
            Ui.Db(Template);
            string dir = AppDomain.CurrentDomain.BaseDirectory, log = Path.Combine(dir, "MIVOLOR.log");
            File.Delete(log);
            // Runs this assembly as its own program, whose Main clicks 设置. MIVOLOR runs as a
            // process of its own, so the log is then polled up to 100 times at 100 ms.
            Process.Start("mono", "\"" + Path.Combine(dir, "SYVIVIO.Tests.exe") + "\"").WaitForExit();
            for (int i = 0; i < 100 && !File.Exists(log); i++)
                Thread.Sleep(100);
            Assert.Equal(",GB", File.ReadAllText(log).Trim());
        }

        [Fact]
        public void Ok_ReadsThePartsList_UnderTheTemplatesInputNames()
        {
            Ui.Db(Template + "insert into InputTable (TabID, InRecName, InRecIndex) values " +
                  "(1, '名称', 2), (1, '说明', 5), (1, '图号', 1), (1, '数量', 3), (1, '规格', 4);");
            // The title has no tab and is skipped, as is the blank line; the last field of each
            // line is dropped, 备注 is not the template's, and 规格 is not in the file.
            string parts = "零件明细\n图号\t名称\t备注\t数量\t说明\n\"P1\"\t螺栓\t旧\t^\t注\n\nP2\t垫圈\t新\t3\t注\n";
            string label = null;
            string[] columns = null, rows = null;
            Form original;
            using (FormTemplate form = Ui.Template(parts))
                original = Ui.Modal(() => Ui.Click(form, "btnOK"), f =>
                {
                    label = Ui.Get<Label>(f, "label2").Text;
                    DataGridView grid = Ui.Get<DataGridView>(f, "dataGridView1");
                    columns = grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
                    rows = Ui.Rows(grid);
                    Ui.Click(f, "btnReturn");
                });
            Assert.IsType<FormOriginal>(original);
            // Ui.Parts always writes the list to parts.txt in the temporary folder.
            Assert.Equal("[甲][parts.txt]", label);
            // The grid's columns follow InRecIndex 1 to 5, not the file's order.
            Assert.Equal(new[] { "图号", "名称", "数量", "规格", "说明" }, columns);
            // The quotes around P1 are gone, and the ^ under 数量 reads as 0.
            Assert.Equal(new[] { "P1|螺栓|0||", "P2|垫圈|3||" }, rows);
        }

        [Fact]
        public void Next_ShowsTheSummedRowsInFormProcessing()
        {
            Ui.Db(Template +
                  "insert into InputTable values (1, '名称', 1, 0, '', 0, '', 0), (1, '数量', 2, 1, '1', 0, '', 0);" +
                  "insert into OutputTable values (1, '名', '名称', 1, '等于'), (1, '数', '', 2, '等于全部');");
            string[] rows = null;
            // The 数量 input rule, operator 1 against '1', keeps 螺栓 with 2 and drops 垫圈 with 0.
            Form next = Ui.Next("名称\t数量\t\n螺栓\t2\t\n垫圈\t0\t\n", f => rows = Ui.Rows(Ui.Get<DataGridView>(f, "dataGridView1")));
            Assert.IsType<FormProcessing>(next);
            Assert.Equal("[甲][parts.txt]", Ui.Get<Label>(next, "label2").Text);
            Assert.Equal(new[] { "螺栓|2" }, rows);
        }
    }
}
