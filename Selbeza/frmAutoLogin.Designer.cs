namespace Selbeza
{
	public partial class frmAutoLogin
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.button1 = new System.Windows.Forms.Button();
			this.listView1 = new System.Windows.Forms.ListView();
			this.column0 = new System.Windows.Forms.ColumnHeader();
			this.column1 = new System.Windows.Forms.ColumnHeader();
			this.column2 = new System.Windows.Forms.ColumnHeader();
			this.column3 = new System.Windows.Forms.ColumnHeader();
			this.column4 = new System.Windows.Forms.ColumnHeader();
			this.SmallIcon = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			this.button1.Location = new System.Drawing.Point(12, 12);
			this.button1.Name = "button1";
			this.button1.Text = "刷新";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.column0.Text = "用户名";
			this.column1.Text = "站点";
			this.column2.Text = "到期日";
			this.column3.Text = "帐号类型";
			this.column4.Text = "最后登录";
			this.column4.Width = 140;
			this.SmallIcon.Images.Add(System.Drawing.SystemIcons.Application);
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.column0, this.column1, this.column2, this.column3, this.column4 });
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(12, 41);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(440, 220);
			this.listView1.SmallImageList = this.SmallIcon;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ItemActivate += new System.EventHandler(this.listView1_ItemActivate);
			this.ClientSize = new System.Drawing.Size(464, 273);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.listView1);
			this.Name = "frmAutoLogin";
			this.Text = "自动登录";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAutoLogin_FormClosing);
			this.Load += new System.EventHandler(this.frmAutoLogin_Load);
			this.ResumeLayout(false);
		}
	}
}
