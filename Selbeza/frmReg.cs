/*
 * A registration dialog with user name and password boxes. The register button has its
 * DialogResult set to OK and is also the AcceptButton, so Enter closes the dialog with OK as well.
 * The exit button closes it with Cancel through miExit_Click. Of the many controls declared,
 * InitializeComponent creates and adds only the two text boxes and the two buttons.
 */
using SelbezaCommonLib;
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Selbeza
{
    public class frmReg : Form
    {
        private IContainer components;
        private Button button1;
        private Button button2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private TextBox txtUserId;
        private TextBox txtUserPwd;
        private TextBox txtMMBJ;
        private TextBox txtZFMM;
        private TextBox txtQTZJ;
        private TextBox txtXLKL;
        private TextBox txtIP端囗;
        private TextBox txtLocalPort;
        private TextBox txtIpAddr;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private GroupBox groupBox1;
        private ToolTip toolTip1;
        private clsSelbeza cfgSelbeza;
        private CryptoClass cc;

        public string GetUser
        {
            get;
        }

        public frmReg()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.txtUserPwd = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.txtUserId.Location = new System.Drawing.Point(12, 12);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(200, 21);
            this.txtUserPwd.Location = new System.Drawing.Point(12, 41);
            this.txtUserPwd.Name = "txtUserPwd";
            this.txtUserPwd.PasswordChar = '*';
            this.txtUserPwd.Size = new System.Drawing.Size(200, 21);
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(12, 70);
            this.button1.Name = "button1";
            this.button1.Text = "注册";
            this.button2.Location = new System.Drawing.Point(112, 70);
            this.button2.Name = "button2";
            this.button2.Text = "退出";
            this.button2.Click += new System.EventHandler(this.miExit_Click);
            this.AcceptButton = this.button1;
            this.ClientSize = new System.Drawing.Size(224, 105);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.txtUserPwd);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "frmReg";
            this.Text = "注册帐号";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it, and ShowDialog then returns
            // Cancel.
            this.DialogResult = DialogResult.Cancel;
        }
    }
   
} 
