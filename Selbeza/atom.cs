/*
 * Builds the window shells, local database helpers and message box helper of a WinForms desktop
 * program. PicText is a PictureBox that paints a caption, and a frame when checked, over its
 * picture. The three dialogs each create only a Cancel button that closes them with
 * DialogResult.Cancel. frmMain holds shared state as fields and forwards its duplicate menu,
 * toolbar and tray entries to common handlers. DBManage locates users.db next to the executable
 * and runs non-query SQL. rptRuntime.Startup creates the users and offers tables if they are
 * missing, so calling it first keeps later queries on a fresh database file from failing.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace Selbeza
{
	/// <summary>
	/// Paints in three layers, in this order: the normal PictureBox image and background, then the
	/// Text string at TextLocation, then an optional black border that marks the checked state.
	/// </summary>
	internal class PicText : PictureBox
	{
		/// <summary>
		/// Top-left corner of the caption in client coordinates; it starts at (0,0), the control's
		/// top-left corner, until assigned.
		/// </summary>
		private Point textLocation;

		/// <summary>
		/// Changes only how the control looks. The setter does not call Invalidate, so the frame
		/// appears or disappears only at the next repaint.
		/// </summary>
		private bool isChecked;

		/// <summary>
		/// Must be set before the control first paints, because Graphics.DrawString throws
		/// ArgumentNullException when given a null brush.
		/// </summary>
		private Brush foreBrush;

		public Point TextLocation
		{
			get
			{
				return textLocation;
			}
			set
			{
				textLocation = value;
			}
		}

		/// <summary>
		/// PictureBox hides its inherited Text from the designer. Redeclaring it with
		/// Browsable(true) puts it back in the property grid, and it still stores the value in
		/// base.Text.
		/// </summary>
		[Browsable(true)]
		public new string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		[Browsable(true)]
		public bool Checked
		{
			get
			{
				return isChecked;
			}
			set
			{
				isChecked = value;
			}
		}

		[Browsable(true)]
		public new Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		/// <summary>
		/// This hides Control.ForeColor with a Brush-typed property. The inherited Color value
		/// plays no part in painting here; only this brush colours the caption.
		/// </summary>
		[Browsable(true)]
		public Brush ForeColor
		{
			get
			{
				return foreBrush;
			}
			set
			{
				foreBrush = value;
			}
		}

		/// <summary>
		/// base.OnPaint runs first so that the caption and the frame are drawn on top of the image
		/// rather than under it.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			pe.Graphics.DrawString(Text, Font, foreBrush, textLocation);
			if (isChecked)
			{
				// DrawRectangle with width w covers w+1 pixels. For a 100×40 control the frame
				// therefore runs from (0,0) to (99,39), which is the last visible pixel on each
				// side.
				pe.Graphics.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
			}
		}
	}
	/// <summary>
	/// InitializeComponent creates only btnCancel. Every other control field of this form stays
	/// null, so code that uses them must create them first.
	/// </summary>
	public class frmTimeGuid : System.Windows.Forms.Form
	{
		private ToolTip toolTip;

		private clsSelbeza selbeza;

		private frmMain mainForm;

		private bool refreshed;

		private IContainer components;

		private GroupBox grpTime;

		private Label lblTime1;

		private Label lblTime2;

		private NumericUpDown numValue1;

		private NumericUpDown numValue2;

		private NumericUpDown numValue3;

		private NumericUpDown numValue4;

		private NumericUpDown numValue5;

		private NumericUpDown numValue6;

		private Label lblUnit1;

		private Label lblUnit2;

		private Label lblUnit3;

		private Label lblUnit4;

		private Label lblUnit5;

		private Label lblUnit6;

		private Label lblUnit7;

		private Button btnAction1;

		private Button btnAction2;

		private Button btnCancel;

		private GroupBox grpCode;

		private TextBox txtCode;

		private Label lblCode1;

		private Label lblCode2;

		private LinkLabel lnkHelp;

		private GroupBox grpProgress;

		private ProgressBar progress;

		private Label lblProgress1;

		private Label lblProgress2;

		private Label lblProgress3;

		public bool isRefresh
		{
			get
			{
				return refreshed;
			}
		}

		public frmTimeGuid()
		{
			InitializeComponent();
		}

		/// <summary>
		/// SuspendLayout and ResumeLayout(false) batch the property changes so that no layout pass
		/// runs after each one. The client area is 280×65, with the Cancel button at (190,20).
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.btnCancel.Location = new System.Drawing.Point(190, 20);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.ClientSize = new System.Drawing.Size(280, 65);
			this.Controls.Add(this.btnCancel);
			this.Name = "frmTimeGuid";
			this.Text = "定时向导";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTimeGuid_FormClosing);
			this.ResumeLayout(false);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// When the form was opened with ShowDialog, assigning DialogResult closes it and makes
			// ShowDialog return Cancel; FormClosing still runs before it closes.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void frmTimeGuid_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
	}
	public partial class frmMain : Form
	{
		private IContainer components;

		private MenuStrip menuMain;

		private ToolStripMenuItem mnuSystem;

		private ToolStripMenuItem mnuSysSet;

		private ToolStripMenuItem mnuAutoLogin;

		private ToolStripSeparator mnuSep1;

		private ToolStripMenuItem mnuEditUser;

		private ToolStripSeparator mnuSep2;

		private ToolStripMenuItem mnuReg;

		private ToolStripSeparator mnuSep3;

		private ToolStripMenuItem mnuTools;

		private ToolStripMenuItem mnuHTime;

		private ToolStripMenuItem mnuTimeGuid;

		private ToolStripSeparator mnuSep4;

		private ToolStripMenuItem mnuUpdate;

		private ToolStripMenuItem mnuHelp;

		private ToolStripMenuItem mnuPayment;

		private ToolStripMenuItem mnuItem12;

		private ToolStrip toolMain;

		private ToolStripDropDownButton tsDropSite;

		public ToolStripDropDownButton tsBtnChangeUser;

		private ToolStripButton tsBtnTimeGuid;

		private ToolStripSeparator tsSep1;

		private ToolStripButton tsBtnRnkCtrl;

		private ToolStripButton tsBtn3;

		private ToolStripSeparator tsSep2;

		private ToolStripButton tsBtn4;

		private ToolStripButton tsBtn5;

		private ToolStripButton tsBtn6;

		private ToolStripMenuItem mnuItem13;

		private ToolStripMenuItem mnuItem14;

		private ToolStripSeparator mnuSep5;

		private ToolStripMenuItem mnuItem15;

		private NotifyIcon notifyIcon;

		private ContextMenuStrip trayMenu;

		private ToolStripMenuItem trayMnuShow;

		private ToolStripSeparator traySep1;

		private ToolStripMenuItem trayMnuRestore;

		private ToolStripMenuItem trayMnuItem3;

		private ToolStripMenuItem trayMnuItem4;

		private ToolStripSeparator traySep2;

		private ToolStripMenuItem trayMnuItem5;

		private ToolStripSeparator traySep3;

		private ToolStripMenuItem trayMnuItem6;

		private StatusStrip statusMain;

		private ToolStripStatusLabel statusLabel1;

		private ToolStripStatusLabel statusLabel2;

		private ToolStripStatusLabel statusLabel3;

		private ToolStripButton tsBtn7;

		private GroupBox grpMain;

		private PictureBox picMain;

		private ToolStrip toolSearch;

		private ToolStripLabel tsLblSearch1;

		private ToolStripTextBox tsTxtSearch;

		private ToolStripComboBox tsCboSearch1;

		private ToolStripLabel tsLblSearch2;

		private ToolStripComboBox tsCboSearch2;

		private ToolStripButton tsBtnSearch;

		private Button btn1;

		private ToolStripMenuItem mnuItem16;

		private Button btn2;

		private Button btn3;

		private Button btn4;

		private CheckBox chkOption;

		public ListView lv;

		private ImageList imgList;

		private Label lblInfo;

		public ToolStripButton tsBtnManageUser;

		private ToolStripMenuItem mnuItem17;

		private ToolStripButton tsBtn8;

		private Button btn5;

		private Panel pnlProgress;

		private ProgressBar progressMain;

		private Label lblProgress;

		private ToolStripButton tsBtn9;

		private ContextMenuStrip lvMenu;

		private ToolStripMenuItem lvMnuHTime;

		private ToolStripMenuItem lvMnuTimeGuid;

		private ToolStripMenuItem lvMnuItem3;

		private ToolStripSeparator lvSep1;

		private ToolStripMenuItem lvMnuItem4;

		private ToolStripMenuItem lvMnuItem5;

		private ToolStripMenuItem lvMnuItem6;

		private ToolStripMenuItem lvMnuItem7;

		private ToolStripSeparator lvSep2;

		private ToolStripMenuItem lvMnuItem8;

		public ToolStripMenuItem lvMnuChangeUser;

		private ToolStripMenuItem lvMnuItem9;

		private ToolStripSeparator lvSep3;

		private ToolStripSeparator lvSep4;

		private ToolStripMenuItem lvMnuItem10;

		public ToolStripMenuItem lvMnuManageUser;

		private System.Windows.Forms.Timer tmr1;

		private ToolStripMenuItem mnuItem18;

		private System.Windows.Forms.Timer tmr2;

		private ToolStripMenuItem mnuItem19;

		private ToolStripMenuItem mnuItem20;

		private ToolStripSeparator mnuSep6;

		private ToolStripMenuItem mnuItem21;

		private System.Windows.Forms.Timer tmr3;

		private System.Windows.Forms.Timer tmr4;

		private ToolStripMenuItem mnuItem22;

		private ToolStripSeparator mnuSep7;

		private ToolStripMenuItem mnuItem23;

		private ToolStripMenuItem mnuItem24;

		private ToolStripMenuItem mnuItem25;

		private System.Windows.Forms.Timer tmr5;

		private ToolStripMenuItem mnuItem26;

		private ToolStripMenuItem mnuItem27;

		private ListView lvLog;

		private ImageList imgList2;

		private System.Windows.Forms.Timer tmr6;

		private ToolStripButton tsBtn10;

		private System.Windows.Forms.Timer tmr7;

		private System.Windows.Forms.Timer tmr8;

		private ToolStripMenuItem mnuItem28;

		private ToolStripMenuItem mnuItem29;

		private ToolStripMenuItem mnuItem30;

		private ToolStripMenuItem mnuItem31;

		private ToolStripMenuItem mnuItem32;

		private System.Windows.Forms.Timer tmr9;

		private System.Windows.Forms.Timer tmr10;

		private ToolStripMenuItem mnuItem33;

		private ToolStripMenuItem mnuItem34;

		private ToolStripMenuItem mnuItem35;

		private ToolStripDropDownButton tsDropHelp;

		private ToolStripMenuItem mnuItem36;

		private ToolStripMenuItem mnuItem37;

		private Socket socket;

		private int counter1;

		private int counter2;

		private object syncRoot1;

		private object syncRoot2;

		private Queue taskQueue;

		public Hashtable sUserList;

		public Hashtable sSiteList;

		public Hashtable sWebList;

		public static string gSiteId;

		public static string gSiteName;

		public static string ActionUser;

		public static string ActionPwd;

		public static string sUserName;

		public static string sUserPwd;

		public bool isAutoRun;

		public bool isAutoRepst;

		public bool isRhide;

		public bool isSavePwd;

		public bool isTiphide;

		public bool isAutoSetStime;

		public int IMaxThreads;

		public int PMaxThreads;

		private Hashtable siteTable;

		private char separatorChar;

		private clsSelbeza selbeza;

		private SelbezaCommonLib.CryptoClass crypto;

		public string sWhereStr;

		public string sWhereStrOrder;

		public string notifyIconText;

		private int counter3;

		private int counter4;

		private int counter5;

		private int counter6;

		private int counter7;

		private static int intInti;

		private static int intIntiF;

		public static string days_today;

		public static string userConfigIni;

		public bool isLoginSite;

		public bool isLoginSiteH;

		private bool flag1;

		private bool flag2;

		private bool flag3;

		private bool flag4;

		private bool flag5;

		private bool flag6;

		private bool flag7;

		private bool flag8;

		private bool flag9;

		private bool flag10;

		private bool flag11;

		private DateTime timeStamp1;

		private DateTime timeStamp2;

		private DateTime timeStamp3;

		public static string sRankReadTime;

		public static string alibabavip_csrf_token;

		private siteinfo[] siteInfos;

		public SQLiteConnection offerConn;

		public SQLiteConnection selbezaConn;

		public SQLiteConnection rankConn;

		public SQLiteCommand offerCmd;

		public SQLiteCommand selbezaCmd;

		public SQLiteCommand rankCmd;

		private string text0;

		private AutoResetEvent signal1;

		private AutoResetEvent signal2;

		private AutoResetEvent signal3;

		private int counter8;

		private int counter9;

		/// <summary>
		/// A single static cookie store. Any request that is given it sends and keeps the same
		/// session cookies.
		/// </summary>
		public static CookieContainer cookie;

		private readonly object syncLock;

		private string text1;

		private string text2;

		private string text3;

		private string text4;

		private string text5;

		private string text6;

		private string text7;

		private bool flag12;

		public List<SelbezaData> lstSelbezaData;

		private bool flag13;

		private clsSelbeza selbezaWorker;

		public bool isClose;

		private bool flag14;

		private SQLiteConnection userConn;

		private static int intReAuto;

		private static int intReAutoH;

		private static int intReCounts;

		private static int intReSetStime;

		private static int intRanktrm;

		private static int LoginFailed;

		private static int LoginRetry;

		private int counter10;

		private int counter11;

		private bool flag15;

		private string text8;

		private string text9;

		private int counter12;

		private object syncRoot3;

		private object syncRoot4;

		/// <summary>
		/// Binds to the ANSI export, so the URL is marshalled as a single-byte string. SetLastError
		/// lets Marshal.GetLastWin32Error report why a call returned false.
		/// </summary>
		[DllImport("wininet", EntryPoint = "DeleteUrlCacheEntryA", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		private static extern bool DeleteUrlCacheEntry(string lpszUrlName);

		[DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
		private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

		/// <summary>
		/// Writes key=val under section in the INI file at filePath, and Windows creates the file
		/// or the section if it is absent.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
		private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

		/// <summary>
		/// Always reports ready, so any check that goes through this method never blocks.
		/// </summary>
		private bool IsReady()
		{
			return true;
		}

		/// <summary>
		/// Delegates to SetMaxDay with 0 as the value.
		/// </summary>
		private void ResetMaxDay()
		{
			SetMaxDay(0);
		}

		private void OnUserSiteChanged(string user, string siteid)
		{
		}

		/// <summary>
		/// Only 0 yields the free-account label; any other value, such as 1 or -1, yields the
		/// paid-account label.
		/// </summary>
		private string GetAccountType(int isVip)
		{
			if (isVip == 0)
			{
				return "免费帐号";
			}
			return "付费帐号";
		}

		/// <summary>
		/// The overloads chain toward the four-argument version. A one-argument call becomes
		/// (whereStr, true, "", true).
		/// </summary>
		public void ActionLocalLoadOffer(string whereStr)
		{
			ActionLocalLoadOffer(whereStr, true, "");
		}

		public void ActionLocalLoadOffer(string whereStr, bool isSpec, string showTitle)
		{
			ActionLocalLoadOffer(whereStr, isSpec, showTitle, true);
		}

		private void Reserved1()
		{
		}

		private void Reserved2()
		{
		}

		/// <summary>
		/// Setting Cancel stops the browser control from opening a separate window for links or
		/// scripts that request one.
		/// </summary>
		private void Browser_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
		}

		/// <summary>
		/// Marking the error as handled keeps the browser control from showing its script-error
		/// dialog.
		/// </summary>
		private void Document_Error(object sender, HtmlElementErrorEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Every navigation through this helper uses the gb2312 encoding.
		/// </summary>
		private void Navigate(string url)
		{
			NavigateWithEncoding(url, "gb2312");
		}

		/// <summary>
		/// The menu bar, the list context menu and the toolbar route to the same handler, so each
		/// entry point behaves the same way.
		/// </summary>
		private void mnuHTime_Click(object sender, EventArgs e)
		{
			HTime_Click(sender, e);
		}

		private void lvMnuHTime_Click(object sender, EventArgs e)
		{
			HTime_Click(sender, e);
		}

		private void mnuSysSet_Click(object sender, EventArgs e)
		{
			SysSet_Click(sender, e);
		}

		/// <summary>
		/// Only makes the form visible. Restoring from the tray menu and double-clicking the tray
		/// icon go through RestoreWindow instead.
		/// </summary>
		private void trayMnuShow_Click(object sender, EventArgs e)
		{
			Show();
		}

		private void mnuUpdate_Click(object sender, EventArgs e)
		{
			Update_Click(sender, e);
		}

		private void TimeGuid_Click(object sender, EventArgs e)
		{
			ShowTimeGuid();
		}

		private void mnuTimeGuid_Click(object sender, EventArgs e)
		{
			TimeGuid_Click(sender, e);
		}

		private void lvMnuTimeGuid_Click(object sender, EventArgs e)
		{
			TimeGuid_Click(sender, e);
		}

		private void RnkCtrl_Click(object sender, EventArgs e)
		{
			ShowRnkCtrl();
		}

		private void ResetFilter()
		{
			ApplyFilter("");
		}

		private void mnuAutoLogin_Click(object sender, EventArgs e)
		{
			AutoLogin_Click(sender, e);
		}

		private void mnuEditUser_Click(object sender, EventArgs e)
		{
			EditUser_Click(sender, e);
		}

		private void trayMnuRestore_Click(object sender, EventArgs e)
		{
			RestoreWindow();
		}

		private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			RestoreWindow();
		}

		private void mnuReg_Click(object sender, EventArgs e)
		{
			Reg_Click(sender, e);
		}

		private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// The timer disables itself on its first tick, so each Enabled = true yields exactly one
		/// tick.
		/// </summary>
		private void tmr5_Tick(object sender, EventArgs e)
		{
			tmr5.Enabled = false;
		}

		private void mnuReserved1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Acts as a one-shot timer in the same way as tmr5.
		/// </summary>
		private void tmr8_Tick(object sender, EventArgs e)
		{
			tmr8.Enabled = false;
		}

		private void mnuPayment_Click(object sender, EventArgs e)
		{
			pubMod.MsgBox("您可以选择在线支付、支付宝转帐或银行汇款，付款成功后，请及时与客服联系，工作日内，款到后一分钟内即可开通帐号！");
		}

		private void mnuReserved2_Click(object sender, EventArgs e)
		{
		}

		public struct GetData
		{
			public string title;

			public string className;

			public int isRepost;
		}

		/// <summary>
		/// This is a struct, so an element of lstSelbezaData cannot be edited in place. Read it,
		/// change the copy, then assign it back to the same index.
		/// </summary>
		public struct SelbezaData
		{
			/// <summary>
			/// Each field matches an offers column created in rptRuntime.Startup, by name and by
			/// SQLite type. OFFERID is that table's primary key, so inserting a second row with the
			/// same OFFERID fails unless the SQL handles the conflict.
			/// </summary>
			public string OFFERID;

			public int OTYPE;

			public string OTITLE;

			public string OCLASS;

			public string RETIME;

			public string LASTTIME;

			public int ISREPOST;

			public int FTIME;

			public int DAYS;
		}

		/// <summary>
		/// A page range whose order is not checked here, so nothing prevents StartPg from being
		/// greater than EndPg.
		/// </summary>
		public struct SearchItem
		{
			public int StartPg;

			public int EndPg;
		}

		/// <summary>
		/// Pairs a WinForms timer with the browser control it belongs to, so one value carries
		/// both.
		/// </summary>
		public struct WebTimer
		{
			public System.Windows.Forms.Timer tmr;

			public WebBrowser webt;
		}

		/// <summary>
		/// Its fields match the users table columns except lastLogin, which exists only in the
		/// table.
		/// </summary>
		public struct siteUser
		{
			public string siteId;

			public string sUser;

			public string sPwd;

			public string endDate;

			public int isVip;

			public int proCounts;

			public int endDays;
		}

		public struct siteinfo
		{
			public string siteName;

			public string siteId;

			public bool siteFrequency;
		}
	}

	/// <summary>
	/// Has the same shell as frmTimeGuid: InitializeComponent creates only btnCancel, and the
	/// remaining controls, connection and command fields stay null.
	/// </summary>
	public class frmHTime : Form
	{
		private IContainer components;

		public TabControl tabTime;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private TabPage tabPage3;

		private TabPage tabPage4;

		private Button btn1;

		private Button btn2;

		private Button btn3;

		private Button btn4;

		private TextBox txt1;

		private Label lbl1;

		private Button btn5;

		private TextBox txt2;

		private Label lbl2;

		private ComboBox cbo1;

		private Button btnCancel;

		private Label lbl3;

		private Label lbl4;

		private Label lbl5;

		private TextBox txt3;

		private Label lbl6;

		private Label lbl7;

		private Label lbl8;

		private Label lbl9;

		private Label lbl10;

		private ComboBox cbo2;

		private Label lbl11;

		private ComboBox cbo3;

		private ContextMenuStrip lvMenu;

		private ToolStripMenuItem mnuItem1;

		private ToolStripSeparator mnuSep1;

		private ToolStripMenuItem mnuItem2;

		private ToolStripMenuItem mnuItem3;

		private ToolStripSeparator mnuSep2;

		private ToolStripMenuItem mnuItem4;

		private Label lbl12;

		private ListView lv1;

		private Label lbl13;

		private ListView lv2;

		private Label lbl14;

		private ListView lv3;

		private ImageList imgList;

		private NumericUpDown num1;

		private ProgressBar progress;

		private PictureBox pic1;

		private PictureBox pic2;

		private frmMain mainForm;

		private SQLiteConnection conn;

		private SQLiteCommand cmd;

		private clsSelbeza selbeza;

		private string currentValue;

		private bool flag;

		private ToolTip toolTip;

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		public frmHTime()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.btnCancel.Location = new System.Drawing.Point(190, 20);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.ClientSize = new System.Drawing.Size(280, 65);
			this.Controls.Add(this.btnCancel);
			this.Name = "frmHTime";
			this.Text = "定时设置";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHTime_FormClosing);
			this.ResumeLayout(false);
		}

		private void frmHTime_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
	}
	/// <summary>
	/// The constructor opens a connection to users.db, and FormClosing closes it. The connection is
	/// therefore open for the whole life of the form.
	/// </summary>
	public class frmSysSet : Form
	{
		private clsSelbeza selbeza;

		private frmMain mainForm;

		private SelbezaCommonLib.CryptoClass crypto;

		private SQLiteConnection conn;

		private IContainer components;

		private Button btn1;

		private Button btnCancel;

		private TabControl tabSettings;

		private TabPage tabPage1;

		private CheckBox chk1;

		private CheckBox chk2;

		private CheckBox chk3;

		private TabPage tabPage2;

		private NumericUpDown num1;

		private Label lbl1;

		private NumericUpDown num2;

		private Label lbl2;

		private Label lbl3;

		private Label lbl4;

		private Label lbl5;

		[DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
		private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

		[DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

		public frmSysSet()
		{
			InitializeComponent();
			// With the default System.Data.SQLite settings, opening a path that has no file
			// creates an empty database there, which has no tables until rptRuntime.Startup runs.
			conn = new SQLiteConnection("Data Source=" + DBManage.UsersDBPath);
			conn.Open();
		}

		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.btnCancel.Location = new System.Drawing.Point(190, 20);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.ClientSize = new System.Drawing.Size(280, 65);
			this.Controls.Add(this.btnCancel);
			this.Name = "frmSysSet";
			this.Text = "系统设置";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSysSet_FormClosing);
			this.ResumeLayout(false);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void frmSysSet_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Pairs with the Open in the constructor. A closed instance has a closed connection,
			// so showing this form again needs a new instance.
			conn.Close();
		}
	}

	internal static partial class DBManage
	{
		/// <summary>
		/// Assigned once in the static constructor and readonly after that, so every caller sees
		/// the same path.
		/// </summary>
		public static readonly string UsersDBPath;

		private static string dbPwd;

		static DBManage()
		{
			// BaseDirectory is the executable's folder rather than the current working directory.
			// The database file therefore stays beside the program no matter where it is launched
			// from.
			UsersDBPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.db");
		}

		/// <summary>
		/// Runs sqlStr on dbConn and returns the rows affected. With isTrans the statements run in
		/// one transaction, which a failing statement rolls back.
		/// </summary>
		public static int ExecuteNonQuerySql(string sqlStr, SQLiteConnection dbConn, bool isTrans)
		{
			// The command is disposed on both paths. When the transaction is used and
			// ExecuteNonQuery throws, the exception leaves the inner using before Commit, and
			// disposing the uncommitted transaction is what rolls it back.
			using (SQLiteCommand cmd = new SQLiteCommand(sqlStr, dbConn))
			{
				if (!isTrans)
				{
					return cmd.ExecuteNonQuery();
				}
				using (SQLiteTransaction trans = dbConn.BeginTransaction())
				{
					cmd.Transaction = trans;
					// The return value is the number of rows changed; a CREATE TABLE statement
					// returns 0.
					int rows = cmd.ExecuteNonQuery();
					trans.Commit();
					return rows;
				}
			}
		}

		/// <summary>
		/// Runs the SQL without an explicit transaction, so each statement commits on its own.
		/// </summary>
		public static int ExecuteNonQuerySql(string sqlStr, SQLiteConnection dbConn)
		{
			return ExecuteNonQuerySql(sqlStr, dbConn, false);
		}
	}

	internal static class rptRuntime
	{
		/// <summary>
		/// Creates the tables of the local database that are still missing: users holds the saved
		/// accounts (frmMain.siteUser and the last login), offers the offers (frmMain.SelbezaData).
		/// </summary>
		public static void Startup()
		{
			// Opens a separate short-lived connection, which the using block closes once both
			// tables have been checked.
			using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + DBManage.UsersDBPath))
			{
				conn.Open();
				// IF NOT EXISTS makes Startup safe to repeat. However, an existing table is left
				// as it is even when its columns differ from this definition.
				DBManage.ExecuteNonQuerySql("CREATE TABLE IF NOT EXISTS users (siteId TEXT, sUser TEXT, sPwd TEXT, endDate TEXT, isVip INTEGER, proCounts INTEGER, endDays INTEGER, lastLogin TEXT);", conn);
				// Because OFFERID is the PRIMARY KEY, inserting the same offer ID a second time
				// fails with a constraint error unless the SQL handles the conflict.
				DBManage.ExecuteNonQuerySql("CREATE TABLE IF NOT EXISTS offers (OFFERID TEXT PRIMARY KEY, OTYPE INTEGER, OTITLE TEXT, OCLASS TEXT, RETIME TEXT, LASTTIME TEXT, ISREPOST INTEGER, FTIME INTEGER, DAYS INTEGER);", conn);
			}
		}
	}

	internal static class pubMod
	{
		/// <summary>
		/// Shows a modal box with no owner or caption and blocks the caller until the user closes
		/// it.
		/// </summary>
		public static void MsgBox(string text)
		{
			MessageBox.Show(text);
		}
	}
}
