/*
 * A form that keeps one reachable instance. The constructor stores itself in the static instance
 * field, Instance returns it, and the Closed handler sets it back to null. Because a close by the
 * user is cancelled, the same form object survives and can be shown again through Instance.
 */
using System.ComponentModel;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace Selbeza
{
    public class frmAsc : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ImageList SmallIcon;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPWD;

        public string gSiteName;
        public string gSiteId;
        public string sUserName;
        private System.Threading.AutoResetEvent are;
        clsSelbeza cfgSelbeza;

        public static frmAsc Instance
        {
            get { return instance; }
        }
        private static frmAsc instance = null;

        private int Width0;

        public frmAsc()
        {
            InitializeComponent();
            // A later construction overwrites this reference with the newer form.
            instance = this;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "frmAsc";
            this.Text = "切换帐号";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAsc_Closing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAsc_Closed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// FormClosing runs before FormClosed, and cancelling here stops FormClosed from firing.
        /// </summary>
        private void frmAsc_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A close by the user only hides the form, so it stays alive and Instance keeps
            // pointing at it; when the application or Windows shuts down, the form closes.
            if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void frmAsc_Closed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Reached only after a close that was not cancelled, so a form that was only hidden
            // keeps its Instance entry.
            instance = null;
        }
    }
}
