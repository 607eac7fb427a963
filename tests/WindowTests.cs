/*
 * UI tests for the main window and its dialogs, run on the test thread against the database at
 * DBManage.UsersDBPath. Each test starts from empty offers and users tables, creates a frmMain,
 * and reaches its toolbar, menu and status items by name. A modal dialog blocks the click that
 * opens it, so OpenDialog uses a WinForms timer that ticks inside the dialog's loop to act on it
 * and then verify that it closed. Tests run one at a time because they share the database,
 * Application.OpenForms and frmMain's static user fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Selbeza.Tests
{
    public class WindowTests
    {
        static WindowTests()
        {
            // A failure inside a dialog's handler ends the test instead of showing an error window.
            Application.ThreadException += (sender, e) => ExceptionDispatchInfo.Capture(e.Exception).Throw();
        }

        /// <summary>
        /// xUnit creates one instance per test, so this runs before every test. rptRuntime.Startup
        /// is called first, then both tables are emptied so rows from earlier tests cannot skew
        /// counts or order.
        /// </summary>
        public WindowTests()
        {
            rptRuntime.Startup();
            Sql("DELETE FROM offers; DELETE FROM users;");
        }

        private static void Sql(string sql, params object[] values)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + DBManage.UsersDBPath))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Fills all nine columns by position, so the values follow the table's own column order.
        /// Only id, title and days vary; the other six values are fixed.
        /// </summary>
        private static void AddOffer(string id, string title, int days)
        {
            Sql("INSERT INTO offers VALUES (@p0, 1, @p1, '服装', '', '2026-12-01', 0, 0, @p2)", id, title, days);
        }

        /// <summary>
        /// MenuStrip and StatusStrip derive from ToolStrip, so menu items and the status label are
        /// found too. Single throws unless exactly one item has the name.
        /// </summary>
        private static ToolStripItem Item(Form form, string name)
        {
            return form.Controls.OfType<ToolStrip>().SelectMany(strip => All(strip.Items)).Single(item => item.Name == name);
        }

        /// <summary>
        /// Flattens depth first, listing each item followed by its drop-down items. Only
        /// ToolStripMenuItem drop-downs are descended into.
        /// </summary>
        private static IEnumerable<ToolStripItem> All(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().SelectMany(item => new[] { item }.Concat(item is ToolStripMenuItem menu ? All(menu.DropDownItems) : Enumerable.Empty<ToolStripItem>()));
        }

        /// <summary>
        /// SubItems[0] is the item's own text, so column 0 is the first column.
        /// </summary>
        private static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }

        /// <summary>
        /// Clicks the item, and once the modal dialog of type T is shown hands it to act, which
        /// must close it: a dialog that is still open on the next tick fails the test.
        /// </summary>
        private static void OpenDialog<T>(frmMain main, string itemName, Action<T> act) where T : Form
        {
            // This is the dialog act was called on. Seeing it still visible on a later tick means
            // act did not close it.
            T acted = null;
            bool stayedOpen = false;
            // A Forms timer ticks on the UI thread, so it keeps firing inside the modal loop that
            // the click below enters.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Only a visible T counts, so a hidden instance is ignored.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Visible);
                if (dialog != null && dialog == acted)
                {
                    stayedOpen = true;
                    // The dialog is disposed so the modal call can return, and stayedOpen then
                    // fails the assertion below instead of the test hanging.
                    dialog.Dispose();
                }
                else if (dialog != null)
                {
                    acted = dialog;
                    act(dialog);
                }
            };
            timer.Start();
            try
            {
                // This returns only after the modal dialog it opens has closed.
                Item(main, itemName).PerformClick();
            }
            finally
            {
                // The timer is disposed in finally so it never ticks into a later test, even when
                // the click throws.
                timer.Dispose();
            }
            // This fails when no T ever appeared, for example when the item opened a different
            // form or none.
            Assert.NotNull(acted);
            Assert.False(stayedOpen, typeof(T).Name + " stayed open");
        }

        private static void Raise(Control control, string onEvent, EventArgs args)
        {
            // Invokes a protected On<Event> method, raising the event with args as if the control
            // had received that input.
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        private static Button Button(Form form, string name)
        {
            // Looks up a direct child of the form only. A missing name gives null, and a control
            // that is not a Button makes the cast throw.
            return (Button)form.Controls[name];
        }

        [Fact]
        public void MainWindowListsTheOffersAndSearchFiltersThemByTitle()
        {
            AddOffer("A1", "红色连衣裙", 3);
            AddOffer("A2", "蓝色衬衫", 10);
            AddOffer("A3", "红色衬衫", 5);
            using (frmMain main = new frmMain())
            {
                // The constructor has already loaded all three rows, listed here by title.
                Assert.Equal(new[] { "红色连衣裙", "蓝色衬衫", "红色衬衫" }, Column(main.lv, 1));
                Assert.Equal("共 3 条信息", Item(main, "statusLabel1").Text);

                Item(main, "tsTxtSearch").Text = "衬衫";
                Item(main, "tsBtnSearch").PerformClick();
                // Only titles containing 衬衫 remain, so A1 is dropped and A2 and A3 stay.
                Assert.Equal(new[] { "A2", "A3" }, Column(main.lv, 0));

                // An empty search text matches every title and restores all three rows.
                Item(main, "tsTxtSearch").Text = "";
                Item(main, "tsBtnSearch").PerformClick();
                Assert.Equal(3, main.lv.Items.Count);
            }
        }

        [Fact]
        public void ExecuteNonQuerySqlRollsBackAFailingTransactionOnly()
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=:memory:"))
            {
                conn.Open();
                // An in-memory database keeps this test apart from the shared file. CREATE reports
                // 0 rows, and the two INSERTs together report 2.
                Assert.Equal(0, DBManage.ExecuteNonQuerySql("CREATE TABLE t (v INTEGER);", conn));
                Assert.Equal(2, DBManage.ExecuteNonQuerySql("INSERT INTO t VALUES (1); INSERT INTO t VALUES (2);", conn, true));

                // With the flag true, the second statement's failure undoes the first INSERT, so
                // the count stays 2.
                Assert.Throws<SQLiteException>(() => DBManage.ExecuteNonQuerySql("INSERT INTO t VALUES (3); INSERT INTO missing VALUES (4);", conn, true));
                Assert.Equal(2L, new SQLiteCommand("SELECT COUNT(*) FROM t", conn).ExecuteScalar());

                // Without the flag, the first INSERT is kept when the second fails, giving 3.
                Assert.Throws<SQLiteException>(() => DBManage.ExecuteNonQuerySql("INSERT INTO t VALUES (3); INSERT INTO missing VALUES (4);", conn));
                Assert.Equal(3L, new SQLiteCommand("SELECT COUNT(*) FROM t", conn).ExecuteScalar());
            }
        }

        [Fact]
        public void AutoLoginListsTheSavedAccountsNewestLoginFirstAndActivatingOneChoosesIt()
        {
            Sql("INSERT INTO users (siteId, sUser, lastLogin) VALUES ('1', 'old', '2026-01-01 08:00'), ('1', 'new', '2026-12-01 08:00'), ('2', 'mid', '2026-06-01 08:00')");
            string[] users = null;
            DialogResult pressed = DialogResult.Abort, chosen = DialogResult.Abort;
            using (frmMain main = new frmMain())
            {
                OpenDialog<frmAutoLogin>(main, "mnuAutoLogin", dialog =>
                {
                    ListView list = (ListView)dialog.Controls["listView1"];
                    users = Column(list, 0);
                    // A mouse press alone must not choose an account, so DialogResult stays None.
                    Raise(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 30, 0));
                    pressed = dialog.DialogResult;
                    list.Items[1].Selected = true;
                    // Activating row 1 ('mid') sets DialogResult to OK. Setting DialogResult on a
                    // modal form closes it, which is what OpenDialog checks.
                    Raise(list, "OnItemActivate", EventArgs.Empty);
                    chosen = dialog.DialogResult;
                });
            }
            // The accounts are ordered by lastLogin descending: 12-01, then 06-01, then 01-01.
            Assert.Equal(new[] { "new", "mid", "old" }, users);
            Assert.Equal(DialogResult.None, pressed);
            Assert.Equal(DialogResult.OK, chosen);
        }

        [Fact]
        public void EditUserShowsTheAccountAndTheMainWindowKeepsOnlyWhatIsAccepted()
        {
            // The statics are set before the window is created, so the dialog is filled from them.
            frmMain.sUserName = "alice";
            frmMain.sUserPwd = "secret";
            string shown = null;
            using (frmMain main = new frmMain())
            {
                OpenDialog<frmEditUser>(main, "mnuEditUser", dialog =>
                {
                    shown = dialog.Controls["txtUserId"].Text + "/" + dialog.Controls["txtPWD"].Text;
                    dialog.Controls["txtUserId"].Text = "bob";
                    // Typing bob and pressing button2 must leave sUserName as alice, so that
                    // button does not return OK.
                    Button(dialog, "button2").PerformClick();
                });
                Assert.Equal("alice/secret", shown);
                Assert.Equal("alice", frmMain.sUserName);

                OpenDialog<frmEditUser>(main, "mnuEditUser", dialog =>
                {
                    dialog.Controls["txtUserId"].Text = "bob";
                    dialog.Controls["txtPWD"].Text = "pw2";
                    // button1 accepts the dialog, so both the edited name and password reach
                    // frmMain.
                    Button(dialog, "button1").PerformClick();
                });
                Assert.Equal("bob", frmMain.sUserName);
                Assert.Equal("pw2", frmMain.sUserPwd);
            }
        }

        [Fact]
        public void ChangeUserWindowHidesWhenTheUserClosesItAndLetsTheApplicationExit()
        {
            using (frmMain main = new frmMain())
            {
                Item(main, "tsBtnChangeUser").PerformClick();
                frmAsc shown = frmAsc.Instance;
                Assert.True(shown.Visible);
                // Closing only hides the window. The same Instance is shown again by the next
                // click.
                shown.Close();
                Assert.False(shown.Visible);
                Item(main, "tsBtnChangeUser").PerformClick();
                Assert.Same(shown, frmAsc.Instance);
                Assert.True(shown.Visible);

                FormClosingEventArgs exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                Raise(shown, "OnFormClosing", exit);
                // When the application itself is exiting, closing is not cancelled, so frmAsc does
                // not hold the process open.
                Assert.False(exit.Cancel);
            }
        }

        [Fact]
        public void SysSetClosesItsConnectionAsItCloses()
        {
            SQLiteConnection conn = null;
            bool wasOpen = false;
            using (frmMain main = new frmMain())
            {
                OpenDialog<frmSysSet>(main, "mnuSysSet", dialog =>
                {
                    // Reads the dialog's private connection while the dialog is still showing, to
                    // compare its state before and after cancel.
                    conn = (SQLiteConnection)typeof(frmSysSet).GetField("conn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                    wasOpen = conn.State == ConnectionState.Open;
                    Button(dialog, "btnCancel").PerformClick();
                });
            }
            Assert.True(wasOpen);
            Assert.Equal(ConnectionState.Closed, conn.State);
        }

        [Fact]
        public void DialogsCloseOnTheirCancelButtonAndTheRankWindowOpensBesideTheMainWindow()
        {
            using (frmMain main = new frmMain())
            {
                OpenDialog<frmTimeGuid>(main, "mnuTimeGuid", dialog => Button(dialog, "btnCancel").PerformClick());
                OpenDialog<frmHTime>(main, "mnuHTime", dialog => Button(dialog, "btnCancel").PerformClick());
                OpenDialog<frmReg>(main, "mnuReg", dialog => Button(dialog, "button2").PerformClick());
                OpenDialog<frmUpdate2011>(main, "mnuUpdate", dialog => Button(dialog, "button2").PerformClick());

                // The rank window opens without blocking, so the test continues while it is shown.
                Item(main, "tsBtnRnkCtrl").PerformClick();
                frmRnkCtrl rank = Application.OpenForms.OfType<frmRnkCtrl>().Single();
                Assert.True(rank.Visible);
                rank.Hide();
                ((ContextMenuStrip)typeof(frmRnkCtrl).GetField("menuStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rank)).Items["miShow"].PerformClick();
                Assert.True(rank.Visible);
                rank.Close();
            }
            // Every form except frmAsc must be gone. frmAsc may still be open from another test,
            // since closing it only hides it.
            Assert.DoesNotContain(Application.OpenForms.OfType<Form>(), form => !(form is frmAsc));
        }

        [Fact]
        public void PicTextPaintsItsTextAndAFrameWhileChecked()
        {
            using (PicText pic = new PicText { Size = new Size(60, 30), BackColor = Color.White, Text = "W", ForeColor = Brushes.Black, TextLocation = new Point(30, 5) })
            using (Bitmap bitmap = new Bitmap(60, 30))
            {
                pic.DrawToBitmap(bitmap, new Rectangle(0, 0, 60, 30));
                // A dark pixel somewhere in the 20×20 area right of and below TextLocation (30, 5)
                // shows that the black text was drawn.
                Assert.Contains(Enumerable.Range(30, 20), x => Enumerable.Range(5, 20).Any(y => bitmap.GetPixel(x, y).R < 128));
                // Unchecked, the top row from x 0 to 29 stays light, meaning no frame is drawn.
                Assert.True(Enumerable.Range(0, 30).All(x => bitmap.GetPixel(x, 0).R > 128));

                pic.Checked = true;
                pic.DrawToBitmap(bitmap, new Rectangle(0, 0, 60, 30));
                // Checked, that same top row is all dark, so a frame now runs along the top edge.
                Assert.True(Enumerable.Range(0, 30).All(x => bitmap.GetPixel(x, 0).R < 128));
            }
        }
    }
}
