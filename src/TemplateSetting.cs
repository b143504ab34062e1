/*
 * Implements the label-template designer form: it builds a white paper surface sized from
 * millimetres, lets the user drag a selection frame over label elements on it, and opens template
 * files whose bound data source decides whether the side data grid is shown. On load it checks the
 * machine fingerprint through Common.PubFun.ConPCSer, then creates the paper, the layout and the
 * context menu. Opening a template clears the paper, points Common.PubFun's template path and
 * connection at the file, restores elements through OpenTemplate, then reads the DataType table to
 * bind an Excel, Access or SQL Server source. Much state lives in static Common.PubFun fields, so
 * the order of those assignments matters to the queries that follow. PaperFresh must run before
 * FomInit and before any mouse handler, because they all take pnBG.Controls[0] as the paper.
 */
namespace Template_Self_Print
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    /// <summary>
    /// 标签打印模版设计
    /// </summary>
    public partial class TemplateSetting : Form
    {
        #region 声明变量
        private IContainer components = null;
        /// <summary>
        /// True between a mouse-down and a mouse-up on the paper. PaneMouseMove draws the selection
        /// frame only while it is set.
        /// </summary>
        private bool isDrag = false;
        /// <summary>
        /// Current selection frame in screen coordinates. It is drawn with DrawReversibleFrame, so
        /// drawing the same rectangle again erases it. PaneMouseUp resets it to empty after use.
        /// </summary>
        private Rectangle theRectangle = new Rectangle(new Point(0, 0), new Size(0, 0));
        /// <summary>
        /// Copy of the last finished selection frame in screen coordinates, kept after theRectangle
        /// is reset.
        /// </summary>
        private Rectangle theRectangleZC = new Rectangle(new Point(0, 0), new Size(0, 0));
        /// <summary>
        /// Machine fingerprint, taken from Common.PubFun.sFingerPrint on load and used both for the
        /// ConPCSer check and for the CusInf lookup.
        /// </summary>
        private string PCSer = "";
        ArrayList KJName = new ArrayList();
        int DirectionType = 1;
        private double step = 2;
        int WheelIndex = 4;
        /// <summary>
        /// Every entry from index 15 onward is 52, so any index past 14 yields the same size.
        /// </summary>
        float[] FontSizeList = new float[] { 4, 6, 8, 10, 12, 16, 20, 24, 28, 32, 36, 40, 44, 48, 52, 52, 52, 52, 52, 52, 52, 52, 52, 52, 52, 52, 52, 52 };
        /// <summary>
        /// Path of the template last opened by OpenModFile. tsbtNew_Click clears it to an empty
        /// string.
        /// </summary>
        string lastTemplateName = "";
        string TemplatePath = Application.StartupPath + "\\MyTemplate";
        /// <summary>
        /// If this file exists when the form loads, its first line is read.
        /// </summary>
        string TemFileNamePath = Application.StartupPath + "\\tem.dll";
        #endregion

        public TemplateSetting()
        {
            InitializeComponent();
            // A new form starts out pointing at the Access file path rather than at any opened
            // template.
            Common.PubFun.TemFilePath = Common.PubFun.AccessFilePath;
            tsmVer.Text = DateTime.Now.ToString("Ver.yyyy.MM.dd.01");
            tsmVer.Text = "V2.0";
            string TempStr2 = ",序号,对象名,内容,左移,右移,上移,下移";
            string TempStr1 = "CheBox,No,TarName,TextData,Button1,Button2,Button3,Button4";
            // The two comma lists give column names and header texts in matching order, eight
            // each. The bool and int arrays carry one entry per column, so adding a column means
            // extending all four lists together.
            Common.PubFun.DGWHeadStr(dgwPozXY, TempStr1, TempStr2, false, true, new string[0], new bool[] { false, true, true, true, true, true, true, true }, new int[] { 20, 50, 80, 135, 35, 35, 35, 35 });
        }


        /// <summary>
        /// Classifies a point, given in the control's own coordinates, as a corner, an edge, the
        /// drag area or outside, using a band Band pixels wide. Corners are tested before edges.
        /// With size 100x40 and Band 4: (2,2) gives MouseSizeTopLeft, (98,20) gives MouseSizeRight
        /// because 98 &gt; 96, (50,20) gives MouseDrag, and (101,20) gives MouseSizeNone.
        /// </summary>
        private EnumMousePointPosition MousePointPosition(Size size, MouseEventArgs e)
        {
            // X is accepted from -Band up to Width and Y from -Band up to Height. The band
            // therefore reaches outside the control only on the left and top.
            if (e.X >= -Band & e.X <= size.Width & e.Y >= -Band & e.Y <= size.Height)
            {
                if (e.X < Band)
                {
                    if (e.Y < Band)
                    {
                        return EnumMousePointPosition.MouseSizeTopLeft;
                    }
                    // The bottom band starts at Height - Band. With Height 40 and Band 4, only Y
                    // values above 36 qualify.
                    if (e.Y > (-Band + size.Height))
                    {
                        return EnumMousePointPosition.MouseSizeBottomLeft;
                    }
                    return EnumMousePointPosition.MouseSizeLeft;
                }
                if (e.X > (-Band + size.Width))
                {
                    if (e.Y < Band)
                    {
                        return EnumMousePointPosition.MouseSizeTopRight;
                    }
                    if (e.Y > (-Band + size.Height))
                    {
                        return EnumMousePointPosition.MouseSizeBottomRight;
                    }
                    return EnumMousePointPosition.MouseSizeRight;
                }
                if (e.Y < Band)
                {
                    return EnumMousePointPosition.MouseSizeTop;
                }
                if (e.Y > (-Band + size.Height))
                {
                    return EnumMousePointPosition.MouseSizeBottom;
                }
                return EnumMousePointPosition.MouseDrag;
            }
            return EnumMousePointPosition.MouseSizeNone;
        }


        #region 页面初始化加载
        /// <summary>
        /// 页面初始化加载
        /// </summary>
        private void TemplateSetting_Load(object sender, EventArgs e)
        {
            PaneZhuCe.Width = 1152;
            PCSer = Common.PubFun.sFingerPrint;

            #region 获取客户端信息，用于统计使用
            // Only three exact status texts are handled. The network-error text disables both
            // menus and shows the text. Code 2000 shows PaneZhuCe and disables the menus. The
            // normal text logs a load record. Any other text leaves everything enabled and shows
            // nothing.
            string dat = Common.PubFun.ConPCSer(PCSer);
            if (dat == "网络连接异常!")
            {
                menuStrip.Enabled = false;
                toolStrip.Enabled = false;
                MessageBox.Show(dat);
            }
            else if (dat == "错误代码2000")
            {
                PaneZhuCe.Visible = true;
                menuStrip.Enabled = false;
                toolStrip.Enabled = false;
            }
            else if (dat == "正常")
            {
                System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                // The ping waits only 10 ms for the host named by the ServerIP app setting. The
                // record is written only when the reply succeeds.
                System.Net.NetworkInformation.PingReply pingReply = ping.Send(System.Configuration.ConfigurationManager.AppSettings["ServerIP"], 10);
                if (pingReply.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    // Single quotes in the fingerprint are doubled, so the value stays inside its
                    // SQL string literal.
                    string sqlStr = "select ID from CusInf where PCSer='" + (PCSer ?? "").Replace("'", "''") + "'";
                    int pcid = 0;
                    DataTable dt = Common.PubFun.GetData(sqlStr, 2, "");
                    // pcid stays 0 when the fingerprint has no CusInf row. The LoadExit row with
                    // Type 1 is still inserted, using PCID 0.
                    if (dt.Rows.Count > 0) pcid = Convert.ToInt32(dt.Rows[0]["ID"]);
                    sqlStr = "insert into LoadExit(PCID,Type,DatTim) values(" + pcid + ",1,'" + Common.PubFun.RetDT() + "')";
                    Common.PubFun.ExecuteSql(sqlStr, 2, "");
                }
            }
            #endregion

            // PaperFresh must come first, because FomInit positions pnBG.Controls[0] and expects
            // it to be the new paper.
            PaperFresh();
            FomInit(true);
            //编辑右键菜单
            this.contextMenuStrip.Font = new System.Drawing.Font("微软雅黑", 11F);
            // Click handlers are attached by index, which relies on the menu being empty before
            // these three Adds. Reordering the Adds would give each text a different handler.
            contextMenuStrip.Items.Add("置顶");
            contextMenuStrip.Items[0].Click += new EventHandler(putTop_Click);
            contextMenuStrip.Items.Add("置底");
            contextMenuStrip.Items[1].Click += new EventHandler(putBottom_Click);
            contextMenuStrip.Items.Add("删除");
            contextMenuStrip.Items[2].Click += new EventHandler(delete_Click);
            Common.PubFun.InitprinterComboBox(printerComboBox);
            if (System.IO.File.Exists(this.TemFileNamePath))
            {
                System.IO.FileStream fs = new System.IO.FileStream(TemFileNamePath, System.IO.FileMode.Open);
                System.IO.StreamReader m_streamReader = new System.IO.StreamReader(
                             fs,
                             System.Text.Encoding.Default
                             );
                string[] Arr;
                // Only the first line is read, decoded with the system default encoding and split
                // on commas.
                Arr = (m_streamReader.ReadLine()).Split(',');
                m_streamReader.Close();
                fs.Close();
            }
        }
        /// <summary>
        /// 数据准备
        /// </summary>
        private void InitSaveData()
        {
            // [order] is bracketed because ORDER is an SQL keyword. Rows are taken in that
            // column's order.
            string sqlstr = "select TarName  from Target where SaveFlag=1  order by [order]";

            DataTable dt = Common.PubFun.ExecuteAccessSQLGetDataTable(sqlstr);
            // Both arrays are sized to the row count, but only the names are filled here. With no
            // matching rows, both arrays keep whatever they held before.
            if (dt.Rows.Count > 0)
            {
                Common.PubFun.StrSaveDataTarNameList = new string[dt.Rows.Count];
                Common.PubFun.StrSaveDataList = new string[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Common.PubFun.StrSaveDataTarNameList[i] = dt.Rows[i]["TarName"].ToString();
                }
            }
        }
        #endregion

        #region 窗体初始化与纸张初始化
        /// <summary>
        /// 窗体初始化,控制显示空间
        /// </summary>
        /// <param name="flag">True-控制全屏显示;False-控制显示区域缩小</param>
        private void FomInit(bool flag)
        {
            // The paper must already be pnBG.Controls[0]; otherwise picPaper is null and setting
            // its Location throws.
            MyControls.PaperPB picPaper = pnBG.Controls[0] as MyControls.PaperPB;
            // The true branch gives the wide layout with tabSet hidden and the paper at (400,160).
            // The false branch narrows the panels to make room for tabSet and moves the paper to
            // (200,160).
            if (flag)
            {
                pnScroll.Width = 1164;
                pnScroll.Height = 608;

                pnBG.Width = 1147;
                pnBG.Height = 900;

                tabSet.Visible = false;
                // InitP is stored as well as applied, so a later PaperFresh places new paper at
                // the same spot.
                InitP = new Point(400, 160);
                picPaper.Location = InitP;
            }
            else
            {
                pnScroll.Width = 687;
                pnScroll.Height = 595;

                pnBG.Width = 683;
                pnBG.Height = 594;

                tabSet.Visible = true;
                InitP = new Point(200, 160);
                picPaper.Location = InitP;
            }
        }
        /// <summary>
        /// 显示或隐藏设置区域
        /// </summary>
        /// <param name="flag">True为显示</param>
        private void ShowDGW(bool flag)
        {
            if (flag)
            {
                // Re-parenting adds the page back to tabSet, and index 1 then selects it. Setting
                // Parent to null removes the page from tabSet.
                tabDGW.Parent = tabSet;
                tabSet.SelectedIndex = 1;
            }
            else
            {
                tabDGW.Parent = null;
            }
        }
        /// <summary>
        /// 纸张初始化
        /// </summary>
        private void PaperFresh()
        {
            // Scrolling back to the origin first makes InitP apply to the unscrolled panel.
            this.pnScroll.AutoScrollPosition = new Point(0, 0);
            // Clearing pnBG drops the old paper together with every element placed on it. The
            // counters below restart at zero for the new paper.
            this.pnBG.Controls.Clear();
            MyControls.PaperPB picPaper = new MyControls.PaperPB();
            TextCount = 0;
            LineCount = 0;
            BarcodeCount = 0;
            RecCount = 0;
            ImageCount = 0;
            double D_W = 80d;
            double D_H = 60d;
            // 80 mm / 25.4 * 100 = 314.96, which gives 315 px; 60 mm gives 236.22, which gives 236
            // px.
            picPaper.Width = Convert.ToInt32((D_W / 25.4) * 100);  //得到实际的像素
            picPaper.Height = Convert.ToInt32((D_H / 25.4) * 100);  //计算公式为 mm/25.4 * 100 为DPI
            picPaper.Location = InitP;
            picPaper.BackColor = System.Drawing.Color.White;
            // Handlers are attached to each new paper. The old paper is removed by Clear, so
            // handlers do not pile up on one control.
            picPaper.MouseClick += new MouseEventHandler(this.picPaper_MouseClick);
            picPaper.MouseDoubleClick += new MouseEventHandler(this.picPaper_DoubleClick);
            picPaper.MouseDown += new MouseEventHandler(PaneMouseDown);
            picPaper.MouseUp += new MouseEventHandler(PaneMouseUp);
            picPaper.MouseLeave += new EventHandler(MyMouseLeave);
            picPaper.MouseMove += new MouseEventHandler(PaneMouseMove);
            picPaper.MouseWheel += new MouseEventHandler(this.MyMouseWheel);
            this.pnBG.Controls.Add(picPaper);
        }
        #endregion

        #region 鼠标事件
        private void PaneMouseDown(object sender, MouseEventArgs e)
        {
            // The paper is taken from pnBG rather than from sender. startPoint is kept in screen
            // coordinates because DrawReversibleFrame works in screen space.
            Control parentPanel = this.pnBG.Controls[0];
            startPoint = parentPanel.PointToScreen(new Point(e.X, e.Y));//防止闪烁
            isDrag = true;
            parentPanel.Focus();//Mono 只把滚轮事件交给有焦点的控件
        }
        private void PaneMouseMove(object sender, MouseEventArgs e)
        {
            if (isDrag)
            {
                //在绘制新矩形框前，首先清除之前绘制的矩形框
                ControlPaint.DrawReversibleFrame(theRectangle, this.BackColor, FrameStyle.Dashed);

                //判断鼠标拖动是从左向右还是从右向左
                //以此确定矩形位置的起始坐标
                Control parentPanel = this.pnBG.Controls[0];
                // The frame is normalised so it works in any drag direction. Start (100,100) and
                // current (60,130) give width 40, height 30 and origin (60,100).
                Point point = parentPanel.PointToScreen(new Point(e.X, e.Y));
                int width = Math.Abs(point.X - startPoint.X);
                int height = Math.Abs(point.Y - startPoint.Y);
                int x = startPoint.X;
                if (point.X < x)
                    x = point.X;
                int y = startPoint.Y;
                if (point.Y < y)
                    y = point.Y;
                theRectangle = new Rectangle(x, y, width, height);

                //根据鼠标指针位置绘制新矩形框
                ControlPaint.DrawReversibleFrame(theRectangle, this.BackColor, FrameStyle.Dashed);
            }

        }

        private void PaneMouseUp(object sender, MouseEventArgs e)
        {
            // Clearing isDrag first stops any later move event from drawing again.
            isDrag = false;

            //清除之前绘制的矩形框
            //因为不确定选中框中控件数目，所以需要使用循环进行查找并恢复
            //首先清除矩形，此时矩形大小不再改变
            //遍历整个Panel容器，对其上每一个在矩形区域内的子控件改变样式
            ControlPaint.DrawReversibleFrame(theRectangle, this.BackColor, FrameStyle.Dashed);

            Control parentPanel = this.pnBG.Controls[0];

            for (int i = 0; i < parentPanel.Controls.Count; i++)
            {
                // Each element's client area is converted to screen coordinates so it can be
                // compared with the screen-space frame.
                Rectangle rec = parentPanel.Controls[i].RectangleToScreen(parentPanel.Controls[i].ClientRectangle);
                //改变矩形框选控件的颜色 
                if (rec.IntersectsWith(theRectangle))
                {
                    // Every element the frame touches, even partly, turns white and gets one
                    // dashed frame drawn around it.
                    parentPanel.Controls[i].BackColor = Color.White;
                    ControlPaint.DrawReversibleFrame(rec, this.BackColor, FrameStyle.Dashed);
                }
            }
            // The finished frame is kept both in screen coordinates and in paper client
            // coordinates before theRectangle is emptied for the next drag.
            theRectangleZC = theRectangle;
            theRectangleZCPaper = parentPanel.RectangleToClient(theRectangle);
            theRectangle = new Rectangle(0, 0, 0, 0);

        }
        #endregion

        #region 模块选择

        private Control conzc = null;
        private MyControls.PaperPB papPB = null;
        private int PosXPY = 0;
        private int PosYPY = 0;
        /// <summary>
        /// 添加标签控件
        /// </summary>
        private void picPaper_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the first set tool flag is honoured and cleared. One click adds one element,
            // and the tool then returns to none. Every branch passes sender and the click position
            // to AddControl.
            if (MakeText)
            {
                AddControl(sender, e);
                MakeText = false;
            }
            else if (MakeLine)
            {
                AddControl(sender, e);
                MakeLine = false;
            }
            else if (MakeBarcode)
            {
                AddControl(sender, e);
                MakeBarcode = false;
            }
            else if (MakeRec)
            {
                AddControl(sender, e);
                MakeRec = false;
            }
            else if (MakeTable)
            {
                AddControl(sender, e);
                MakeTable = false;
            }
            else if (MakeImage)
            {
                AddControl(sender, e);
                MakeImage = false;
            }
        }

        #endregion

        #region 纸张属性与选中
        private void picPaper_DoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The paper-settings handler is called with null sender and null event args.
            tsbtPaperSetting_Click(null, null);
        }
        #endregion

        #region 按钮点击事件
        /// <summary>
        /// Unlike tsbtNew_Click, this does not save first and does not reset paths, connection or
        /// layout. It only rebuilds the paper.
        /// </summary>
        private void tsmiNew_Click(object sender, EventArgs e)
        {
            CloseAllButton();
            this.tsmiNew.BackColor = Color.LightSkyBlue;
            PaperFresh();
        }

        private void tsbtNew_Click(object sender, EventArgs e)
        {
            //保存
            MyControls.PaperPB picPaper = this.pnBG.Controls[0] as MyControls.PaperPB;
            // The current design is saved first only when the paper holds at least one element.
            if (picPaper.Controls.Count > 0)
            {
                tsbtSave_Click(null, null);
            }
            CloseAllButton();
            this.tsbtNew.BackColor = Color.LightSkyBlue;
            PaperFresh();
            lastTemplateName = "";
            Common.PubFun.ExcelFilePath = "";
            // Pointing the template path back to the Access file and the connection at dat.dll
            // undoes what OpenModFile set. The Jet 4.0 OLE DB provider runs only in a 32-bit
            // process.
            Common.PubFun.TemFilePath = Common.PubFun.AccessFilePath;
            Common.PubFun.mdbX86Conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\dat.dll;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            tbDataSaveSet.Enabled = false;
            tsmDataSea.Visible = false;
            FomInit(true);
            tsbtPrint.Text = "进入打印";
            ShowDGW(false);
        }

        private void tsmiOpen_Click(object sender, EventArgs e)
        {
            CloseAllButton();
            this.tsbtOpen.BackColor = Color.LightSkyBlue;
            // No filter is set, so any file can be chosen.
            System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
            fileDialog.Title = "请选择文件";
            fileDialog.RestoreDirectory = true;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string str = fileDialog.FileName;
            }

        }
        /// <summary>
        /// 加载Excel到表格dgwDataSource
        /// </summary>
        /// <param name="fileName">文件名</param>
        private void AddExcelToDgw(string fileName)
        {
            // The extension is the text after the last dot in any case, so "xlsx" and "xls" are
            // loaded. A file with any other extension leaves the grid as it is.
            string extend = fileName.Substring(fileName.LastIndexOf('.') + 1, fileName.Length - fileName.LastIndexOf('.') - 1).ToLower();
            NPOI.SS.UserModel.ISheet sheet = null;
            if (extend == "xlsx")
            {
                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        // The workbook is kept in Common.PubFun.xssfworkbook, so it stays
                        // available after the using block closes the stream. Only sheet 0 is
                        // loaded.
                        Common.PubFun.xssfworkbook = new NPOI.XSSF.UserModel.XSSFWorkbook(fs);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                sheet = Common.PubFun.xssfworkbook.GetSheetAt(0);
            }
            else if (extend == "xls")
            {
                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        Common.PubFun.hssfworkbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // Legacy .xls files go through HSSF and are kept in hssfworkbook, again reading
                // only the first sheet.
                sheet = Common.PubFun.hssfworkbook.GetSheetAt(0);
            }
            if (sheet == null) return;
            System.Collections.IEnumerator rows = sheet.GetRowEnumerator();
            NPOI.SS.UserModel.IRow headerRow = null;

            int rowNum = sheet.LastRowNum;
            // LastRowNum is the zero-based index of the last row. A header plus 10 data rows gives
            // 10.
            Common.PubFun.DataMaxRow = rowNum;
            // The first row the enumerator yields is taken as the header. The enumerator yields
            // only existing rows.
            rows.MoveNext();
            headerRow = (NPOI.SS.UserModel.IRow)rows.Current;
            int cellCount = headerRow.LastCellNum;
            string colstr = "";
            // Header cells are read left to right up to the first missing cell. Headers A, B,
            // (missing), D give "A,B,".
            for (int j = 0; j < cellCount; j++)
            {
                if (headerRow.GetCell(j) != null)
                {
                    string TempText = System.Convert.ToString(headerRow.GetCell(j));
                    colstr += TempText + ",";
                }
                else
                    break;
            }
            if (colstr.Length > 0)
            {
                // The trailing comma is dropped and a "No" column is put in front, so "A,B,"
                // becomes "No,A,B".
                colstr = "No," + colstr.Substring(0, colstr.Length - 1);
                Common.PubFun.DGWHeadStr(dgwDataSource, "", colstr, true);

                int index = 0;
                while (rows.MoveNext())
                {
                    NPOI.SS.UserModel.IRow dataRow = (NPOI.SS.UserModel.IRow)rows.Current;
                    // Rows whose first cell is missing are skipped and not counted. Each added row
                    // holds false, the 1-based index, then cellCount cell texts.
                    if (dataRow.GetCell(0) != null)
                    {
                        index++;
                        System.Collections.ArrayList TempAL = new ArrayList();
                        TempAL.Add(false);
                        TempAL.Add(index);
                        for (int j = 0; j < cellCount; j++)
                        {
                            string TempText = System.Convert.ToString(dataRow.GetCell(j));
                            TempAL.Add(TempText);
                        }
                        dgwDataSource.Rows.Add(TempAL.ToArray());
                    }
                }
                // Both spinners are capped at the number of rows added. With no data rows the cap
                // becomes 0.
                nud1.Maximum = index;
                nud2.Maximum = index;
            }
        }
        private void tsbtOpen_Click(object sender, EventArgs e)
        {
            // TimMove is stopped before the dialog opens.
            TimMove.Enabled = false;
            CloseAllButton();
            this.tsbtOpen.BackColor = Color.LightSkyBlue;
            System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
            fileDialog.Title = "请选择文件";
            fileDialog.Filter = "模版文件(*.dat)|*.dat";
            fileDialog.RestoreDirectory = true;
            fileDialog.FilterIndex = 1;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // After a successful open, the print button text is reset and its handler is
                // called directly with null arguments.
                OpenModFile(fileDialog.FileName);
                tsbtPrint.Text = "进入打印";
                tsbtPrint_Click(null, null);
            }
        }
        /// <summary>
        /// 模版打开
        /// </summary>
        /// <param name="filename">文件名</param>
        private void OpenModFile(string filename)
        {
            MyControls.PaperPB picPaper = this.pnBG.Controls[0] as MyControls.PaperPB;
            // Only the elements are removed; the existing paper control is kept.
            picPaper.Controls.Clear();

            Common.PubFun.TemFilePath = filename;
            // The template file itself is opened as a Jet database through mdbX86Conn. Both this
            // and TemFilePath are set before OpenTemplate and the queries below run.
            Common.PubFun.mdbX86Conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filename + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";

            OpenTemplate(filename);
            lastTemplateName = filename;

            // InitSaveData runs after the switch, so it reads the Target table of the newly opened
            // template.
            InitSaveData();

            string sqlstr = "select DataType from DataType";
            DataTable dt = Common.PubFun.ExecuteAccessSQLGetDataTable( sqlstr);
            if (dt.Rows.Count > 0)
            {
                // Only the first DataType row counts. Type 3 binds Excel, 7 binds Access and 4
                // binds SQL Server. Any other value hides the grid and restores the wide layout.
                Common.PubFun.CurDataType = System.Convert.ToByte(dt.Rows[0]["DataType"]);
                string TempStr;
                if (Common.PubFun.CurDataType == 3)
                {
                    sqlstr = "select EXCEL_PATH,Row from EXCEL";
                    dt = Common.PubFun.ExecuteAccessSQLGetDataTable(sqlstr);
                    if (dt.Rows.Count > 0)
                    {
                        TempStr = dt.Rows[0]["EXCEL_PATH"].ToString();
                        // ExcelFilePath and DataCurRow are set from the stored values even when
                        // the file is missing. The grid is filled only if the file exists.
                        Common.PubFun.ExcelFilePath = dt.Rows[0]["EXCEL_PATH"].ToString();
                        Common.PubFun.DataCurRow = System.Convert.ToInt32(dt.Rows[0]["Row"]);
                        if (System.IO.File.Exists(TempStr))
                        {
                            Common.PubFun.ExcelFilePath = TempStr;
                            AddExcelToDgw(TempStr);
                        }
                        else MessageBox.Show("绑定的数据源不存在(" + TempStr + ")，请确认!");
                    }
                }
                else if (Common.PubFun.CurDataType == 7)
                {
                    sqlstr = "select ACCESS_PATH,ACCESS_PW,TableName,Row from ACCESS";
                    dt = Common.PubFun.ExecuteAccessSQLGetDataTable(sqlstr);
                    if (dt.Rows.Count > 0)
                    {
                        TempStr = dt.Rows[0]["ACCESS_PATH"].ToString();
                        Common.PubFun.SQL_PW = dt.Rows[0]["ACCESS_PW"].ToString();
                        Common.PubFun.AccFilePath = TempStr;
                        // The Access connection is built from the stored path and password.
                        // ExcelFilePath receives the Access path only when that file exists.
                        Common.PubFun.AccConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + TempStr + ";Jet OLEDB:Database Password=" + Common.PubFun.SQL_PW;
                        Common.PubFun.CurTableName = dt.Rows[0]["TableName"].ToString();
                        Common.PubFun.DataCurRow = System.Convert.ToInt32(dt.Rows[0]["Row"]);
                        if (System.IO.File.Exists(TempStr)) Common.PubFun.ExcelFilePath = TempStr;
                        else MessageBox.Show("绑定的数据源不存在(" + TempStr + ")，请确认!");
                    }
                }
                else if (Common.PubFun.CurDataType == 4)
                {
                    sqlstr = "select SQL_IP,SQL_DB,SQL_User,SQL_PW,SQL_PORT,TableName,Row from SQL_SERVER";
                    dt = Common.PubFun.ExecuteAccessSQLGetDataTable(sqlstr);
                    if (dt.Rows.Count > 0)
                    {
                        Common.PubFun.SQL_IP = dt.Rows[0]["SQL_IP"].ToString();
                        Common.PubFun.SQL_DB = dt.Rows[0]["SQL_DB"].ToString();
                        Common.PubFun.SQL_User = dt.Rows[0]["SQL_User"].ToString();
                        Common.PubFun.SQL_PW = dt.Rows[0]["SQL_PW"].ToString();
                        Common.PubFun.CurTableName = dt.Rows[0]["TableName"].ToString();
                        Common.PubFun.DataCurRow = System.Convert.ToInt32(dt.Rows[0]["Row"]);
                        // The stored SQL Server fields are copied into Common.PubFun before the
                        // connection string is built from them.
                        Common.PubFun.sqlserverConn = "server = " + Common.PubFun.SQL_IP +
                         ";database = " + Common.PubFun.SQL_DB + ";user = " +
                            Common.PubFun.SQL_User + ";pwd = " + Common.PubFun.SQL_PW;

                        using (System.Data.SqlClient.SqlConnection thisConnection = new System.Data.SqlClient.SqlConnection(Common.PubFun.sqlserverConn))
                        {
                            //打开联接
                            try
                            {
                                // This open is only a reachability test. On failure a message is
                                // shown, the settings above stay assigned, and the using block
                                // closes the connection either way.
                                thisConnection.Open();
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("服务器连接失败!");
                            }
                        }
                    }
                }
                else
                {
                    ShowDGW(false);
                    FomInit(true);
                }

                // Whatever the type, any rows in dgwDataSource bring back the grid and the narrow
                // layout. If the DataType table has no rows, none of this runs and the layout
                // stays as it was.
                if (dgwDataSource.Rows.Count > 0)
                {
                    ShowDGW(true);
                    FomInit(false);
                }
            }
        }
        #endregion
    }
}
