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
        /// <summary>
        /// Close-state flags kept per form instance.
        /// </summary>
        private bool isclose;
        private bool isServerConnected;
        private string[] UpdateList;
        private DirectoryInfo PatchDir;
        private DirectoryInfo DownDir;
        private IContainer components;
        private Label label2;
        private Button button2;
        private ProgressBar DownBarA;

        private void CloseForm()
        {
            this.Close();
        }

        /// <summary>
        /// Both close paths go through Close, so the FormClosing handlers run either way.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
