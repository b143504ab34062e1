/*
 * Queries the Data table and lists the results in a grid, with filter controls built from the
 * Target rows whose SaveFlag is 1. The constructor runs Init, which fills StrColumnsList and
 * StrHeTextList. btSea_Click reads those two lists to build its SELECT, so it relies on Init
 * having run first. Clearing the table goes through a password panel, and export hands the grid to
 * Common.PubFun.NewExportExcel.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using System.Data.OleDb;
using SelfMarketMans;

namespace Template_Self_Print
{
    public partial class DataSearch : Form
    {
        AutoSizeFormClass asc = new AutoSizeFormClass();
        /// <summary>
        /// Caps the filter controls at the six textbox/checkbox pairs. Targets past the sixth still
        /// become grid columns but get no filter.
        /// </summary>
        private const int KJNum = 6;
        /// <summary>
        /// Holds comma-joined column names F1..Fn followed by DatTim. It stays empty when Target
        /// has no saved rows.
        /// </summary>
        string StrColumnsList = "";
        string StrHeTextList = "";
        public DataSearch()
        {
            InitializeComponent(); 
            Init();
        }

        //默认检索条件
        private void Init()
        {
            string sqlStr = "select TarTitle from Target where SaveFlag=1 order by [Order]";
            DataTable DT = Common.PubFun.ExecuteAccessSQLGetDataTable(sqlStr);
            if (DT.Rows.Count > 0)
            {
                string StrHeText = "";//列头显示数据
                string StrColumns = "";//数据库字段名
                int Num = DT.Rows.Count;
                TextBox[] TXTList = { tb1, tb2, tb3, tb4, tb5, tb6 };
                CheckBox[] CHKList = { cb1, cb2, cb3, cb4, cb5, cb6 };
                for (int i = 0; i < Num; i++)
                {
                    string GetStrT = DT.Rows[i]["TarTitle"].ToString();
                    StrHeText = StrHeText + GetStrT + ",";
                    // Column names come from row position, not from the title, so the third saved
                    // target maps to F3.
                    StrColumns = StrColumns + "F" + (i + 1) + ",";
                    if (i < KJNum)
                    {

                        CHKList[i].Text = GetStrT;
                        CHKList[i].Visible = true;
                        TXTList[i].Visible = true;
                    }

                }
                // Drops the trailing comma and appends the time column. With titles A and B, the
                // headers become "A,B,打印时间" and the columns "F1,F2,DatTim".
                StrHeText = StrHeText.Substring(0, StrHeText.Length - 1) + ",打印时间";
                StrColumns = StrColumns.Substring(0, StrColumns.Length - 1) + ",DatTim";
                StrColumnsList = StrColumns;
                StrHeTextList = StrHeText;
                // The "No" column is added only to the grid layout, not to the stored lists,
                // because btSea_Click fills it with a row counter rather than reading it from the
                // table.
                StrColumns = "No," + StrColumns;
                StrHeText = "No," + StrHeText;
                Common.PubFun.DGWHeadStr(dgwDataSource, StrColumns, StrHeText, false);
            }
            else
            {
                // Search is disabled here because the lists are still empty and the SELECT would
                // have no columns.
                btSea.Enabled = false;
                MessageBox.Show("无数据可查询!");
            }
        }


        private void btSea_Click(object sender, EventArgs e)
        {
            dgwDataSource.Rows.Clear();
            string sqlStr = "SELECT  " + StrColumnsList + "  from Data  WHERE 1=1";
            
            string[] StrColumns = StrColumnsList.Split(',');
            string[] StrHeText = StrHeTextList.Split(',');
            // Num is the smaller of six and the column count, and that count includes DatTim.
            int Num = KJNum; if (StrColumns.Length < Num) Num = StrColumns.Length;
            TextBox[] TXTList = { tb1, tb2, tb3, tb4, tb5, tb6 };
            CheckBox[] CHKList = { cb1, cb2, cb3, cb4, cb5, cb6 };
            for (int i = 0; i < Num; i++)
            {
                if (CHKList[i].Checked == true)
                {
                    // Doubles single quotes inside the text. Checked filters are joined with AND,
                    // and each one is a substring match.
                    sqlStr = sqlStr + " and " + StrColumns[i] + " like '%" + TXTList[i].Text.Replace("'", "''") + "%'";
                }

            }
            if (cbDT.Checked)
            {
                // Covers whole days, from the start of the dtp1 date to the last second of the
                // dtp2 date.
                sqlStr = sqlStr + " AND DatTim BETWEEN '" + dtp1.Value.ToString("yyyy-MM-dd") + " 00:00:00' AND '" + dtp2.Value.ToString("yyyy-MM-dd") + " 23:59:59'";
            }
            sqlStr += " order by DatTim";
            DataTable DT = Common.PubFun.ExecuteAccessSQLGetDataTable(sqlStr);
            // Each grid row is its one-based index followed by the selected columns in
            // StrColumnsList order, which matches the header order set in Init.
            for (int j = 0; j < DT.Rows.Count; j++)
            {
                ArrayList list = new ArrayList();
                list.Add(j + 1);
                for (int i = 0; i < StrColumns.Length; i++)
                {
                    list.Add(DT.Rows[j][i].ToString());
                }
                dgwDataSource.Rows.Add(list.ToArray());
            }

            dgwDataSource.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;


        }

        private void DataSearch_SizeChanged(object sender, EventArgs e)
        {
            asc.controlAutoSize(this);
        }
        private void btOutExcel_Click(object sender, EventArgs e)
        {
            // The file name is the current time down to the second.
            string _FileName = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            Common.PubFun.NewExportExcel(_FileName, dgwDataSource);
        }
        private void btDel_Click(object sender, EventArgs e)
        {
            // Nothing is deleted yet; this only shows the password panel over the form.
            PanePass.Visible = true;
        }

        #region 密码
        private void TxtPassPW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Enter reuses the button handler, which ignores its arguments.
                ButIn_Click(null, null);
            }
        }
        private void ButIn_Click(object sender, EventArgs e)
        {
            if (TxtPassPW.Text == Common.PubFun.UserPWAdmin)
            {
                PanePass.Visible = false;
                // Removes every row in Data without a filter. The grid is cleared only if some row
                // was removed, and the password box is reset only after a correct entry.
                string SQLStr = "delete from Data";
                if (Common.PubFun.ExecuteAccessSQL(SQLStr) > 0)
                {
                    dgwDataSource.Rows.Clear();
                }
                TxtPassPW.Text = "";
            }
            else
            {
                MessageBox.Show("密码错误!");
            }
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            PanePass.Visible = false;
        }
        #endregion

    }
}
