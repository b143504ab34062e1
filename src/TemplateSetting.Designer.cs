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
        private System.Windows.Forms.Button button1;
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
