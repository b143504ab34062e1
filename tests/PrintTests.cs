/*
 * These tests check printing by counting the pages that the PDF print queue writes, and by reading
 * back the rows that the program logs into the template's Data table. Settled waits until the
 * print queue is empty and then counts every page in the PDF folder. The count taken when the test
 * instance is built is the baseline, so Printed reports only the pages from the current test.
 * OpenBound and MakeTemplate build Excel-bound and Access-bound templates, and each test loads its
 * template into the form through OpenModFile.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Xunit;

namespace Template_Self_Print.Tests
{
    /// <summary>
    /// Print or preview the label and the checked rows, the printer remembered, the
    /// 55x50 batch. Printed labels land as PDF files through the cups-pdf queue.
    /// </summary>
    public class PrintTests : FormTests
    {
        /// <summary>
        /// The folder where the PDF queue drops its output, under the user's home.
        /// </summary>
        private static readonly string PdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        /// <summary>
        /// xUnit builds a new instance for every test, so this baseline is taken again before each
        /// test.
        /// </summary>
        private readonly int pdfsBefore = Settled();

        /// <summary>Pages printed so far, once the queue is empty: the pages of every PDF it wrote.</summary>
        private static int Settled()
        {
            // Polls `lpstat -o` up to 300 times at 100 ms intervals, about 30 seconds at most.
            // Empty output means no job is pending.
            for (int i = 0; i < 300; i++)
            {
                Process lpstat = Process.Start(new ProcessStartInfo("lpstat", "-o") { RedirectStandardOutput = true, UseShellExecute = false });
                string jobs = lpstat.StandardOutput.ReadToEnd();
                lpstat.WaitForExit();
                if (jobs.Trim() == "")
                    break;
                System.Threading.Thread.Sleep(100);
            }
            // The extra half second gives the last PDF time to be written after its job leaves the
            // queue.
            System.Threading.Thread.Sleep(500);
            // A missing folder means nothing has been printed yet, so the count is 0.
            if (!Directory.Exists(PdfFolder))
                return 0;
            // Counts "/Type /Page" objects across every PDF. The negative lookahead skips "/Type
            // /Pages" tree nodes, so each page is counted once. Reading the files as ASCII is
            // enough for these markers.
            return Directory.GetFiles(PdfFolder, "*.pdf").Sum(f => System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(f, System.Text.Encoding.ASCII), @"/Type\s*/Page(?!s)").Count);
        }

        private int Printed()
        {
            return Settled() - pdfsBefore;
        }

        /// <summary>An Excel-bound template whose text 品名 is recorded as 品名.</summary>
        private string OpenBound(string name)
        {
            // The Excel source holds the rows A, B and C. The template has one text element,
            // Text1, titled 品名.
            string file = TemplateTests.MakeTemplate(name, TemplateTests.MakeExcel("tsp_print.xls", "A", "B", "C"),
                "insert into Target(TarName,TarType,X,Y,W,H,TextData,FontSize,TarTitle,SaveFlag,[Order]) values('Text1','Text',10,10,60,20,'品名',12,'品名',1,1)");
            Harness.Call(form, "OpenModFile", file);
            return file;
        }

        private static string[] Records(string file)
        {
            // Ordering by rowid returns the logged values in the order they were printed.
            return PubFun.Query("Data Source=" + file, "select F1 from Data order by rowid").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        [Fact]
        public void LabelPrintsTheBoundRowAndRecordsIt()
        {
            string file = OpenBound("tsp_pri.dat");
            // Row 2 of the bound source is B, so the single printed page must be logged as B.
            PubFun.DataCurRow = 2;
            Harness.Click(form, "btPri_Click");
            Assert.Equal(1, Printed());
            Assert.Equal(new[] { "B" }, Records(file));
            // Preview only opens the preview dialog. The log still holds one record afterwards.
            Harness.Run(() => Harness.Click(form, "btPre_Click"));
            Assert.Equal(new[] { "PrintPreviewDialog" }, Harness.Opened);
            Assert.Single(Records(file));
        }

        [Fact]
        public void AccessBoundLabelTakesItsRowFromTheTable()
        {
            string source = Path.Combine(Path.GetTempPath(), "tsp_source.mdb");
            // Copies the program's Access database to a temporary file, turning backslashes into
            // forward slashes so the path resolves on this platform.
            File.Copy(PubFun.AccessFilePath.Replace('\\', '/'), source, true);
            // The Goods table is emptied and refilled on every run, so the test always sees
            // exactly X and Y.
            PubFun.Query("Data Source=" + source, "create table if not exists Goods(品名 TEXT)");
            PubFun.Query("Data Source=" + source, "delete from Goods");
            PubFun.Query("Data Source=" + source, "insert into Goods values('X'),('Y')");
            // The template's ACCESS row points at the copy, at table Goods and at row 2, which
            // makes Y the printed value.
            string file = TemplateTests.MakeTemplate("tsp_access.dat", "", "update DataType set DataType=7",
                "insert into ACCESS(ACCESS_PATH,ACCESS_PW,TableName,Row) values('" + source + "','','Goods',2)",
                "insert into Target(TarName,TarType,X,Y,W,H,TextData,FontSize,TarTitle,SaveFlag,[Order]) values('Text1','Text',10,10,60,20,'品名',12,'品名',1,1)");
            Harness.Call(form, "OpenModFile", file);
            Harness.Click(form, "btPri_Click");
            Assert.Equal(new[] { "Y" }, Records(file));
        }

        [Fact]
        public void SelectChecksAllRowsOrTheNoRange()
        {
            OpenBound("tsp_select.dat");
            DataGridView grid = Harness.Get<DataGridView>(form, "dgwDataSource");
            // Builds one character per grid row from the check cell in column 0: "1" when checked,
            // "0" otherwise.
            Func<string> checkedRows = () => string.Concat(grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToBoolean(r.Cells[0].Value) ? "1" : "0"));
            // Calling a click handler does not toggle the box, so the test sets the box first and
            // then runs the handler.
            Harness.Get<CheckBox>(form, "cbDSAll").Checked = true;
            Harness.Click(form, "cbDSAll_Click");
            Assert.Equal("111", checkedRows());
            Harness.Get<NumericUpDown>(form, "nud1").Value = 2;
            Harness.Get<NumericUpDown>(form, "nud2").Value = 3;
            Harness.Get<CheckBox>(form, "cbDS").Checked = true;
            Harness.Click(form, "cbDS_Click");
            // The range 2 to 3 is 1-based and inclusive, so it checks the last two of the three
            // rows and clears the "all" box.
            Assert.Equal("011", checkedRows());
            Assert.False(Harness.Get<CheckBox>(form, "cbDSAll").Checked);
        }

        [Fact]
        public void CheckedRowsPrintOneLabelEach()
        {
            string file = OpenBound("tsp_rows.dat");
            Harness.Get<NumericUpDown>(form, "nud1").Value = 1;
            Harness.Get<NumericUpDown>(form, "nud2").Value = 2;
            Harness.Get<CheckBox>(form, "cbDS").Checked = true;
            // The range 1 to 2 checks rows A and B.
            Harness.Click(form, "cbDS_Click");
            Harness.Run(() => Harness.Click(form, "btPriDGWPre_Click"));
            Assert.Equal(new[] { "PrintPreviewDialog" }, Harness.Opened);
            Harness.Click(form, "btPriDGW_Click");
            // Each checked row prints one page and is logged in grid order.
            Assert.Equal(2, Printed());
            Assert.Equal(new[] { "A", "B" }, Records(file));
        }

        [Fact]
        public void ChosenPrinterIsSelectedAgainAtTheNextStart()
        {
            // Adds a second PDF queue named Label2, so there is a printer to switch to.
            Process.Start("lpadmin", "-p Label2 -v cups-pdf:/ -E").WaitForExit();
            Common.PubFun.InitprinterComboBox(Harness.Get<ComboBox>(form, "printerComboBox"));
            ComboBox printers = Harness.Get<ComboBox>(form, "printerComboBox");
            // Switching away and back means the remembered printer has to follow the last choice.
            printers.SelectedItem = "Label2";
            printers.SelectedItem = "PDF";
            printers.SelectedItem = "Label2";
            // A freshly started form must preselect the printer that was remembered.
            TemplateSetting next = Harness.Start();
            Assert.Equal("Label2", Harness.Get<ComboBox>(next, "printerComboBox").Text);
            next.Close();
            // Restores PDF as the remembered printer for the tests that follow.
            printers.SelectedItem = "PDF";
        }

        [Fact]
        public void BatchButtonPrintsSixLabelsFromThe55x50Template()
        {
            Harness.Click(form, "btPriLab_Click");
            Assert.Equal(6, Printed());
        }
    }
}
