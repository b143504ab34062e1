/*
 * These tests cover the record window, where rows logged in the opened template's Data table are
 * searched by field and by date, exported to an .xls file and cleared only behind the admin
 * password. They also cover the password dialog, where a successful login allows the stored
 * password to change, and the two fixed information messages. Harness.Messages and Harness.Opened
 * record the message boxes and dialogs that an action under Harness.Run produced. Each test that
 * changes the password restores it, so later tests still see the old one.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Xunit;

namespace Template_Self_Print.Tests
{
    /// <summary>
    /// Print records, the password dialog, the contact and paid messages.
    /// </summary>
    public class RecordTests : FormTests
    {

        /// <summary>
        /// Convert.ToString turns empty cells into "" instead of null.
        /// </summary>
        private static string[] Column(DataGridView grid, int column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        [Fact]
        public void RecordsAreSearchedExportedAndClearedBehindThePassword()
        {
            // Text3 is the only element with SaveFlag 0. The three logged rows span two days.
            string file = TemplateTests.MakeTemplate("tsp_records.dat", "", "update DataType set DataType=0",
                "insert into Target values('Text1','Text',0,0,9,9,'A',9,'品名',1,1),('Text2','Text',0,20,9,9,'1',9,'数量',1,2),('Text3','Text',0,40,9,9,'C',9,'备注',0,3)",
                "insert into Data(F1,F2,DatTim) values('A1','10','2026-01-01 10:00:00'),('B1','20','2026-01-01 11:00:00'),('A2','30','2026-01-02 09:00:00')");
            Harness.Call(form, "OpenModFile", file);
            DataSearch search = new DataSearch();
            search.Show();
            DataGridView grid = Harness.Get<DataGridView>(search, "dgwDataSource");
            // Each search checkbox takes the title of its element, and the checkbox of the
            // SaveFlag 0 element is hidden.
            Assert.Equal("品名", Harness.Get<CheckBox>(search, "cb1").Text);
            Assert.False(Harness.Get<CheckBox>(search, "cb3").Visible);
            // With the date filter off, every row shows in insertion order. Column 1 holds F1.
            Harness.Get<CheckBox>(search, "cbDT").Checked = false;
            Harness.Click(search, "btSea_Click");
            Assert.Equal(new[] { "A1", "B1", "A2" }, Column(grid, 1));
            Harness.Get<CheckBox>(search, "cb1").Checked = true;
            // Filtering the first field on "A" keeps A1 and A2.
            Harness.Get<TextBox>(search, "tb1").Text = "A";
            Harness.Click(search, "btSea_Click");
            Assert.Equal(new[] { "A1", "A2" }, Column(grid, 1));
            Harness.Get<CheckBox>(search, "cb1").Checked = false;
            Harness.Get<CheckBox>(search, "cbDT").Checked = true;
            // The same day at both ends of the range covers that whole day, keeping the two rows
            // from the first day.
            Harness.Get<DateTimePicker>(search, "dtp1").Value = new DateTime(2026, 1, 1);
            Harness.Get<DateTimePicker>(search, "dtp2").Value = new DateTime(2026, 1, 1);
            Harness.Click(search, "btSea_Click");
            Assert.Equal(new[] { "A1", "B1" }, Column(grid, 1));

            string xls = Path.Combine(Path.GetTempPath(), "tsp_export.xls");
            // Deleting the old export means the read-back can only see this run's file. The path
            // is supplied as the save-dialog answer.
            File.Delete(xls);
            Harness.Run(() => Harness.Click(search, "btOutExcel_Click"), xls);
            using (FileStream fs = File.OpenRead(xls))
            {
                NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
                // The header is No, the visible titles (the hidden 备注 is left out) and the print
                // time. Row 2 is the second row of the filtered result, B1, numbered 2.
                Assert.Equal("No,品名,数量,打印时间", string.Join(",", sheet.GetRow(0).Cells.Select(c => c.StringCellValue)));
                Assert.Equal("2,B1,20,2026-01-01 11:00:00", string.Join(",", sheet.GetRow(2).Cells.Select(c => c.StringCellValue)));
            }

            // The window's controls scale with it from its first resize on.
            int width = grid.Width;
            // Doubling the client width must roughly double the grid's width, within two pixels.
            search.ClientSize = new System.Drawing.Size(search.ClientSize.Width * 2, search.ClientSize.Height);
            Assert.InRange(grid.Width, 2 * width - 2, 2 * width + 2);

            // Delete first shows the password field. A wrong entry shows an error and leaves all
            // three rows in place.
            Harness.Click(search, "btDel_Click");
            Harness.Get<TextBox>(search, "TxtPassPW").Text = "wrong";
            Harness.Run(() => Harness.Click(search, "ButIn_Click"));
            Assert.Equal(new[] { "密码错误!" }, Harness.Messages);
            Assert.Equal(3, PubFun.ExecuteAccessSQLGetDataTable("select * from Data").Rows.Count);
            Harness.Get<TextBox>(search, "TxtPassPW").Text = PubFun.UserPWAdmin;
            Harness.Click(search, "ButIn_Click");
            Assert.Empty(PubFun.ExecuteAccessSQLGetDataTable("select * from Data").Rows);
            Assert.Empty(grid.Rows);
            search.Close();
        }

        [Fact]
        public void PasswordDialogOpensFromTheUserMenuAndChangesThePassword()
        {
            // The user menu opens the password dialog modally. Harness.Run returns once that
            // dialog is done.
            Harness.Run(() => Harness.Click(form, "tsmiUser_Click"));
            Assert.Equal(new[] { "PassWord" }, Harness.Opened);
            Harness.Click(form, "tsbtNew_Click");
            string old = PubFun.UserPWAdmin;
            PassWord dialog = new PassWord();
            dialog.Show();
            Harness.Get<TextBox>(dialog, "TxtPassPW").Text = "wrong";
            Harness.Run(() => Harness.Click(dialog, "ButIn_Click"));
            // After the failed login, an attempt to change the password is refused with a request
            // for the password.
            Harness.Run(() => Harness.Click(dialog, "ButModUser_Click"));
            Assert.Equal(new[] { "请输入密码!" }, Harness.Messages);
            Harness.Get<TextBox>(dialog, "TxtPassPW").Text = old;
            Harness.Click(dialog, "ButIn_Click");
            // The correct password hides the login panel.
            Assert.False(Harness.Get<Panel>(dialog, "PanePass").Visible);
            // The quote in the new password proves it reaches both memory and TabUserAdm
            // unchanged.
            Harness.Get<TextBox>(dialog, "tbPW").Text = "new'pw";
            Harness.Run(() => Harness.Click(dialog, "ButModUser_Click"));
            Assert.Equal("new'pw", PubFun.UserPWAdmin);
            Assert.Equal("new'pw", PubFun.Query("Data Source=dat.dll", "select UserPW from TabUserAdm where UserName='User'").Rows[0][0]);
            // Puts the old password back in the table and in memory for the other tests.
            PubFun.ExecuteAccessSQL("update TabUserAdm set UserPW=? where UserName='User'", old);
            PubFun.UserPWAdmin = old;
            dialog.Close();
        }

        [Fact]
        public void PasswordAndRecordWindowsAreDisposedOnceClosed()
        {
            // Under Mono a closed window left to the finalizer crashes the program at the next
            // collection once it has shown a message box.
            foreach (string item in new[] { "tsmiUser_Click", "tsmDataSea_Click" })
            {
                // Harness.Run blocks while the modal window is open, so a timer polling every 50
                // ms drives the window from inside its own message loop.
                Timer wrong = new Timer { Interval = 50 };
                wrong.Tick += delegate
                {
                    // Picks the newest modal password or record window. Until one is shown, the
                    // tick does nothing.
                    Form window = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && (f is PassWord || f is DataSearch));
                    if (window == null)
                        return;
                    // Stopping first makes the timer act only once per window.
                    wrong.Stop();
                    // The record window only shows its password field after Delete.
                    if (window is DataSearch)
                        Harness.Click(window, "btDel_Click");
                    Harness.Get<TextBox>(window, "TxtPassPW").Text = "wrong";
                    Harness.Click(window, "ButIn_Click");
                };
                wrong.Start();
                Harness.Run(() => Harness.Click(form, item));
                Assert.Equal("密码错误!", Harness.Messages.Last());
                // Forcing a collection and its finalizers here makes a crash from a leftover
                // window surface inside this test.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        [Fact]
        public void ContactAndPaidFeatureMessages()
        {
            Harness.Run(() => Harness.Click(form, "联系我们ToolStripMenuItem_Click"));
            Assert.Equal(new[] { "感谢您的使用，如需技术支持或扩展功能请联系13000000000（同微）" }, Harness.Messages);
            Harness.Run(() => Harness.Click(form, "tbDataSaveSet_Click"));
            Assert.Equal(new[] { "此功能为收费功能，请联系我们(13000000000)，谢谢！" }, Harness.Messages);
            // The paid feature shows only the message and opens no settings dialog.
            Assert.DoesNotContain("DataSaveSet", Harness.Opened);
        }
    }
}
