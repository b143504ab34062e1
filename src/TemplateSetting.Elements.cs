/*
 * Editor handlers of the template form: placing, editing, stacking and deleting elements on the
 * paper (always pnBG.Controls[0]), setting the paper size, saving and opening templates, and
 * printing. The toolbar arms a Make flag that decides what AddControl puts at the next paper
 * click. JoinControl then wires each element's mouse handlers, and KJMouseDown keeps the pressed
 * element in conzc for the context-menu actions. Saving rewrites the Paper and Target tables
 * through PubFun.mdbX86Conn. Printing builds one value dictionary per label from the grid or the
 * bound data source and hands them to PubFun.PrintPaper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;
using Microsoft.VisualBasic;
using MyControls;

namespace Template_Self_Print
{
    public partial class TemplateSetting : Form
    {
        /// <summary>
        /// 鼠标在控件上的位置：边、角或中间
        /// </summary>
        private enum EnumMousePointPosition
        {
            MouseSizeNone = 0,
            MouseSizeRight = 1,
            MouseSizeLeft = 2,
            MouseSizeBottom = 3,
            MouseSizeTop = 4,
            MouseSizeTopLeft = 5,
            MouseSizeTopRight = 6,
            MouseSizeBottomLeft = 7,
            MouseSizeBottomRight = 8,
            MouseDrag = 9
        }

        private Point InitP = new Point(400, 160);
        //选中框在纸上的位置：滚轮先滚动画面时不变
        private Rectangle theRectangleZCPaper;
        /// <summary>
        /// Per-kind counters feed element names; AddControl still skips past names already on the
        /// paper.
        /// </summary>
        private int TextCount = 0;
        private int LineCount = 0;
        private int BarcodeCount = 0;
        private int RecCount = 0;
        private int ImageCount = 0;
        /// <summary>
        /// At most one Make flag is true at a time, which tsbtMake_Click and CloseAllButton
        /// maintain.
        /// </summary>
        private bool MakeText = false;
        private bool MakeLine = false;
        private bool MakeBarcode = false;
        private bool MakeRec = false;
        private bool MakeTable = false;
        private bool MakeImage = false;

        #region 元素
        /// <summary>
        /// 恢复所有按钮，取消待放置的元素
        /// </summary>
        private void CloseAllButton()
        {
            foreach (ToolStripItem item in toolStrip.Items)
                item.BackColor = Color.Empty;
            tsmiNew.BackColor = Color.Empty;
            MakeText = MakeLine = MakeBarcode = MakeRec = MakeTable = MakeImage = false;
        }

        //文本、线条、条码、矩形、表格、图片：下一次点击纸张时放置一个
        private void tsbtMake_Click(object sender, EventArgs e)
        {
            CloseAllButton();
            ((ToolStripButton)sender).BackColor = Color.LightSkyBlue;
            // Each flag compares the sender with its own button, so only the clicked tool is
            // armed.
            MakeText = sender == tsbtMakeText;
            MakeLine = sender == tsbtMakeLine;
            MakeBarcode = sender == tsbtMakeBarcode;
            MakeRec = sender == tsbtMakeRec;
            MakeTable = sender == tsbtMakeTable;
            MakeImage = sender == tsbtMakeImage;
        }

        /// <summary>
        /// 在点击处放置待放置的元素，名为种类加序号
        /// </summary>
        private void AddControl(object sender, MouseEventArgs e)
        {
            // The chain ends at Image, so with no flag set a click is treated as an image
            // placement.
            string kind = MakeText ? "Text" : MakeLine ? "Line" : MakeBarcode ? "Barcode" : MakeRec ? "Rec" : MakeTable ? "Table" : "Image";
            string text = kind == "Text" ? "文本" : kind == "Barcode" ? "123456" : kind == "Table" ? "2,2" : "";
            // These are default sizes; a Text element is then remeasured from its text, and 41 is
            // the height a "2,2" table sets for itself.
            Size size = kind == "Line" ? new Size(100, 2) : kind == "Barcode" ? new Size(150, 50) : kind == "Table" ? new Size(150, 41) : new Size(100, 50);
            if (kind == "Image")
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Title = "请选择图片";
                fileDialog.Filter = "图片(*.bmp;*.jpg;*.png;*.gif)|*.bmp;*.jpg;*.png;*.gif";
                // Cancelling the file dialog places nothing and leaves the counters unchanged.
                if (fileDialog.ShowDialog() != DialogResult.OK)
                    return;
                text = fileDialog.FileName;
            }
            Control picPaper = pnBG.Controls[0];
            // E.g. with Text1 and Text2 loaded and TextCount at 0, the count becomes 1 and then
            // skips to 3, naming the element Text3; tables always start searching at 1.
            int count = kind == "Text" ? ++TextCount : kind == "Line" ? ++LineCount : kind == "Barcode" ? ++BarcodeCount : kind == "Rec" ? ++RecCount : kind == "Image" ? ++ImageCount : 1;
            while (picPaper.Controls.ContainsKey(kind + count))
                count++;
            ImagePB el = ImagePB.Create(kind);
            el.Name = kind + count;
            // e.Location is relative to the clicked control, which is taken as the paper.
            el.Bounds = new Rectangle(e.Location, size);
            el.Text = text;
            picPaper.Controls.Add(el);
            // Brought to the front so the new element is at Controls index 0, the topmost, which
            // printing draws last.
            el.BringToFront();
            JoinControl(el);
        }

        /// <summary>
        /// 元素的右键菜单与鼠标事件
        /// </summary>
        private void JoinControl(ImagePB el)
        {
            // Every element, placed or loaded, must pass through here once; a second call would
            // attach each handler again.
            el.ContextMenuStrip = contextMenuStrip;
            el.MouseDown += new MouseEventHandler(KJMouseDown);
            if (el is Table)
                el.MouseMove += new MouseEventHandler(TableMouseMove);
            else
                el.MouseMove += new MouseEventHandler(ImageMouseMove);
            el.MouseLeave += new EventHandler(MyMouseLeave);
            el.MouseWheel += new MouseEventHandler(MyMouseWheel);
            el.MouseDoubleClick += new MouseEventHandler(KJDoubleClick);
            el.Paint += new PaintEventHandler(MyMouseClickPaint);
        }

        //记下按下的元素（右键菜单作用于它）与位置，拖动与改变大小由此算起
        private void KJMouseDown(object sender, MouseEventArgs e)
        {
            conzc = sender as Control;
            // p and p1 both start at the press point.
            p = e.Location;
            p1 = e.Location;
        }

        private void MyMouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        //双击编辑文本、条码的内容，表格的行列
        private void KJDoubleClick(object sender, MouseEventArgs e)
        {
            ImagePB el = sender as ImagePB;
            if (el.Kind != "Text" && el.Kind != "Barcode" && el.Kind != "Table")
                return;
            string str = Interaction.InputBox(el.Kind == "Table" ? "行,列" : "内容", "编辑", el.Text);
            // InputBox returns "" on Cancel, so cancelling or clearing the box keeps the old text;
            // a table given "3,4" becomes 3 rows by 4 columns and 61 high.
            if (str != "")
                el.Text = str;
        }

        //滚轮改变选中文本的字号
        private void MyMouseWheel(object sender, MouseEventArgs e)
        {
            // Each notch moves one step in FontSizeList whatever its Delta, clamped to the ends of
            // the list; the new size goes to every Text element overlapping the selection
            // rectangle.
            WheelIndex = Math.Max(0, Math.Min(FontSizeList.Length - 1, WheelIndex + (e.Delta > 0 ? 1 : -1)));
            foreach (Control c in pnBG.Controls[0].Controls)
            {
                ImagePB el = c as ImagePB;
                if (el.Kind == "Text" && c.Bounds.IntersectsWith(theRectangleZCPaper))
                    el.FontSize = FontSizeList[WheelIndex];
            }
        }

        private void putTop_Click(object sender, EventArgs e)
        {
            conzc.BringToFront();
        }

        private void putBottom_Click(object sender, EventArgs e)
        {
            conzc.SendToBack();
        }

        private void delete_Click(object sender, EventArgs e)
        {
            // Acts on conzc, the element last pressed; Dispose also removes it from the paper.
            conzc.Dispose();
        }
        #endregion

        #region 纸张与模版
        /// <summary>
        /// 纸张宽高(mm)，按每英寸 100 像素
        /// </summary>
        private void tsbtPaperSetting_Click(object sender, EventArgs e)
        {
            Control picPaper = pnBG.Controls[0];
            double w, h;
            // The current size is offered in mm to one decimal; both entries must parse or nothing
            // changes, and a cancelled box returns "", which fails to parse. E.g. 60 mm gives 60 /
            // 25.4 * 100 = 236.2, stored as 236.
            if (double.TryParse(Interaction.InputBox("纸张宽度(mm)", "纸张设置", (picPaper.Width * 25.4 / 100).ToString("0.#")), out w)
                && double.TryParse(Interaction.InputBox("纸张高度(mm)", "纸张设置", (picPaper.Height * 25.4 / 100).ToString("0.#")), out h))
            {
                picPaper.Width = Convert.ToInt32((w / 25.4) * 100);
                picPaper.Height = Convert.ToInt32((h / 25.4) * 100);
            }
        }

        /// <summary>
        /// 保存模版：还没有文件名时选一个，新文件从当前数据文件复制而来
        /// </summary>
        private void tsbtSave_Click(object sender, EventArgs e)
        {
            CloseAllButton();
            tsbtSave.BackColor = Color.LightSkyBlue;
            if (lastTemplateName == "")
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.Title = "保存模版";
                fileDialog.Filter = "模版文件(*.dat)|*.dat";
                fileDialog.RestoreDirectory = true;
                if (fileDialog.ShowDialog() != DialogResult.OK)
                    return;
                // The first save copies the current source file, which already holds the tables,
                // then points TemFilePath and mdbX86Conn at the copy so later writes and saves go
                // there.
                File.Copy(PubFun.TemFilePath, fileDialog.FileName, true);
                lastTemplateName = fileDialog.FileName;
                PubFun.TemFilePath = lastTemplateName;
                PubFun.mdbX86Conn = PubFun.JetConn(lastTemplateName);
            }
            Control picPaper = pnBG.Controls[0];
            // TarTitle, SaveFlag and Order are kept per element name across the rewrite; new names
            // get "", 0 and their stacking index.
            DataTable old = PubFun.ExecuteAccessSQLGetDataTable("select TarName,TarTitle,SaveFlag,[Order] from Target");
            // Target and Paper are emptied and written again in full, so elements removed from the
            // paper also leave the file.
            PubFun.ExecuteAccessSQL("delete from Target");
            PubFun.ExecuteAccessSQL("delete from Paper");
            // Stored in mm, the inverse of the pixel conversion in LoadTemplate.
            PubFun.ExecuteAccessSQL("insert into Paper(PaperW,PaperH) values(?,?)", picPaper.Width * 25.4 / 100, picPaper.Height * 25.4 / 100);
            for (int i = 0; i < picPaper.Controls.Count; i++)
            {
                ImagePB el = picPaper.Controls[i] as ImagePB;
                // Quotes are doubled for the DataTable.Select filter syntax.
                DataRow[] kept = old.Select("TarName='" + el.Name.Replace("'", "''") + "'");
                PubFun.ExecuteAccessSQL("insert into Target(TarName,TarType,X,Y,W,H,TextData,FontSize,TarTitle,SaveFlag,[Order]) values(?,?,?,?,?,?,?,?,?,?,?)",
                    el.Name, el.Kind, el.Left, el.Top, el.Width, el.Height, el.Text, el.FontSize,
                    kept.Length > 0 ? kept[0]["TarTitle"] : "", kept.Length > 0 ? kept[0]["SaveFlag"] : 0, kept.Length > 0 ? kept[0]["Order"] : i);
            }
        }

        /// <summary>
        /// 从模版文件重建纸张与元素
        /// </summary>
        private void OpenTemplate(string filename)
        {
            Control picPaper = pnBG.Controls[0];
            // Reads through PubFun.mdbX86Conn, which must already point at the chosen template.
            PubFun.LoadTemplate(PubFun.mdbX86Conn, picPaper);
            // Loaded elements need the same event wiring as ones placed by hand.
            foreach (ImagePB el in picPaper.Controls)
                JoinControl(el);
            tsmDataSea.Visible = true;
            tbDataSaveSet.Enabled = true;
        }

        //进入、退出打印
        private void tsbtPrint_Click(object sender, EventArgs e)
        {
            // The button text holds the mode: entering print calls FomInit(false) and leaving it
            // calls FomInit(true).
            if (tsbtPrint.Text == "进入打印")
            {
                FomInit(false);
                tsbtPrint.Text = "退出打印";
            }
            else
            {
                FomInit(true);
                tsbtPrint.Text = "进入打印";
            }
        }

        //界面显示后才启动 Tim，Load 中的提示框期间它不会先运行
        private void TemplateSetting_Shown(object sender, EventArgs e)
        {
            Tim.Enabled = true;
        }

        private void tsmiUser_Click(object sender, EventArgs e)
        {
            // Shown modally and disposed when closed.
            using (PassWord pw = new PassWord())
                pw.ShowDialog();
        }
        #endregion

        #region 打印
        private void tsbtPreview_Click(object sender, EventArgs e)
        {
            // false makes Pri preview instead of print.
            Pri(false);
        }

        //表格一行：列名对应的值
        private Dictionary<string, string> RowValues(DataGridViewRow row)
        {
            Dictionary<string, string> page = new Dictionary<string, string>();
            // Keys are column Names, so an element whose text equals a column name prints that
            // cell; null cells become "".
            foreach (DataGridViewColumn col in dgwDataSource.Columns)
                page[col.Name] = Convert.ToString(row.Cells[col.Index].Value);
            return page;
        }

        /// <summary>
        /// 打印（true）或预览（false）标签，绑定了数据源时取当前行 DataCurRow 的值
        /// </summary>
        private void Pri(bool print)
        {
            Dictionary<string, string> page = new Dictionary<string, string>();
            DataTable dt = null;
            // DataCurRow is 1-based and must fit both DataMaxRow and the grid, e.g. 2 reads
            // Rows[1]; otherwise the page stays empty and elements print their literal texts.
            if (PubFun.CurDataType == 3 && PubFun.DataCurRow >= 1 && PubFun.DataCurRow <= Math.Min(PubFun.DataMaxRow, dgwDataSource.Rows.Count))
                page = RowValues(dgwDataSource.Rows[PubFun.DataCurRow - 1]);
            else if (PubFun.CurDataType == 7 && File.Exists(PubFun.AccFilePath))
                dt = PubFun.Query(PubFun.AccConn, "select * from [" + PubFun.CurTableName + "]");
            else if (PubFun.CurDataType == 4)
                dt = PubFun.GetData("select * from [" + PubFun.CurTableName + "]", 2, PubFun.sqlserverConn);
            // Types 7 and 4 fetch the whole table named CurTableName, then take the same 1-based
            // row.
            if (dt != null && PubFun.DataCurRow >= 1 && PubFun.DataCurRow <= dt.Rows.Count)
                foreach (DataColumn col in dt.Columns)
                    page[col.ColumnName] = dt.Rows[PubFun.DataCurRow - 1][col].ToString();
            // Pri always prints exactly one page.
            PrintPages(print, new List<Dictionary<string, string>> { page });
        }

        /// <summary>
        /// 表格中勾选的每行打印（true）或预览（false）n 张
        /// </summary>
        private void PrePrint(bool print, int n)
        {
            List<Dictionary<string, string>> pages = new List<Dictionary<string, string>>();
            // Each checked row repeats n times in a row, e.g. two checked rows A and B with n = 3
            // give A, A, A, B, B, B.
            foreach (DataGridViewRow row in dgwDataSource.Rows)
                if (Convert.ToBoolean(row.Cells[0].Value))
                    for (int i = 0; i < n; i++)
                        pages.Add(RowValues(row));
            // With no row checked, or n below 1, nothing is printed.
            if (pages.Count > 0)
                PrintPages(print, pages);
        }

        /// <summary>
        /// 打印后把 StrSaveDataTarNameList 中各元素所打的内容存入 Data
        /// </summary>
        private void PrintPages(bool print, List<Dictionary<string, string>> pages)
        {
            Control picPaper = pnBG.Controls[0];
            // The preview flag is the inverse of print.
            PubFun.PrintPaper(picPaper, printerComboBox.Text, !print, pages);
            int n = PubFun.StrSaveDataTarNameList.Length;
            // Only real printing stores data; previews never do.
            if (!print || n == 0)
                return;
            string cols = "", marks = "";
            // For n = 2 this builds "insert into Data(F1,F2,DatTim) values(?,?,?)", one value per
            // listed element plus the time.
            for (int i = 0; i < n; i++)
            {
                cols += "F" + (i + 1) + ",";
                marks += "?,";
            }
            foreach (Dictionary<string, string> page in pages)
            {
                object[] values = new object[n + 1];
                for (int i = 0; i < n; i++)
                {
                    // Only direct children of the paper are searched; a missing element stores "".
                    Control[] found = picPaper.Controls.Find(PubFun.StrSaveDataTarNameList[i], false);
                    // StrSaveDataList is overwritten for each page and ends with the last page's
                    // values.
                    PubFun.StrSaveDataList[i] = found.Length > 0 ? PubFun.PrintText(found[0].Text, page) : "";
                    values[i] = PubFun.StrSaveDataList[i];
                }
                values[n] = PubFun.RetDT();
                // Rows go to the file behind mdbX86Conn, the open template.
                PubFun.ExecuteAccessSQL("insert into Data(" + cols + "DatTim) values(" + marks + "?)", values);
            }
        }
        #endregion
    }
}
