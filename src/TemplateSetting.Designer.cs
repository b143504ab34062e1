namespace Template_Self_Print
{
    public partial class TemplateSetting : System.Windows.Forms.Form
    {
        private const int Band = 5;
        private System.Windows.Forms.Panel pnScroll;
        private System.Windows.Forms.Panel pnBG;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem FileMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiNew;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmiSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem BasicMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiUser;
        private System.Windows.Forms.ToolStripMenuItem FunctionMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiTemplate;
        private System.Windows.Forms.ToolStripMenuItem ParamMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiBack;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbtNew;
        private System.Windows.Forms.ToolStripButton tsbtOpen;
        private System.Windows.Forms.ToolStripButton tsbtSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtPreview;
        private System.Windows.Forms.ToolStripButton tsbtPrint;
        private System.Windows.Forms.ToolStripButton tsbtPaperSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbtMakeText;
        private System.Windows.Forms.ToolStripButton tsbtMakeLine;
        private System.Windows.Forms.ToolStripButton tsbtMakeBarcode;
        private System.Windows.Forms.ToolStripButton tsbtMakeRec;
        private System.Windows.Forms.ToolStripButton tsbtMakeTable;
        private System.Windows.Forms.ToolStripButton tsbtMakeImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tsslMouse_X;
        private System.Windows.Forms.ToolStripStatusLabel tsslMouse_Y;
        private System.Windows.Forms.ToolStripStatusLabel tsslPW;
        private System.Windows.Forms.ToolStripStatusLabel tsslPH;
        private System.Windows.Forms.ToolStripStatusLabel tsslW;
        private System.Windows.Forms.ToolStripStatusLabel tsslH;
        private System.Windows.Forms.ToolStripButton tsEnlarge;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripComboBox tsComSizeRatio;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.ToolStripButton tsbClearKJ;
        private System.Windows.Forms.DataGridView dgwDataSource;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.CheckBox cbDSAll;
        private System.Windows.Forms.Panel PaneDS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbDS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmDataSea;
        private System.Windows.Forms.ToolStripButton tbDataSaveSet;
        private System.Windows.Forms.NumericUpDown nud2;
        private System.Windows.Forms.NumericUpDown nud1;
        private System.Windows.Forms.Panel PanePri;
        private System.Windows.Forms.Button btPre;
        private System.Windows.Forms.Button btPri;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown nudTheSameSerCnt;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown nudPriSerCnt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox printerComboBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btFindFilePath;
        private System.Windows.Forms.TextBox tbFilePath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsmVer;
        private System.Windows.Forms.Timer Tim;
        private System.Windows.Forms.ComboBox cb5_DateFormat;
        private System.Windows.Forms.TabControl tabSet;
        private System.Windows.Forms.TabPage tabPri;
        private System.Windows.Forms.TabPage tabDGW;
        private System.Windows.Forms.Button btPriDGWPre;
        private System.Windows.Forms.Button btPriDGW;
        private System.Windows.Forms.Button btPriLab;
        private System.Windows.Forms.ToolStripButton tsbAlignLeft;
        private System.Windows.Forms.ToolStripButton tsbAlignTop;
        private System.Windows.Forms.ToolStripMenuItem tsmScanPri;
        private System.Windows.Forms.ToolStripMenuItem tsmWeiPri;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 联系我们ToolStripMenuItem;
        private System.Windows.Forms.Panel PaneZhuCe;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbPhone;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbCompany;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbYZM;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbAdr;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btZhuCe;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labGetYZM;
        private System.Windows.Forms.TabPage tpPosXY;
        private System.Windows.Forms.DataGridView dgwPozXY;
        private System.Windows.Forms.Button btLeft;
        private System.Windows.Forms.Timer TimMove;
        private System.Windows.Forms.CheckBox cbSel;
        private System.Windows.Forms.NumericUpDown NUJianGe;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btBottom;
        private System.Windows.Forms.Button btTop;
        private System.Windows.Forms.Button btRight;
        private System.Windows.Forms.Button btCopyPast;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button button2;
        private System.Drawing.Point startPoint;
        public static System.Drawing.Point p;
        public static System.Drawing.Point p1;
        private static TemplateSetting.EnumMousePointPosition m_MousePointPosition;
        private System.Data.DataTable PrintDT;
        private System.IO.FileStream ipFile;
        private long ip;
        private string ipfilePath;

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.BasicMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUser = new System.Windows.Forms.ToolStripMenuItem();
            this.FunctionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDataSea = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.联系我们ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbtNew = new System.Windows.Forms.ToolStripButton();
            this.tsbtOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbtSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbtPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbtPaperSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtMakeText = new System.Windows.Forms.ToolStripButton();
            this.tsbtMakeLine = new System.Windows.Forms.ToolStripButton();
            this.tsbtMakeBarcode = new System.Windows.Forms.ToolStripButton();
            this.tsbtMakeRec = new System.Windows.Forms.ToolStripButton();
            this.tsbtMakeTable = new System.Windows.Forms.ToolStripButton();
            this.tsbtMakeImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClearKJ = new System.Windows.Forms.ToolStripButton();
            this.tsbAlignLeft = new System.Windows.Forms.ToolStripButton();
            this.tsbAlignTop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tbDataSaveSet = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsmVer = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnScroll = new System.Windows.Forms.Panel();
            this.pnBG = new System.Windows.Forms.Panel();
            this.tabSet = new System.Windows.Forms.TabControl();
            this.tabPri = new System.Windows.Forms.TabPage();
            this.printerComboBox = new System.Windows.Forms.ComboBox();
            this.btPre = new System.Windows.Forms.Button();
            this.btPri = new System.Windows.Forms.Button();
            this.btPriLab = new System.Windows.Forms.Button();
            this.tabDGW = new System.Windows.Forms.TabPage();
            this.cbDSAll = new System.Windows.Forms.CheckBox();
            this.cbDS = new System.Windows.Forms.CheckBox();
            this.nud1 = new System.Windows.Forms.NumericUpDown();
            this.nud2 = new System.Windows.Forms.NumericUpDown();
            this.btPriDGWPre = new System.Windows.Forms.Button();
            this.btPriDGW = new System.Windows.Forms.Button();
            this.dgwDataSource = new System.Windows.Forms.DataGridView();
            this.dgwPozXY = new System.Windows.Forms.DataGridView();
            this.PaneZhuCe = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbCompany = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbAdr = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbYZM = new System.Windows.Forms.TextBox();
            this.btZhuCe = new System.Windows.Forms.Button();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Tim = new System.Windows.Forms.Timer(this.components);
            this.TimMove = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.FileMenu, this.BasicMenu, this.FunctionMenu, this.帮助ToolStripMenuItem });
            this.menuStrip.Name = "menuStrip";
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiNew, this.tsmiOpen });
            this.FileMenu.Text = "文件";
            this.tsmiNew.Text = "新建";
            this.tsmiNew.Click += new System.EventHandler(this.tsmiNew_Click);
            this.tsmiOpen.Text = "打开";
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            this.BasicMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiUser });
            this.BasicMenu.Text = "基础设置";
            this.tsmiUser.Text = "用户";
            this.tsmiUser.Click += new System.EventHandler(this.tsmiUser_Click);
            this.FunctionMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmDataSea });
            this.FunctionMenu.Text = "功能";
            this.tsmDataSea.Text = "打印记录";
            this.tsmDataSea.Visible = false;
            this.tsmDataSea.Click += new System.EventHandler(this.tsmDataSea_Click);
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.联系我们ToolStripMenuItem });
            this.帮助ToolStripMenuItem.Text = "帮助";
            this.联系我们ToolStripMenuItem.Text = "联系我们";
            this.联系我们ToolStripMenuItem.Click += new System.EventHandler(this.联系我们ToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtNew, this.tsbtOpen, this.tsbtSave, this.toolStripSeparator1, this.tsbtPreview, this.tsbtPrint, this.tsbtPaperSetting, this.toolStripSeparator3,
            this.tsbtMakeText, this.tsbtMakeLine, this.tsbtMakeBarcode, this.tsbtMakeRec, this.tsbtMakeTable, this.tsbtMakeImage, this.toolStripSeparator4,
            this.tsbClearKJ, this.tsbAlignLeft, this.tsbAlignTop, this.toolStripSeparator2, this.toolStripButton1, this.tbDataSaveSet });
            this.toolStrip.Name = "toolStrip";
            this.tsbtNew.Text = "新建";
            this.tsbtNew.Click += new System.EventHandler(this.tsbtNew_Click);
            this.tsbtOpen.Text = "打开";
            this.tsbtOpen.Click += new System.EventHandler(this.tsbtOpen_Click);
            this.tsbtSave.Text = "保存";
            this.tsbtSave.Click += new System.EventHandler(this.tsbtSave_Click);
            this.tsbtPreview.Text = "预览";
            this.tsbtPreview.Click += new System.EventHandler(this.tsbtPreview_Click);
            this.tsbtPrint.Text = "进入打印";
            this.tsbtPrint.Click += new System.EventHandler(this.tsbtPrint_Click);
            this.tsbtPaperSetting.Text = "纸张设置";
            this.tsbtPaperSetting.Click += new System.EventHandler(this.tsbtPaperSetting_Click);
            this.tsbtMakeText.Text = "文本";
            this.tsbtMakeText.Click += new System.EventHandler(this.tsbtMake_Click);
            this.tsbtMakeLine.Text = "线条";
            this.tsbtMakeLine.Click += new System.EventHandler(this.tsbtMake_Click);
            this.tsbtMakeBarcode.Text = "条码";
            this.tsbtMakeBarcode.Click += new System.EventHandler(this.tsbtMake_Click);
            this.tsbtMakeRec.Text = "矩形";
            this.tsbtMakeRec.Click += new System.EventHandler(this.tsbtMake_Click);
            this.tsbtMakeTable.Text = "表格";
            this.tsbtMakeTable.Click += new System.EventHandler(this.tsbtMake_Click);
            this.tsbtMakeImage.Text = "图片";
            this.tsbtMakeImage.Click += new System.EventHandler(this.tsbtMake_Click);
            this.tsbClearKJ.Text = "清空";
            this.tsbClearKJ.Click += new System.EventHandler(this.tsbClearKJ_Click);
            this.tsbAlignLeft.Text = "左对齐";
            this.tsbAlignLeft.Click += new System.EventHandler(this.tsbAlignLeft_Click);
            this.tsbAlignTop.Text = "上对齐";
            this.tsbAlignTop.Click += new System.EventHandler(this.tsbAlignTop_Click);
            this.tbDataSaveSet.Text = "数据源";
            this.tbDataSaveSet.Enabled = false;
            this.tbDataSaveSet.Click += new System.EventHandler(this.tbDataSaveSet_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmVer });
            this.statusStrip.Name = "statusStrip";
            // 
            // pnScroll
            // 
            this.pnScroll.AutoScroll = true;
            this.pnScroll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnScroll.Controls.Add(this.pnBG);
            this.pnScroll.Location = new System.Drawing.Point(0, 52);
            this.pnScroll.Name = "pnScroll";
            this.pnBG.BackColor = System.Drawing.Color.DarkGray;
            this.pnBG.Location = new System.Drawing.Point(0, 0);
            this.pnBG.Name = "pnBG";
            // 
            // tabSet
            // 
            this.tabSet.Controls.Add(this.tabPri);
            this.tabSet.Controls.Add(this.tabDGW);
            this.tabSet.Location = new System.Drawing.Point(692, 52);
            this.tabSet.Name = "tabSet";
            this.tabSet.Size = new System.Drawing.Size(480, 600);
            this.tabSet.Visible = false;
            this.tabPri.Controls.Add(this.printerComboBox);
            this.tabPri.Controls.Add(this.btPre);
            this.tabPri.Controls.Add(this.btPri);
            this.tabPri.Controls.Add(this.btPriLab);
            this.tabPri.Text = "打印";
            this.printerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printerComboBox.Location = new System.Drawing.Point(10, 15);
            this.printerComboBox.Name = "printerComboBox";
            this.printerComboBox.Size = new System.Drawing.Size(300, 20);
            this.printerComboBox.SelectedIndexChanged += new System.EventHandler(this.printerComboBox_SelectedIndexChanged);
            this.btPre.Location = new System.Drawing.Point(10, 50);
            this.btPre.Size = new System.Drawing.Size(80, 30);
            this.btPre.Text = "预览";
            this.btPre.Click += new System.EventHandler(this.btPre_Click);
            this.btPri.Location = new System.Drawing.Point(100, 50);
            this.btPri.Size = new System.Drawing.Size(80, 30);
            this.btPri.Text = "打印";
            this.btPri.Click += new System.EventHandler(this.btPri_Click);
            this.btPriLab.Location = new System.Drawing.Point(190, 50);
            this.btPriLab.Size = new System.Drawing.Size(120, 30);
            this.btPriLab.Text = "55x50标签";
            this.btPriLab.Click += new System.EventHandler(this.btPriLab_Click);
            this.tabDGW.Controls.Add(this.cbDSAll);
            this.tabDGW.Controls.Add(this.cbDS);
            this.tabDGW.Controls.Add(this.nud1);
            this.tabDGW.Controls.Add(this.nud2);
            this.tabDGW.Controls.Add(this.btPriDGWPre);
            this.tabDGW.Controls.Add(this.btPriDGW);
            this.tabDGW.Controls.Add(this.dgwDataSource);
            this.tabDGW.Text = "数据";
            this.cbDSAll.Location = new System.Drawing.Point(5, 8);
            this.cbDSAll.Size = new System.Drawing.Size(60, 20);
            this.cbDSAll.Text = "全选";
            this.cbDSAll.Click += new System.EventHandler(this.cbDSAll_Click);
            this.cbDS.Location = new System.Drawing.Point(70, 8);
            this.cbDS.Size = new System.Drawing.Size(60, 20);
            this.cbDS.Text = "选择";
            this.cbDS.Click += new System.EventHandler(this.cbDS_Click);
            this.nud1.Location = new System.Drawing.Point(135, 7);
            this.nud1.Size = new System.Drawing.Size(55, 21);
            this.nud2.Location = new System.Drawing.Point(200, 7);
            this.nud2.Size = new System.Drawing.Size(55, 21);
            this.btPriDGWPre.Location = new System.Drawing.Point(270, 3);
            this.btPriDGWPre.Size = new System.Drawing.Size(80, 28);
            this.btPriDGWPre.Text = "预览";
            this.btPriDGWPre.Click += new System.EventHandler(this.btPriDGWPre_Click);
            this.btPriDGW.Location = new System.Drawing.Point(360, 3);
            this.btPriDGW.Size = new System.Drawing.Size(80, 28);
            this.btPriDGW.Text = "打印";
            this.btPriDGW.Click += new System.EventHandler(this.btPriDGW_Click);
            this.dgwDataSource.AllowUserToAddRows = false;
            this.dgwDataSource.Location = new System.Drawing.Point(5, 36);
            this.dgwDataSource.Name = "dgwDataSource";
            this.dgwDataSource.Size = new System.Drawing.Size(460, 530);
            this.dgwPozXY.AllowUserToAddRows = false;
            this.dgwPozXY.Name = "dgwPozXY";
            // 
            // PaneZhuCe
            // 
            this.PaneZhuCe.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PaneZhuCe.Controls.AddRange(new System.Windows.Forms.Control[] { this.label7, this.tbName, this.label5, this.tbCompany, this.label11, this.tbAdr, this.label4, this.tbPhone, this.label6, this.tbYZM, this.btZhuCe });
            this.PaneZhuCe.Location = new System.Drawing.Point(0, 52);
            this.PaneZhuCe.Name = "PaneZhuCe";
            this.PaneZhuCe.Size = new System.Drawing.Size(1152, 600);
            this.PaneZhuCe.Visible = false;
            this.label7.Location = new System.Drawing.Point(380, 150);
            this.label7.Text = "姓名:";
            this.tbName.Location = new System.Drawing.Point(480, 150);
            this.tbName.Size = new System.Drawing.Size(250, 21);
            this.label5.Location = new System.Drawing.Point(380, 190);
            this.label5.Text = "公司:";
            this.tbCompany.Location = new System.Drawing.Point(480, 190);
            this.tbCompany.Size = new System.Drawing.Size(250, 21);
            this.label11.Location = new System.Drawing.Point(380, 230);
            this.label11.Text = "公司地址:";
            this.tbAdr.Location = new System.Drawing.Point(480, 230);
            this.tbAdr.Size = new System.Drawing.Size(250, 21);
            this.label4.Location = new System.Drawing.Point(380, 270);
            this.label4.Text = "手机号:";
            this.tbPhone.Location = new System.Drawing.Point(480, 270);
            this.tbPhone.Size = new System.Drawing.Size(250, 21);
            this.label6.Location = new System.Drawing.Point(380, 310);
            this.label6.Text = "验证码:";
            this.tbYZM.Location = new System.Drawing.Point(480, 310);
            this.tbYZM.Size = new System.Drawing.Size(250, 21);
            this.btZhuCe.Location = new System.Drawing.Point(480, 350);
            this.btZhuCe.Size = new System.Drawing.Size(100, 30);
            this.btZhuCe.Text = "注册";
            this.btZhuCe.Click += new System.EventHandler(this.btZhuCe_Click);
            // 
            // Tim
            // 
            this.Tim.Interval = 100;
            this.Tim.Tick += new System.EventHandler(this.Tim_Tick);
            // 
            // TemplateSetting
            // 
            this.ClientSize = new System.Drawing.Size(1180, 690);
            this.Controls.Add(this.PaneZhuCe);
            this.Controls.Add(this.tabSet);
            this.Controls.Add(this.pnScroll);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "TemplateSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "标签打印模版设计";
            this.Load += new System.EventHandler(this.TemplateSetting_Load);
            this.Shown += new System.EventHandler(this.TemplateSetting_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TemplateSetting_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
