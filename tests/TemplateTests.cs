/*
 * Drives the template designer through whole workflows: saving and reopening a design, toolbar and
 * menu New, opening Excel-bound templates, print mode and customer mode. MakeTemplate and
 * MakeExcel write fixture files to the temp folder and overwrite them on each call. Layout takes a
 * text snapshot of the paper, so a design can be compared before and after a round trip.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using MyControls;
using Xunit;

namespace Template_Self_Print.Tests
{
    /// <summary>
    /// New, save, open with data binding, print mode, customer mode.
    /// </summary>
    public class TemplateTests : FormTests
    {
        public override void Dispose()
        {
            // CustomerModeHidesEditingAndOpensTheFixedTemplate sets DeBug to false, so it is set
            // back to true here and later tests start from the same value.
            PubFun.DeBug = true;
            base.Dispose();
        }

        /// <summary>A template file made from the program's data file, bound to an Excel file.</summary>
        public static string MakeTemplate(string name, string excel, params string[] sql)
        {
            string file = Path.Combine(Path.GetTempPath(), name);
            // The data file is copied with backslashes turned to forward slashes, and the copy is
            // then changed by the queries below.
            File.Copy(PubFun.AccessFilePath.Replace('\\', '/'), file, true);
            string conn = "Data Source=" + file;
            PubFun.Query(conn, "delete from Target");
            // This sets the DataType column on every row to 3; the value is used as it stands.
            PubFun.Query(conn, "update DataType set DataType=3");
            // The Excel path is stored with Row 1, and any extra sql runs after it, in the order
            // given.
            PubFun.Query(conn, "insert into EXCEL(EXCEL_PATH,Row) values(?,1)", excel);
            foreach (string s in sql)
                PubFun.Query(conn, s);
            return file;
        }

        /// <summary>An Excel file with heads 品名, 数量 and one row per name.</summary>
        public static string MakeExcel(string name, params string[] rows)
        {
            string file = Path.Combine(Path.GetTempPath(), name);
            // A name ending in lowercase "x" gets an .xlsx workbook and any other name gets .xls,
            // so "tsp_ROWS.XLS" is written as .xls.
            NPOI.SS.UserModel.IWorkbook book = name.EndsWith("x") ? (NPOI.SS.UserModel.IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook() : new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Sheet1");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("品名");
            sheet.GetRow(0).CreateCell(1).SetCellValue("数量");
            for (int i = 0; i < rows.Length; i++)
            {
                sheet.CreateRow(i + 1).CreateCell(0).SetCellValue(rows[i]);
                // The quantity is (row number) × 10, so rows A, B and C get 10, 20 and 30.
                sheet.GetRow(i + 1).CreateCell(1).SetCellValue((i + 1) * 10);
            }
            using (FileStream fs = new FileStream(file, FileMode.Create))
                book.Write(fs);
            return file;
        }

        private string Layout()
        {
            // Each element is written as Name + Bounds + Text and joined with ";". The cast throws
            // if the paper holds anything that is not an ImagePB.
            return string.Join(";", Paper.Controls.Cast<ImagePB>().Select(c => c.Name + c.Bounds + c.Text));
        }

        [Fact]
        public void SavedDesignOpensAgainWithTheSameElementsInPrintMode()
        {
            string file = Path.Combine(Path.GetTempPath(), "tsp_saved.dat");
            File.Delete(file);
            Place("tsbtMakeText", 10, 10);
            Place("tsbtMakeBarcode", 10, 60);
            Place("tsbtMakeTable", 170, 70);
            string layout = Layout();
            // Harness.Run is given the target path together with the click, and the file must
            // exist afterwards.
            Harness.Run(() => Harness.Click(form, "tsbtSave_Click"), file);
            Assert.True(File.Exists(file));
            Harness.Click(form, "tsbtNew_Click");
            Assert.Empty(Paper.Controls);
            Harness.Run(() => Harness.Click(form, "tsbtOpen_Click"), file);
            // After reopening, the layout string must match exactly, and the form must be in print
            // mode.
            Assert.Equal(layout, Layout());
            Assert.Equal("退出打印", Harness.Get<ToolStripButton>(form, "tsbtPrint").Text);
            Assert.True(Harness.Get<ToolStripMenuItem>(form, "tsmDataSea").Available);
            // Opened elements move like placed ones.
            ImagePB text = (ImagePB)Paper.Controls["Text1"];
            // A move with no button, then a press at x 10, then a drag to x 15 is expected to
            // leave Left at 15.
            Harness.Call(text, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 8, 0));
            Harness.Call(text, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 8, 0));
            Harness.Call(text, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 15, 8, 0));
            Assert.Equal(15, text.Left);
        }

        [Fact]
        public void ToolbarNewSavesANonEmptyDesignFirstAndMenuNewClears()
        {
            string file = Path.Combine(Path.GetTempPath(), "tsp_new.dat");
            File.Delete(file);
            Place("tsbtMakeText", 10, 10);
            // Toolbar New on a non-empty design is given a path. The saved Target table must hold
            // exactly the one placed element, and TemFilePath must point back to AccessFilePath.
            Harness.Run(() => Harness.Click(form, "tsbtNew_Click"), file);
            Assert.Empty(Paper.Controls);
            Assert.Single(PubFun.Query("Data Source=" + file, "select TarName from Target").Rows);
            Assert.Equal(PubFun.AccessFilePath, PubFun.TemFilePath);
            Place("tsbtMakeText", 10, 10);
            // Menu New gets no path and still clears the paper.
            Harness.Click(form, "tsmiNew_Click");
            Assert.Empty(Paper.Controls);
        }

        [Fact]
        public void ExcelBoundTemplateOpensItsRowsIntoTheGrid()
        {
            // All three variants reuse the name tsp_excel.dat for the template, so each pass
            // overwrites the last one.
            foreach (string excel in new[] { MakeExcel("tsp_rows.xls", "A", "B", "C"), MakeExcel("tsp_rows.xlsx", "A", "B", "C"), MakeExcel("tsp_ROWS.XLS", "A", "B", "C") })
            {
                string file = MakeTemplate("tsp_excel.dat", excel);
                Harness.Call(form, "OpenModFile", file);
                DataGridView grid = Harness.Get<DataGridView>(form, "dgwDataSource");
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("B", grid.Rows[1].Cells["品名"].Value);
                // Three Excel rows must give three grid rows and a DataMaxRow of 3.
                Assert.Equal(3, PubFun.DataMaxRow);
            }
        }

        [Fact]
        public void MissingExcelFileIsReported()
        {
            string file = MakeTemplate("tsp_missing.dat", "/nowhere/rows.xls");
            Harness.Run(() => Harness.Call(form, "OpenModFile", file));
            Assert.Equal(new[] { "绑定的数据源不存在(/nowhere/rows.xls)，请确认!" }, Harness.Messages);
        }

        [Fact]
        public void PrintButtonTogglesPrintMode()
        {
            ToolStripButton print = Harness.Get<ToolStripButton>(form, "tsbtPrint");
            Harness.Click(form, "tsbtPrint_Click");
            Assert.Equal("退出打印", print.Text);
            Assert.True(Harness.Get<TabControl>(form, "tabSet").Visible);
            Harness.Click(form, "tsbtPrint_Click");
            Assert.Equal("进入打印", print.Text);
            Assert.False(Harness.Get<TabControl>(form, "tabSet").Visible);
        }

        [Fact]
        public void CustomerModeHidesEditingAndOpensTheFixedTemplate()
        {
            PubFun.DeBug = false;
            TemplateSetting customer = Harness.Start();
            // Because | binds tighter than &&, the loop pumps messages at least twice and at most
            // 50 times (about one second), and it stops early once Tim is disabled.
            for (int i = 0; i < 50 && Harness.Get<Timer>(customer, "Tim").Enabled | i < 2; i++)
            {
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
            }
            Assert.False(Harness.Get<ToolStripButton>(customer, "tsbtSave").Available);
            Assert.Contains("供应商来料标识卡", Harness.Get<Panel>(customer, "pnBG").Controls[0].Controls.Cast<Control>().Select(c => c.Text));
            Assert.True(Harness.Get<TabControl>(customer, "tabSet").Visible);
            customer.Close();
        }

        [Fact]
        public void MenuOpenOnlyPicksAFile()
        {
            Place("tsbtMakeText", 10, 10);
            string layout = Layout();
            // A path is supplied, but the layout must stay unchanged, so this menu item does not
            // load the design.
            Harness.Run(() => Harness.Click(form, "tsmiOpen_Click"), Path.Combine(Path.GetTempPath(), "tsp_saved.dat"));
            Assert.Equal(layout, Layout());
        }
    }
}
