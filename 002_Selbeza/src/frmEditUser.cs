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

		/// <summary>
		/// The getter returns what is in the text box, not the value last assigned; the setter only
		/// stores p_Username.
		/// </summary>
		public string Username {
			get {
				return txtUserId.Text;
			}
			set {
				p_Username = value;
			}
		}

		/// <summary>
		/// Same asymmetry as Username: reads the text box, writes p_UserPwd.
		/// </summary>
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
			// Cancel closes a modal dialog without accepting the entries.
			DialogResult = DialogResult.Cancel;
		}
	}
}
