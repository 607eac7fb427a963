using SelbezaCommonLib;
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Selbeza
{
    /// <summary>
    /// Modal dialog. Callers read the outcome from DialogResult and GetUser.
    /// </summary>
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

        /// <summary>
        /// Get-only auto-property, so it can be assigned only in a constructor. Otherwise it stays
        /// null.
        /// </summary>
        public string GetUser
        {
            get;
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            // Exit leaves the dialog with Cancel. On a modal form this also closes it.
            this.DialogResult = DialogResult.Cancel;
        }
    }
   
} 
