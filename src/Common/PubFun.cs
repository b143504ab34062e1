/*
 * Shared static helpers: positional-parameter queries against Jet data files, DataGridView column
 * setup and Excel export, template loading and page printing, and SQL Server access with machine
 * identification. mdbX86Conn and TemFilePath start at the program's own data file and are
 * repointed to the current template, so ExecuteAccessSQL and ExecuteAccessSQLGetDataTable follow
 * the open template while Del_ACCESS_Data stays on the data file. Printing runs LoadTemplate to
 * build ImagePB elements on a paper control. PrintPaper then draws them once per dictionary of
 * column values, with PrintText substituting matching texts. Server helpers catch exceptions and
 * return empty or fixed results.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 元素可超出纸张边缘的像素
    /// </summary>
    public static class OffXY
    {
        public static int XY = 5;
    }

    /// <summary>
    /// 公共方法：数据文件、数据源、打印、服务器
    /// </summary>
    public static class PubFun
    {
        #region 数据文件
        /// <summary>
        /// Static initializers run in textual order, so TemFilePath and mdbX86Conn below see this
        /// path already set.
        /// </summary>
        public static string AccessFilePath = Application.StartupPath + "\\dat.dll";
        /// <summary>
        /// tsbtSave copies this file into a newly named template and then repoints it at that
        /// template.
        /// </summary>
        public static string TemFilePath = AccessFilePath;
        public static string mdbX86Conn = JetConn(AccessFilePath);
        public static string TxtFilePriName = Application.StartupPath + "\\Printer.txt";
        public static bool GetPrinterFlag = false;
        /// <summary>
        /// A missing DeBug setting counts as true.
        /// </summary>
        public static bool DeBug = Convert.ToBoolean(ConfigurationManager.AppSettings["DeBug"] ?? "true");
        /// <summary>
        /// Runs a query during type initialization, so the data file must exist and TabUserAdm must
        /// hold a User row; otherwise the first use of PubFun fails with a
        /// TypeInitializationException.
        /// </summary>
        public static string UserPWAdmin = Query(JetConn(AccessFilePath), "select UserPW from TabUserAdm where UserName='User'").Rows[0][0].ToString();
        #endregion

        #region 数据源
        /// <summary>
        /// Pri reads 3 as the grid rows, 7 as the Access file at AccFilePath and 4 as the SQL
        /// Server table; any other value prints the template's literal texts.
        /// </summary>
        public static byte CurDataType = 0;
        public static string ExcelFilePath = "";
        /// <summary>
        /// DataCurRow is 1-based: Pri reads row DataCurRow - 1 and ignores it when it is 0 or past
        /// the available rows.
        /// </summary>
        public static int DataCurRow = 0;
        public static int DataMaxRow = 0;
        public static string AccFilePath = "";
        public static string AccConn = "";
        public static string CurTableName = "";
        public static string SQL_IP = "", SQL_DB = "", SQL_User = "", SQL_PW = "";
        public static string sqlserverConn = "";
        public static NPOI.XSSF.UserModel.XSSFWorkbook xssfworkbook;
        public static NPOI.HSSF.UserModel.HSSFWorkbook hssfworkbook;
        /// <summary>
        /// Names of the elements whose printed text PrintPages stores in Data; StrSaveDataList must
        /// be at least as long, since each page overwrites its slots by index.
        /// </summary>
        public static string[] StrSaveDataTarNameList = new string[0];
        public static string[] StrSaveDataList = new string[0];
        #endregion

        #region Access
        /// <summary>
        /// 文件 file 的 Jet 连接串
        /// </summary>
        public static string JetConn(string file)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        }

        /// <summary>
        /// Adds one unnamed parameter per argument, bound by position to the ? marks; null
        /// arguments become DBNull and a null args array adds none.
        /// </summary>
        private static DbCommand Command(DbConnection conn, string sql, object[] args)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            foreach (object arg in args ?? new object[0])
            {
                DbParameter par = cmd.CreateParameter();
                par.Value = arg ?? DBNull.Value;
                cmd.Parameters.Add(par);
            }
            return cmd;
        }

        /// <summary>
        /// 查询，? 为按顺序取 args 的参数
        /// </summary>
        public static DataTable Query(string jetConn, string sql, params object[] args)
        {
            DataTable dt = new DataTable();
            using (DbConnection conn = Stubs.JetOleDb.Open(jetConn))
            using (DbDataReader dr = Command(conn, sql, args).ExecuteReader())
            {
                // The reader is drained into the table before the connection is disposed, so the
                // returned table stays usable after it closes.
                dt.Load(dr);
            }
            return dt;
        }

        private static int Execute(string jetConn, string sql, object[] args)
        {
            using (DbConnection conn = Stubs.JetOleDb.Open(jetConn))
            {
                // Each call opens its own connection and returns the affected-row count.
                return Command(conn, sql, args).ExecuteNonQuery();
            }
        }

        public static DataTable ExecuteAccessSQLGetDataTable(string sql, params object[] args)
        {
            return Query(mdbX86Conn, sql, args);
        }

        /// <returns>受影响的行数</returns>
        public static int ExecuteAccessSQL(string sql, params object[] args)
        {
            return Execute(mdbX86Conn, sql, args);
        }

        /// <summary>
        /// 只作用于程序自己的数据文件 dat.dll，不会改到已打开的模版
        /// </summary>
        public static int Del_ACCESS_Data(string sql)
        {
            return Execute(JetConn(AccessFilePath), sql, null);
        }

        public static string RetDT()
        {
            // Zero-padded 24-hour timestamp, so stored values sort as text in time order.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion

        #region 表格
        /// <summary>
        /// 清空表格，checkBox 为真时先加一列勾选框，再每个列头一列文本
        /// </summary>
        /// <param name="names">列名，逗号分隔；为空时用列头</param>
        public static void DGWHeadStr(DataGridView dgv, string names, string heads, bool checkBox)
        {
            // With names empty the headers double as column names, e.g. heads "No,Name" gives
            // columns No and Name; all columns are text.
            DGWHeadStr(dgv, names == "" ? heads : names, heads, checkBox, false, new string[0], null, null);
        }

        /// <summary>
        /// 清空表格，checkBox 为真时先加一列勾选框，再按列名建列：byName 为真时 CheBox 开头的为勾选框列，Button 开头的为按钮列（按钮文字取 butText，缺省为列头）
        /// </summary>
        public static void DGWHeadStr(DataGridView dgv, string names, string heads, bool checkBox, bool byName, string[] butText, bool[] readOnly, int[] width)
        {
            dgv.Columns.Clear();
            // The checkbox column has no name and sits at index 0, which Select and PrePrint use
            // as cell 0.
            if (checkBox)
                dgv.Columns.Add(new DataGridViewCheckBoxColumn());
            string[] name = names.Split(',');
            string[] head = heads.Split(',');
            int buttons = 0;
            for (int i = 0; i < name.Length; i++)
            {
                DataGridViewColumn col;
                if (byName && name[i].StartsWith("CheBox"))
                    col = new DataGridViewCheckBoxColumn();
                else if (byName && name[i].StartsWith("Button"))
                {
                    DataGridViewButtonColumn but = new DataGridViewButtonColumn();
                    // butText is consumed in the order of button columns, not by column index:
                    // names "No,Button1,Button2" with butText {"Print"} gives "Print", then
                    // head[2], or "" when heads is shorter.
                    but.Text = buttons < butText.Length ? butText[buttons] : (i < head.Length ? head[i] : "");
                    but.UseColumnTextForButtonValue = true;
                    buttons++;
                    col = but;
                }
                else
                    col = new DataGridViewTextBoxColumn();
                col.Name = name[i];
                // A missing header falls back to the column name; readOnly and width apply only to
                // the indexes they cover.
                col.HeaderText = i < head.Length ? head[i] : name[i];
                if (readOnly != null && i < readOnly.Length) col.ReadOnly = readOnly[i];
                if (width != null && i < width.Length) col.Width = width[i];
                dgv.Columns.Add(col);
            }
        }

        /// <summary>
        /// from 与 to 都为 0 时把所有行的勾选设为 box 的状态，否则只设 No 在 from 到 to 之间的行
        /// </summary>
        public static void Select(DataGridView dgv, CheckBox box, int from, int to)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // from and to are inclusive against the No column, e.g. 3 and 5 set rows numbered
                // 3, 4 and 5; a null No converts to 0.
                if (from == 0 && to == 0)
                    row.Cells[0].Value = box.Checked;
                else
                {
                    int no = Convert.ToInt32(row.Cells["No"].Value);
                    if (no >= from && no <= to)
                        row.Cells[0].Value = box.Checked;
                }
            }
        }

        /// <summary>
        /// 表格导出为 .xls
        /// </summary>
        public static void NewExportExcel(string fileName, DataGridView dgv)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Excel(*.xls)|*.xls";
            fileDialog.FileName = fileName + ".xls";
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;
            NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Sheet1");
            NPOI.SS.UserModel.IRow head = sheet.CreateRow(0);
            // Row 0 holds the headers, so grid row i goes to sheet row i + 1; every cell, a
            // checkbox column included, is written as text and null cells become empty.
            for (int j = 0; j < dgv.Columns.Count; j++)
                head.CreateCell(j).SetCellValue(dgv.Columns[j].HeaderText);
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                NPOI.SS.UserModel.IRow row = sheet.CreateRow(i + 1);
                for (int j = 0; j < dgv.Columns.Count; j++)
                    row.CreateCell(j).SetCellValue(Convert.ToString(dgv.Rows[i].Cells[j].Value));
            }
            // FileMode.Create overwrites an existing file; nothing is written when the dialog is
            // cancelled.
            using (FileStream fs = new FileStream(fileDialog.FileName, FileMode.Create))
            {
                book.Write(fs);
            }
        }
        #endregion

        #region 打印
        /// <summary>
        /// 列出已装的打印机，选中上次选的那台
        /// </summary>
        public static void InitprinterComboBox(ComboBox cb)
        {
            // GetPrinterFlag is true only while the list is rebuilt and the selection set.
            GetPrinterFlag = true;
            cb.Items.Clear();
            foreach (string printer in PrinterSettings.InstalledPrinters)
                cb.Items.Add(printer);
            // The system default printer is the fallback, and the first line of Printer.txt
            // overrides it; a name not in the list gives index -1 and no selection.
            string last = new PrinterSettings().PrinterName;
            if (File.Exists(TxtFilePriName))
                last = File.ReadAllLines(TxtFilePriName, Encoding.Default)[0];
            cb.SelectedIndex = cb.Items.IndexOf(last);
            GetPrinterFlag = false;
        }

        /// <summary>
        /// 模版的纸张与元素读到 paper 上
        /// </summary>
        public static void LoadTemplate(string jetConn, Control paper)
        {
            DataTable dt = Query(jetConn, "select PaperW,PaperH from Paper");
            if (dt.Rows.Count > 0)
            {
                // Paper is stored in millimetres and shown at 100 pixels per inch, e.g. 50 mm
                // gives 50 / 25.4 * 100 = 196.85, rounded to 197; only the first Paper row counts,
                // and without one the paper keeps its size.
                paper.Width = Convert.ToInt32(Convert.ToDouble(dt.Rows[0]["PaperW"]) / 25.4 * 100);
                paper.Height = Convert.ToInt32(Convert.ToDouble(dt.Rows[0]["PaperH"]) / 25.4 * 100);
            }
            foreach (DataRow dr in Query(jetConn, "select TarName,TarType,X,Y,W,H,TextData,FontSize from Target").Rows)
            {
                // "Table" gives a Table; every other kind gives a plain ImagePB.
                MyControls.ImagePB el = MyControls.ImagePB.Create(dr["TarType"].ToString());
                el.Name = dr["TarName"].ToString();
                el.Bounds = new Rectangle(Convert.ToInt32(dr["X"]), Convert.ToInt32(dr["Y"]), Convert.ToInt32(dr["W"]), Convert.ToInt32(dr["H"]));
                // Text is set last: for Text elements setting it remeasures the size with the font
                // size set here, replacing the stored W and H.
                el.FontSize = Convert.ToSingle(dr["FontSize"]);
                el.Text = dr["TextData"].ToString();
                paper.Controls.Add(el);
            }
        }

        /// <summary>
        /// 元素的文字等于某列名时打印该列的值
        /// </summary>
        public static string PrintText(string text, Dictionary<string, string> page)
        {
            string value;
            // Only a whole-text match substitutes: "Name" prints the page's Name value, while
            // "Name:" stays literal.
            return page.TryGetValue(text, out value) ? value : text;
        }

        /// <summary>
        /// 每页按 pages 的一项打印（或预览）paper 上的元素
        /// </summary>
        public static void PrintPaper(Control paper, string printer, bool preview, List<Dictionary<string, string>> pages)
        {
            PrintDocument doc = new PrintDocument();
            // An empty printer name keeps the system default printer.
            if (printer != "")
                doc.PrinterSettings.PrinterName = printer;
            // PaperSize takes hundredths of an inch, the same unit as the paper's pixels at 100
            // per inch, so the page matches the paper; zero margins make element coordinates start
            // at the sheet edge.
            doc.DefaultPageSettings.PaperSize = new PaperSize("Label", paper.Width, paper.Height);
            doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            // The PrintPage handler shares index across pages: each call prints pages[index] and
            // advances it, so pages must hold at least one entry.
            int index = 0;
            doc.PrintPage += delegate (object sender, PrintPageEventArgs e)
            {
                //先画到 300 dpi 的图上（一个单位为 1/100 英寸），再整张印出
                using (Bitmap page = new Bitmap(paper.Width * 3, paper.Height * 3))
                {
                    page.SetResolution(100, 100);
                    using (Graphics g = Graphics.FromImage(page))
                    {
                        g.Clear(Color.White);
                        // Scaling by 3 lets elements draw in paper units onto the triple-size
                        // bitmap, e.g. a 197 x 98 paper becomes a 591 x 294 image.
                        g.ScaleTransform(3, 3);
                        // Controls index 0 is the topmost element, so drawing from the last index
                        // down paints it last, matching the on-screen stacking.
                        for (int i = paper.Controls.Count - 1; i >= 0; i--)
                        {
                            MyControls.ImagePB el = (MyControls.ImagePB)paper.Controls[i];
                            el.Draw(g, el.Left, el.Top, PrintText(el.Text, pages[index]));
                        }
                    }
                    // Drawn back at paper size, so each page unit holds three bitmap pixels.
                    e.Graphics.DrawImage(page, 0, 0, paper.Width, paper.Height);
                }
                index++;
                // HasMorePages stays true until every entry has printed.
                e.HasMorePages = index < pages.Count;
            };
            if (preview)
            {
                PrintPreviewDialog dlg = new PrintPreviewDialog();
                dlg.Document = doc;
                dlg.ShowDialog();
            }
            else
                doc.Print();
        }

        /// <summary>
        /// 用模版 file 每行打印一张标签：文字等于 heads[i] 的元素打印该行第 i 个值
        /// </summary>
        /// <param name="preview">真为预览</param>
        public static void PriLab(string file, string printer, string[] heads, string[][] rows, bool preview)
        {
            MyControls.PaperPB paper = new MyControls.PaperPB();
            LoadTemplate(JetConn(file), paper);
            List<Dictionary<string, string>> pages = new List<Dictionary<string, string>>();
            foreach (string[] row in rows)
            {
                Dictionary<string, string> page = new Dictionary<string, string>();
                // Each row maps heads[i] to row[i] and becomes exactly one page, in input order.
                for (int i = 0; i < heads.Length; i++)
                    page[heads[i]] = row[i];
                pages.Add(page);
            }
            PrintPaper(paper, printer, preview, pages);
        }
        #endregion

        #region 服务器
        public static string ServerConn = ConfigurationManager.AppSettings["ServerConn"];

        /// <summary>
        /// type 2 为 SQL Server，conn 为空时连服务器；连不上时返回空表
        /// </summary>
        public static DataTable GetData(string sql, int type, string conn = "")
        {
            DataTable dt = new DataTable();
            try
            {
                // An empty conn means ServerConn; any exception leaves the table empty, so a
                // failure looks like a query with no rows.
                using (SqlDataAdapter da = new SqlDataAdapter(sql, conn == "" ? ServerConn : conn))
                {
                    da.Fill(dt);
                }
            }
            catch (Exception)
            {
            }
            return dt;
        }

        /// <returns>受影响的行数，连不上时为 0</returns>
        public static int ExecuteSql(string sql, int type, string conn = "")
        {
            try
            {
                using (SqlConnection con = new SqlConnection(conn == "" ? ServerConn : conn))
                {
                    con.Open();
                    return new SqlCommand(sql, con).ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                // Zero covers both a failure and a statement that touched no rows.
                return 0;
            }
        }

        /// <summary>
        /// 注册检查："正常" 已注册，"错误代码2000" 未注册，"网络连接异常!" 连不上服务器
        /// </summary>
        public static string ConPCSer(string pcSer)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(ServerConn))
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand("select ZhuCeFlag from CusInf where PCSer=@PCSer", con);
                    cmd.Parameters.AddWithValue("@PCSer", pcSer);
                    object flag = cmd.ExecuteScalar();
                    // No matching PC serial (a null scalar) or any flag other than 1 counts as
                    // unregistered; any exception, a failed conversion included, gives the network
                    // text.
                    return flag != null && Convert.ToInt32(flag) == 1 ? "正常" : "错误代码2000";
                }
            }
            catch (Exception)
            {
                return "网络连接异常!";
            }
        }

        /// <summary>
        /// 本机指纹：各网卡物理地址的 MD5
        /// </summary>
        public static string sFingerPrint
        {
            get
            {
                StringBuilder macs = new StringBuilder();
                // Physical addresses of all non-loopback adapters are joined in enumeration order,
                // so adding, removing or reordering adapters changes the value; it is recomputed
                // on every read.
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                    if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        macs.Append(ni.GetPhysicalAddress().ToString());
                byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(macs.ToString()));
                // BitConverter gives uppercase hex pairs joined by dashes; removing the dashes
                // leaves 32 characters.
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }

        /// <summary>
        /// 外网 IP：IPUrl 回复中的第一个 IPv4 地址，没有时为 ""
        /// </summary>
        public static string getExternalIp()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // The first dotted quad of 1–3 digit groups in the reply is taken, without
                    // range checks; no match gives "" through Match.Value, as does any download
                    // error.
                    return Regex.Match(client.DownloadString(ConfigurationManager.AppSettings["IPUrl"]), @"\d{1,3}(\.\d{1,3}){3}").Value;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion
    }
}
