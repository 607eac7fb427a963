/*
 * A dialog for editing a user name and password. The setters only store values, which
 * frmEditUser_Load later copies into the text boxes, so callers must set them before the form is
 * shown. The getters read the text boxes, so they return what the user typed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selbeza
{
	public class frmEditUser : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private Button button1;
        private Button button2;
        private Label label1;
        private Label label2;
        private TextBox txtUserId;
        private TextBox txtPWD;
		clsSelbeza cfgSelbeza;
		private string p_Username;
		private string p_UserPwd;

		public frmEditUser()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.txtUserId = new System.Windows.Forms.TextBox();
			this.txtPWD = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.txtUserId.Location = new System.Drawing.Point(12, 12);
			this.txtUserId.Name = "txtUserId";
			this.txtUserId.Size = new System.Drawing.Size(200, 21);
			this.txtPWD.Location = new System.Drawing.Point(12, 41);
			this.txtPWD.Name = "txtPWD";
			this.txtPWD.PasswordChar = '*';
			this.txtPWD.Size = new System.Drawing.Size(200, 21);
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(12, 70);
			this.button1.Name = "button1";
			this.button1.Text = "确定";
			this.button2.Location = new System.Drawing.Point(112, 70);
			this.button2.Name = "button2";
			this.button2.Text = "取消";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.AcceptButton = this.button1;
			this.ClientSize = new System.Drawing.Size(224, 105);
			this.Controls.Add(this.txtUserId);
			this.Controls.Add(this.txtPWD);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.Name = "frmEditUser";
			this.Text = "修改帐号";
			this.Load += new System.EventHandler(this.frmEditUser_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void frmEditUser_Load(object sender, System.EventArgs e)
		{
			txtUserId.Text = p_Username;
			txtPWD.Text = p_UserPwd;
		}

		public string Username {
			get {
				return txtUserId.Text;
			}
			set {
				p_Username = value;
			}
		}

		public string UserPwd {
			get {
				return txtPWD.Text;
			}
			set {
				p_UserPwd = value;
			}
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// button1 closes the dialog with OK through its DialogResult property, and this
			// handler closes it with Cancel in the same way.
			DialogResult = DialogResult.Cancel;
		}
	}
}
