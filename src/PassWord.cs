/*
 * Guards a password-change screen behind an unlock panel. The panel covers the client area in
 * front of the other controls, which stay hidden until the typed text equals
 * Common.PubFun.UserPWAdmin. Once unlocked, a new password can be shown or masked and written to
 * the TabUserAdm row for UserName 'User', after which Common.PubFun holds the new value for later
 * checks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;

namespace Template_Self_Print
{
    public class PassWord : Form
    {
        private System.Windows.Forms.Panel PanePass;
        private System.Windows.Forms.TextBox TxtPassPW;
        private System.Windows.Forms.Button ButIn;
        private System.Windows.Forms.Button ButModUser;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox CheUserMM;
        private System.Windows.Forms.TextBox tbPW;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        public PassWord()
        {
            InitializeComponent();
        }
        #region 密码登陆框代码

        private void TxtPassPW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter reuses the click handler, which never reads its arguments, so passing null
                // works.
                ButIn_Click(null, null);
            }
        }
        #endregion .密码登陆框代码
        #region 登陆事件

        private void ButIn_Click(object sender, EventArgs e)
        {
            if (TxtPassPW.Text == Common.PubFun.UserPWAdmin)
            {
                // Hiding the panel uncovers the change controls, since it was added to Controls
                // first and so sits in front.
                PanePass.Visible = false;
                TxtPassPW.Text = "";
            }
            else
            {
                MessageBox.Show("密码错误!");
            }
        }
        #endregion .登陆事件

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PassWord));
            this.PanePass = new System.Windows.Forms.Panel();
            this.TxtPassPW = new System.Windows.Forms.TextBox();
            this.ButIn = new System.Windows.Forms.Button();
            this.ButModUser = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.CheUserMM = new System.Windows.Forms.CheckBox();
            this.tbPW = new System.Windows.Forms.TextBox();
            this.PanePass.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanePass
            // 
            this.PanePass.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PanePass.Controls.Add(this.TxtPassPW);
            this.PanePass.Controls.Add(this.ButIn);
            this.PanePass.Location = new System.Drawing.Point(0, 0);
            this.PanePass.Name = "PanePass";
            this.PanePass.Size = new System.Drawing.Size(554, 388);
            this.PanePass.TabIndex = 213;
            // 
            // TxtPassPW
            // 
            this.TxtPassPW.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtPassPW.ForeColor = System.Drawing.Color.Maroon;
            this.TxtPassPW.Location = new System.Drawing.Point(112, 150);
            this.TxtPassPW.Name = "TxtPassPW";
            this.TxtPassPW.PasswordChar = '*';
            this.TxtPassPW.Size = new System.Drawing.Size(247, 31);
            this.TxtPassPW.TabIndex = 207;
            this.TxtPassPW.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtPassPW_KeyDown);
            // 
            // ButIn
            // 
            this.ButIn.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ButIn.Location = new System.Drawing.Point(365, 149);
            this.ButIn.Name = "ButIn";
            this.ButIn.Size = new System.Drawing.Size(85, 30);
            this.ButIn.TabIndex = 85;
            this.ButIn.Text = "进入";
            this.ButIn.UseVisualStyleBackColor = true;
            this.ButIn.Click += new System.EventHandler(this.ButIn_Click);
            // 
            // ButModUser
            // 
            this.ButModUser.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ButModUser.Location = new System.Drawing.Point(127, 75);
            this.ButModUser.Name = "ButModUser";
            this.ButModUser.Size = new System.Drawing.Size(85, 30);
            this.ButModUser.TabIndex = 217;
            this.ButModUser.Text = "修改";
            this.ButModUser.UseVisualStyleBackColor = true;
            this.ButModUser.Click += new System.EventHandler(this.ButModUser_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(33, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 19);
            this.label4.TabIndex = 216;
            this.label4.Text = "新密码:";
            // 
            // CheUserMM
            // 
            this.CheUserMM.AutoSize = true;
            this.CheUserMM.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CheUserMM.Location = new System.Drawing.Point(296, 33);
            this.CheUserMM.Name = "CheUserMM";
            this.CheUserMM.Size = new System.Drawing.Size(56, 18);
            this.CheUserMM.TabIndex = 215;
            this.CheUserMM.Text = "显示";
            this.CheUserMM.UseVisualStyleBackColor = true;
            this.CheUserMM.CheckedChanged += new System.EventHandler(this.CheUserMM_CheckedChanged);
            // 
            // tbPW
            // 
            this.tbPW.BackColor = System.Drawing.Color.PowderBlue;
            this.tbPW.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPW.Location = new System.Drawing.Point(127, 27);
            this.tbPW.Name = "tbPW";
            this.tbPW.PasswordChar = '*';
            this.tbPW.Size = new System.Drawing.Size(157, 29);
            this.tbPW.TabIndex = 214;
            // 
            // PassWord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 386);
            this.Controls.Add(this.PanePass);
            this.Controls.Add(this.ButModUser);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CheUserMM);
            this.Controls.Add(this.tbPW);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "PassWord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "密码设置";
            this.PanePass.ResumeLayout(false);
            this.PanePass.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void CheUserMM_CheckedChanged(object sender, EventArgs e)
        {
            if (CheUserMM.Checked)
            {
                // A null character turns masking off and shows the text plainly.
                tbPW.PasswordChar = '\0';
            }
            else
            {
                tbPW.PasswordChar = '*';
            }
        }
        #region 修改用户密码

        private void ButModUser_Click(object sender, EventArgs e)
        {
            if (tbPW.Text == "")
            {
                MessageBox.Show("请输入密码!");
            }
            else
            {
                // Single quotes are doubled so the value stays inside the SQL literal, e.g. a'b
                // becomes a''b.
                string strField = "UserPW='" + tbPW.Text.Replace("'", "''") + "'";

                string strSQL = "update TabUserAdm set " + strField + " where UserName='User'";
                // The cached password changes only when at least one row was updated; with zero
                // rows nothing is shown.
                if (Common.PubFun.ExecuteAccessSQL(strSQL) > 0)
                {
                    Common.PubFun.UserPWAdmin = tbPW.Text;
                    MessageBox.Show("密码修改成功！");
                }
            }
        }
        #endregion .修改用户密码
    }
}
