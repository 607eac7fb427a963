/*
 * Shows an online-update dialog with a status label, a progress bar and a cancel button. The
 * cancel button's handler and CloseForm both just call Close.
 */
using Microsoft.Win32;
using SelbezaCommonLib;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Selbeza
{
    public class frmUpdate2011 : Form
    {
        private bool isclose;
        private bool isServerConnected;
        private string[] UpdateList;
        private DirectoryInfo PatchDir;
        private DirectoryInfo DownDir;
        private IContainer components;
        private Label label2;
        private Button button2;
        private ProgressBar DownBarA;

        public frmUpdate2011()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.DownBarA = new System.Windows.Forms.ProgressBar();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label2.Location = new System.Drawing.Point(12, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(260, 20);
            this.label2.Text = "正在检查更新...";
            this.DownBarA.Location = new System.Drawing.Point(12, 38);
            this.DownBarA.Name = "DownBarA";
            this.DownBarA.Size = new System.Drawing.Size(260, 20);
            this.button2.Location = new System.Drawing.Point(197, 68);
            this.button2.Name = "button2";
            this.button2.Text = "取消";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.ClientSize = new System.Drawing.Size(284, 103);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DownBarA);
            this.Controls.Add(this.button2);
            this.Name = "frmUpdate2011";
            this.Text = "在线升级";
            this.ResumeLayout(false);
        }

        private void CloseForm()
        {
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
