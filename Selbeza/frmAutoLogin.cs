/*
 * Lists saved accounts from the users table of the SQLite database at DBManage.UsersDBPath so the
 * user can pick one. The connection is opened in the constructor, stays open while the form lives,
 * and is closed in frmAutoLogin_FormClosing. frmAutoLogin_Load and button1_Click both refill the
 * list with the latest login first, and activating a row ends the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SQLite;

namespace Selbeza
{
	public partial class frmAutoLogin : System.Windows.Forms.Form
	{
		private SQLiteConnection sqlCon;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader column0;
		private System.Windows.Forms.ColumnHeader column1;
		private System.Windows.Forms.ColumnHeader column2;
		private System.Windows.Forms.ColumnHeader column3;
		private System.Windows.Forms.ColumnHeader column4;
		private System.Windows.Forms.ImageList SmallIcon;
		public frmAutoLogin()
		{
			this.InitializeComponent();
			this.sqlCon = new SQLiteConnection("Data Source=" + DBManage.UsersDBPath);
			this.sqlCon.Open();
		}
		private void frmAutoLogin_Load(object sender, System.EventArgs e)
		{
			this.GetList();
		}
		private void button1_Click(object sender, System.EventArgs e)
		{
			this.GetList();
		}
		private void GetList()
		{
			this.GetList("ORDER BY lastLogin DESC;");
		}
		private void GetList(string orderStr)
		{
			// One row per saved account, in the order that orderStr gives.
			this.listView1.Items.Clear();
			// orderStr is appended directly to the SQL text, so it must be a complete trailing
			// clause, like the default "ORDER BY lastLogin DESC;".
			SQLiteCommand cmd = new SQLiteCommand("SELECT sUser, siteId, endDate, isVip, lastLogin FROM users " + orderStr, this.sqlCon);
			using (SQLiteDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					// Column 0, the user name, becomes the item text with image index 0, and
					// columns 1 to 4 follow as subitems, so the list view needs five columns in
					// this order. Convert.ToString turns a NULL column into an empty string.
					ListViewItem item = this.listView1.Items.Add(Convert.ToString(reader[0]), 0);
					for (int i = 1; i < 5; i++)
					{
						item.SubItems.Add(Convert.ToString(reader[i]));
					}
				}
			}
		}

		private void frmAutoLogin_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// After this, GetList cannot run again, because the command needs an open connection.
			this.sqlCon.Close();
		}

		private void listView1_ItemActivate(object sender, System.EventArgs e)
		{
			// Activating an account (a double click or Enter on it) chooses it.
			DialogResult = DialogResult.OK;
		}
	}
}
