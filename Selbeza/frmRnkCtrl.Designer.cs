using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selbeza
{
    public partial class frmRnkCtrl : Form
    {
        public string SelbezaUser;
        public string SiteNO;
        public string SUserName;
        public string SiteName;
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip menuStrip;
        private ToolStripMenuItem state;
        private ToolStripMenuItem miShow;
        private ToolStripSeparator separator1;
        private ToolStripMenuItem miExit;
        private ToolStripSeparator separator2;
        private ToolStripMenuItem miAbout;
        private TextBox ipaddr;
        private Button btnRePay;

        public frmRnkCtrl()
        {
            this.InitializeComponent(); 
        }

        private void miShow_Click(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void frmRnkCtrl_FormClosing(object sender, FormClosingEventArgs e)
        {
            notifyIcon1.Dispose();
        }

        private void miClose_Click(object sender, EventArgs e)
        {
            notifyIcon1.Visible = false;
        }
    }
}
