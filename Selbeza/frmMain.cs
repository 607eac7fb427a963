/*
 * Main window logic. It loads offers from SQLite into both lstSelbezaData and the list view lv,
 * and opens the program's other windows from menu and toolbar handlers. Loading queries the
 * database, while a search only refilters rows already held in lstSelbezaData, so a search never
 * finds rows that were not loaded. Most dialogs go through ShowModal, which blocks and then
 * disposes them; frmRnkCtrl and frmAsc are shown without blocking.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Selbeza
{
	public partial class frmMain
	{
		/// <summary>
		/// Offers whose DAYS exceed this are hidden by ApplyFilter; 0 means no limit.
		/// </summary>
		private int maxDay;

		/// <summary>
		/// Holds the hidden WebBrowser from the latest NavigateWithEncoding call, so that the next
		/// call can dispose it.
		/// </summary>
		private WebBrowser browser;

		/// <summary>
		/// Order matters here. Controls must exist before a load fills lv and statusLabel1, and the
		/// list and the open connection must exist before the first load.
		/// </summary>
		public frmMain()
		{
			InitializeComponent();
			selbeza = new clsSelbeza();
			lstSelbezaData = new List<SelbezaData>();
			sWhereStr = "";
			offerConn = new SQLiteConnection("Data Source=" + DBManage.UsersDBPath);
			offerConn.Open();
			ActionLocalLoadOffer(sWhereStr);
		}

		/// <summary>
		/// isSpec true: whereStr is a WHERE condition ("" for all offers), followed by
		/// sWhereStrOrder. isSpec false: whereStr is a keyword of the title.
		/// </summary>
		public void ActionLocalLoadOffer(string whereStr, bool isSpec, string showTitle, bool isClear)
		{
			// With isClear false, new rows are appended to those already held, so loading the same
			// query twice lists each offer twice.
			if (isClear)
			{
				lstSelbezaData.Clear();
				lv.Items.Clear();
			}
			SQLiteCommand cmd = new SQLiteCommand(offerConn);
			cmd.CommandText = "SELECT OFFERID, OTYPE, OTITLE, OCLASS, RETIME, LASTTIME, ISREPOST, FTIME, DAYS FROM offers";
			if (isSpec)
			{
				if (whereStr != "")
				{
					cmd.CommandText += " WHERE " + whereStr;
				}
				cmd.CommandText += " " + sWhereStrOrder;
			}
			else
			{
				cmd.CommandText += " WHERE OTITLE LIKE @title";
				// The keyword is bound as a parameter inside %…%. An empty keyword therefore
				// matches every non-NULL title.
				cmd.Parameters.AddWithValue("@title", "%" + whereStr + "%");
			}
			// Columns are read by position, so the SELECT list above and these indexes must change
			// together.
			using (SQLiteDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					SelbezaData data = new SelbezaData
					{
						OFFERID = Convert.ToString(reader[0]),
						OTYPE = Convert.ToInt32(reader[1]),
						OTITLE = Convert.ToString(reader[2]),
						OCLASS = Convert.ToString(reader[3]),
						RETIME = Convert.ToString(reader[4]),
						LASTTIME = Convert.ToString(reader[5]),
						ISREPOST = Convert.ToInt32(reader[6]),
						FTIME = Convert.ToInt32(reader[7]),
						DAYS = Convert.ToInt32(reader[8])
					};
					lstSelbezaData.Add(data);
					AddOfferItem(data);
				}
			}
			// The count covers every row held, including rows kept from earlier calls when isClear
			// is false. For example, three rows give 共 3 条信息.
			statusLabel1.Text = showTitle != "" ? showTitle : "共 " + lstSelbezaData.Count + " 条信息";
		}

		private void AddOfferItem(SelbezaData data)
		{
			// Column order is id, title, class, LASTTIME, DAYS. Column 0 is the item text, and the
			// searches and tests read these positions.
			ListViewItem item = lv.Items.Add(data.OFFERID);
			item.SubItems.Add(data.OTITLE);
			item.SubItems.Add(data.OCLASS);
			item.SubItems.Add(data.LASTTIME);
			item.SubItems.Add(data.DAYS.ToString());
		}

		private void ApplyFilter(string text)
		{
			lv.Items.Clear();
			foreach (SelbezaData data in lstSelbezaData)
			{
				// Contains is ordinal and case-sensitive, and an empty text matches every title.
				// With maxDay 5, an offer with DAYS 5 stays while one with DAYS 10 is hidden. The
				// status label is not updated here.
				if (data.OTITLE.Contains(text) && (maxDay == 0 || data.DAYS <= maxDay))
				{
					AddOfferItem(data);
				}
			}
		}

		/// <summary>
		/// Only stores the limit; lv changes on the next ApplyFilter call.
		/// </summary>
		private void SetMaxDay(int days)
		{
			maxDay = days;
		}

		private void NavigateWithEncoding(string url, string encoding)
		{
			if (browser != null)
			{
				browser.Dispose();
			}
			WebBrowser page = new WebBrowser();
			page.Visible = false;
			page.NewWindow += Browser_NewWindow;
			// Document is only available once a page has loaded, so the encoding is set here. This
			// handler runs again for each later page or frame.
			page.DocumentCompleted += delegate
			{
				page.Document.Encoding = encoding;
				page.Document.Window.Error += Document_Error;
			};
			Controls.Add(page);
			browser = page;
			page.Navigate(url);
		}

		private void RestoreWindow()
		{
			Show();
			WindowState = FormWindowState.Normal;
			Activate();
		}

		private DialogResult ShowModal(Form frm)
		{
			// The using block disposes the dialog once ShowDialog returns, because a form shown
			// modally is not disposed when it closes.
			using (frm)
			{
				return frm.ShowDialog(this);
			}
		}

		private void HTime_Click(object sender, EventArgs e)
		{
			ShowModal(new frmHTime());
		}

		private void SysSet_Click(object sender, EventArgs e)
		{
			ShowModal(new frmSysSet());
		}

		private void Update_Click(object sender, EventArgs e)
		{
			ShowModal(new frmUpdate2011());
		}

		private void ShowTimeGuid()
		{
			frmTimeGuid frm = new frmTimeGuid();
			ShowModal(frm);
			// isRefresh is read after ShowModal has disposed the dialog, and only a true value
			// reloads the list.
			if (frm.isRefresh)
			{
				ActionLocalLoadOffer(sWhereStr);
			}
		}

		private void ShowRnkCtrl()
		{
			// frmRnkCtrl has its own tray icon, so it is not modal.
			new frmRnkCtrl().Show();
		}

		private void AutoLogin_Click(object sender, EventArgs e)
		{
			ShowModal(new frmAutoLogin());
		}

		private void EditUser_Click(object sender, EventArgs e)
		{
			using (frmEditUser frm = new frmEditUser())
			{
				// Only an OK result copies the edited name and password back; any other result
				// keeps the old values.
				frm.Username = sUserName;
				frm.UserPwd = sUserPwd;
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					sUserName = frm.Username;
					sUserPwd = frm.UserPwd;
				}
			}
		}

		private void Reg_Click(object sender, EventArgs e)
		{
			ShowModal(new frmReg());
		}

		private void tsBtnChangeUser_Click(object sender, EventArgs e)
		{
			// Closing frmAsc only hides it, so the shared window is shown, not modal.
			(frmAsc.Instance ?? new frmAsc()).Show();
		}

		private void tsBtnSearch_Click(object sender, EventArgs e)
		{
			ApplyFilter(tsTxtSearch.Text);
		}
	}
}
