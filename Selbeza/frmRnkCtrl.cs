/*
 * Lays out this form's tray icon and context menu.
 */
namespace Selbeza
{
    public partial class frmRnkCtrl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.state = new System.Windows.Forms.ToolStripMenuItem();
            this.miShow = new System.Windows.Forms.ToolStripMenuItem();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            this.state.Name = "state";
            this.state.Text = "运行状态";
            this.miShow.Name = "miShow";
            this.miShow.Text = "显示";
            this.miShow.Click += new System.EventHandler(this.miShow_Click);
            this.miExit.Name = "miExit";
            this.miExit.Text = "退出";
            this.miExit.Click += new System.EventHandler(this.miClose_Click);
            this.miAbout.Name = "miAbout";
            this.miAbout.Text = "关于";
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.state, this.miShow, this.separator1, this.miExit, this.separator2, this.miAbout });
            this.menuStrip.Name = "menuStrip";
            this.notifyIcon1.ContextMenuStrip = this.menuStrip;
            this.notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon1.Text = "排名监控";
            this.notifyIcon1.Visible = true;
            this.ClientSize = new System.Drawing.Size(284, 161);
            this.Name = "frmRnkCtrl";
            this.Text = "排名监控";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRnkCtrl_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
