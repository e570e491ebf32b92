/*
 * Drives the real BillForm window on a dedicated Windows Forms thread against the fixture server.
 * It checks what the window's tabs, grids, pager, filter, context menu and timer show or send.
 * uiThread starts that thread once per process; each BillWindow opens a new form on it, waits
 * until it is shown and marshals every read or click through Form.Invoke. Because grids fill
 * asynchronously, reads go through Until, which polls for about 10 seconds, and message boxes are
 * caught by Reminder. Tests that change the connection, the layout file or the message receiver
 * put them back in finally blocks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BillService;
using BillView;
using CommunicateHttpXML.Communicate;
using UtilLog.Enum;
using UtilSendMessage.Enum;
using UtilSendMessage.SendMessage;
using Xunit;

namespace Tests
{
    /// <summary>
    /// In the TradeServer collection these windows share the fixture server and BillMemoryData with
    /// BillTests and never run alongside them.
    /// </summary>
    [Collection("TradeServer")]
    public class BillViewTests
    {
        private readonly TradeServerFixture server;

        /// <summary>
        /// Runs before each test: logs on and resets BillCommunicate, which the timer test swaps
        /// out.
        /// </summary>
        public BillViewTests(TradeServerFixture server)
        {
            this.server = server;
            ReportTests.LogOn("T01", 1001);
            BillMemoryData.GetInstance().BillCommunicate = server.NewCommunicate(ELogIdentify.Bill);
        }

        /// <summary>
        /// The one UI thread the windows of these tests run on, as Program.Main runs one.
        /// </summary>
        private static readonly Lazy<Control> uiThread = new Lazy<Control>(() =>
        {
            // The runner's AppDomain base directory lacks the trailing separator a program's has (Mono), and
            // LogoutBillQuery appends its ini path to it directly.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            // Trimming before appending leaves exactly one trailing slash whether or not one was
            // already there.
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
            Control marshal = null;
            // ready is set only once the marshal control exists, so the Lazy value is never handed
            // out as null.
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                marshal = new Control();
                // CreateControl makes the handle on this thread, which Invoke on this control
                // needs to marshal calls here.
                marshal.CreateControl();
                // Mono's WindowsFormsSynchronizationContext posts to one static control, made on the first thread
                // of the process that used Windows Forms; here it must be this thread, as in the program.
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, marshal);
                ready.Set();
                // Application.Run with no form keeps the message loop alive for every window the
                // tests open, across all tests.
                Application.Run();
            });
            // Windows Forms needs an STA thread, and a background thread lets the process end
            // while this loop is still running.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // The first caller of uiThread.Value blocks here until the control is ready.
            ready.WaitOne();
            return marshal;
        });

        /// <summary>
        /// A bill window, shown on the UI thread.
        /// </summary>
        private sealed class BillWindow : IDisposable
        {
            public readonly BillForm Form;

            /// <summary>
            /// The form is created and shown inside Invoke on the UI thread, then the test thread
            /// waits outside it for Shown, up to 30 seconds, so checks start only after the form is
            /// on screen.
            /// </summary>
            public BillWindow()
            {
                ManualResetEvent shown = new ManualResetEvent(false);
                Form = (BillForm)uiThread.Value.Invoke((Func<BillForm>)(() =>
                {
                    // BillForm Adds its system names to a static dictionary: a second window in one process needs it empty.
                    ((IDictionary)typeof(BillForm).Assembly.GetType("BillView.Config").GetField("SysNameDic").GetValue(null)).Clear();
                    BillForm form = new BillForm();
                    form.Shown += (s, e) => shown.Set();
                    form.Show();
                    return form;
                }));
                Assert.True(shown.WaitOne(30000));
            }

            public T Ui<T>(Func<T> func)
            {
                // Form.Invoke runs func on the form's thread and returns its boxed result; called
                // from that thread itself it runs inline, which the actions passed to Reminder
                // rely on.
                return (T)Form.Invoke(func);
            }

            public Control Find(Control parent, string name)
            {
                // Searches recursively and takes the first match; a missing name makes the [0]
                // throw IndexOutOfRangeException.
                return Ui(() => parent.Controls.Find(name, true)[0]);
            }

            /// <summary>The view in front in pnlBill.</summary>
            public Control Front
            {
                // Controls[0] is taken as the front view; tab clicks are checked by this control's
                // Name.
                get { return Ui(() => Form.Controls.Find("pnlBill", true)[0].Controls[0]); }
            }

            public DataGridView Grid
            {
                get { return (DataGridView)Find(Front, "dgvDefine"); }
            }

            public void Click(Control parent, string name)
            {
                Control button = Find(parent, name);
                // PerformClick runs on the UI thread; the returned 0 only satisfies Ui's Func<T>.
                Ui(() => { ((Button)button).PerformClick(); return 0; });
            }

            public void ClickTab(string name)
            {
                Click(Find(Form, "pnlTop"), name);
            }

            /// <summary>The first column of the front view's rows, once done says they are there.</summary>
            public string[] Rows(Func<string[], bool> done)
            {
                // Each poll copies the first cell of every row into strings on the UI thread, so
                // done sees a snapshot; Convert.ToString turns null cells into empty strings.
                return Until(() => Ui(() => Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToArray()), done);
            }

            /// <summary>Runs an action that shows a reminder box, closes the box and gives its text.</summary>
            public string Reminder(Action action)
            {
                // BeginInvoke queues the action instead of waiting on it: if the action blocks
                // while its box is open, an Invoke would block the test thread too, so the box is
                // found by polling Application.OpenForms for the title 提示.
                Form.BeginInvoke(action);
                Form box = Until(() => Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "提示")), f => f != null);
                Assert.NotNull(box);
                // The text is the single Label inside the box's first control; closing the box
                // before returning keeps the next Reminder from finding this one.
                return Ui(() => { string text = box.Controls[0].Controls.OfType<Label>().Single().Text; box.Close(); return text; });
            }

            public void Dispose()
            {
                // Close runs on the UI thread so the next BillWindow opens with this one gone.
                Form.Invoke((Action)Form.Close);
            }
        }

        /// <summary>
        /// Reads once, then rereads every 50 ms up to 200 times, about 10 seconds, while done is
        /// false; it returns the last value even if done never held, so the caller's assertion
        /// shows what was actually seen.
        /// </summary>
        private static T Until<T>(Func<T> read, Func<T, bool> done)
        {
            T value = read();
            for (int i = 0; i < 200 && !done(value); i++)
            {
                Thread.Sleep(50);
                value = read();
            }
            return value;
        }

        private static string[] Bills(int from, int to)
        {
            // Yields from..to as strings in descending order: Bills(30041, 30045) gives 30045,
            // 30044, 30043, 30042, 30041.
            return Enumerable.Range(from, to - from + 1).Reverse().Select(id => id.ToString()).ToArray();
        }

        [Fact]
        public void WindowOpensOnTheUnregisteredTabWithItsRows()
        {
            using (BillWindow window = new BillWindow())
            {
                Assert.Equal("UnRegisterBillQuery", window.Front.Name);
                // The first view lists all three unregistered bills, 32001 first.
                Assert.Equal(new[] { "32001", "32002", "32003" }, window.Rows(rows => rows.Length == 3));
                Assert.Equal("未注册仓单", window.Find(window.Form, "UnRegisterBill").Text);
            }
        }

        [Theory]
        [InlineData("RegisterBill", "RegisterBillQuery", "33001,33002,33003,33004")]
        [InlineData("SplitBill", "SplitBillQuery", "34001,34002")]
        [InlineData("OutBillApply", "OutBillQuery", "35001,35002,35003")]
        [InlineData("AlreadOutBill", "AlreadOutBillQuery", "36001,36002")]
        [InlineData("DeliveryAddressManage", "DeliveryAddressManageQuery", "601,602")]
        public void EachTabShowsItsRows(string tab, string view, string firstRows)
        {
            using (BillWindow window = new BillWindow())
            {
                window.ClickTab(tab);
                string[] expected = firstRows.Split(',');
                Assert.Equal(view, window.Front.Name);
                // Only the first expected.Length rows are compared, after waiting until at least
                // that many are present.
                Assert.Equal(expected, window.Rows(rows => rows.Length >= expected.Length).Take(expected.Length));
            }
        }

        [Fact]
        public void CancelledTabPagesAndWarnsOnABadPage()
        {
            using (BillWindow window = new BillWindow())
            {
                window.ClickTab("LogoutBillQuery");
                Control pager = window.Find(window.Front, "dgvLogoutBill");
                // 45 cancelled bills in pages of 40 give a full page of 40 rows and a last page of
                // 5; each predicate waits for one of the two.
                Func<string[], bool> page1 = rows => rows.Length == 40, page2 = rows => rows.Length == 5;
                Assert.Equal(Bills(30001, 30040), window.Rows(page1));
                window.Click(pager, "btnNextPage");
                Assert.Equal(Bills(30041, 30045), window.Rows(page2));
                // On the 5-row last page, next page only raises the reminder and leaves the page
                // as it is.
                Assert.Equal("已经是最后一页", window.Reminder(() => window.Click(pager, "btnNextPage")));
                // btnLastPage brings back a 40-row page and btnEndPage the 5-row page; here the
                // row counts are what tells the pages apart.
                window.Click(pager, "btnLastPage");
                Assert.Equal(40, window.Rows(page1).Length);
                window.Click(pager, "btnEndPage");
                Assert.Equal(5, window.Rows(page2).Length);
                window.Click(pager, "btnFirstPage");
                Assert.Equal(40, window.Rows(page1).Length);

                Control searchPage = window.Find(pager, "txtPage");
                // Text is set on the UI thread: x is not a number and 3 is past the two pages, so
                // btnGo only warns until 2 is entered.
                window.Ui(() => searchPage.Text = "x");
                Assert.Equal("确保输入为数字", window.Reminder(() => window.Click(pager, "btnGo")));
                window.Ui(() => searchPage.Text = "3");
                Assert.Equal("页码不能大于总页数", window.Reminder(() => window.Click(pager, "btnGo")));
                window.Ui(() => searchPage.Text = "2");
                window.Click(pager, "btnGo");
                Assert.Equal(5, window.Rows(page2).Length);
            }
        }

        [Fact]
        public void CancelledTabSortsOnAHeaderClickAndFiltersByBillIDUntilReset()
        {
            using (BillWindow window = new BillWindow())
            {
                window.ClickTab("LogoutBillQuery");
                Assert.Equal(40, window.Rows(rows => rows.Length == 40).Length);
                DataGridView grid = window.Grid;
                // The header click is raised through the protected OnColumnHeaderMouseClick as a
                // left click on column index 3 and row -1, the header row, whose sort glyph is
                // then read from CommodityQty.
                MethodInfo headerClick = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                Action clickQuantity = () => headerClick.Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(3, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                // 按数量(CQ)降序取第一页：数量最小的五张不在本页
                window.Ui(() => { clickQuantity(); return 0; });
                // Rows waits until 30036 is gone; the next single read must also lack the other
                // four of the five smallest quantities.
                Assert.DoesNotContain("30036", window.Rows(rows => !rows.Contains("30036")));
                Assert.Empty(new[] { "30043", "30029", "30022", "30015" }.Intersect(window.Rows(rows => true)));
                Assert.Equal(SortOrder.Descending, window.Ui(() => grid.Columns["CommodityQty"].HeaderCell.SortGlyphDirection));
                // A second click on the same header sorts ascending: 30007 leaves the page and
                // 30036 comes back.
                window.Ui(() => { clickQuantity(); return 0; });
                Assert.DoesNotContain("30007", window.Rows(rows => !rows.Contains("30007")));
                Assert.Contains("30036", window.Rows(rows => true));
                Assert.Equal(SortOrder.Ascending, window.Ui(() => grid.Columns["CommodityQty"].HeaderCell.SortGlyphDirection));

                Control filter = window.Find(window.Front, "pnlFilter");
                window.Ui(() => window.Find(filter, "txtBillID").Text = "30036");
                window.Click(filter, "btnQuery");
                Assert.Equal(new[] { "30036" }, window.Rows(rows => rows.Length == 1));
                // A second query right after the first is refused with a too-frequent reminder,
                // while reset brings back the 40-row page.
                Assert.Equal("刷新过于频繁,请稍候重试", window.Reminder(() => window.Click(filter, "btnQuery")));
                window.Click(filter, "btnReset");
                Assert.Equal(40, window.Rows(rows => rows.Length == 40).Length);
            }
        }

        [Fact]
        public void CancelledTabMenuHidesAndShowsColumnsAndSavesTheLayout()
        {
            // The ini under the base directory is the layout file this test rewrites, so its text
            // is saved here and written back in finally.
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BillModule/Config/BillItems/LogoutBillQuery.ini");
            string saved = File.ReadAllText(ini);
            try
            {
                using (BillWindow window = new BillWindow())
                {
                    window.ClickTab("LogoutBillQuery");
                    DataGridView grid = window.Grid;
                    // Item 0 of the grid's context menu is the show-items menu, with 8 entries
                    // here, and item 1 saves the layout.
                    ToolStripMenuItem showItems = window.Ui(() => (ToolStripMenuItem)grid.ContextMenuStrip.Items[0]);
                    Assert.Equal("显示项", showItems.Text);
                    Assert.Equal(8, showItems.DropDownItems.Count);
                    Assert.False(window.Ui(() => grid.Columns["BillStyleValue"].Visible));
                    ToolStripItem breed = showItems.DropDownItems["BreedName"];
                    // Clicking BreedName's entry hides the column and unchecks the entry; the
                    // click at the end shows the column again.
                    window.Ui(() => { breed.PerformClick(); return 0; });
                    Assert.False(window.Ui(() => grid.Columns["BreedName"].Visible));
                    Assert.False(((ToolStripMenuItem)breed).Checked);
                    window.Ui(() => { grid.ContextMenuStrip.Items[1].PerformClick(); return 0; });
                    // After saving, the ini holds a line for each of the two columns, checked by
                    // its leading fields.
                    Assert.Contains("BreedName=String,1,BN,", File.ReadAllText(ini));
                    Assert.Contains("BillStyleValue=Int32,2,BT,", File.ReadAllText(ini));
                    window.Ui(() => { breed.PerformClick(); return 0; });
                    Assert.True(window.Ui(() => grid.Columns["BreedName"].Visible));
                }
            }
            finally
            {
                File.WriteAllText(ini, saved);
            }
        }

        [Fact]
        public void TimerSendsTheConnectionAndTheServerTimeOrDisconnected()
        {
            List<MessageInfoVO> received = new List<MessageInfoVO>();
            // The receiver collects every message sent to CommonMessageForm; the lock guards the
            // list between whatever thread delivers and the test thread that copies it through
            // messages.
            UtilSendMessage.SendMessage.UtilSendMessage.RegisterReceiver(EFormName.CommonMessageForm, m => { lock (received) received.Add(m); });
            Func<MessageInfoVO[]> messages = () => { lock (received) return received.ToArray(); };
            try
            {
                using (BillWindow window = new BillWindow())
                {
                    // 停下窗体自己的5秒定时器，只数本测试触发的查询
                    System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)typeof(BillForm).GetField("SysTimeQuery", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window.Form);
                    window.Ui(() => { timer.Stop(); return 0; });
                    // The tick handler is called directly through reflection on the UI thread, as
                    // the timer would call it.
                    MethodInfo tick = typeof(BillForm).GetMethod("SysTimeQuery_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                    window.Ui(() => tick.Invoke(window.Form, new object[] { null, EventArgs.Empty }));
                    // Waits until a 1031 message has arrived; the first two must be 1030 then
                    // 1031, all sent from BillForm.
                    MessageInfoVO[] sent = Until(messages, m => m.Any(x => x.MessageType == 1031));
                    Assert.Equal(new[] { 1030, 1031 }, sent.Take(2).Select(m => m.MessageType));
                    // The 1030 message carries the text true and the 1031 message the server time
                    // as yyyy年MM月dd日;HH:mm:ss.
                    Assert.Equal("true", sent[0].MessageContent);
                    Assert.Matches(@"^\d{4}年\d\d月\d\d日;\d\d:\d\d:\d\d$", (string)sent[1].MessageContent);
                    Assert.All(sent, m => Assert.Equal(EFormName.BillForm, m.SendFormName));

                    // No server is started on this port, so the next tick cannot connect.
                    string stopped = "http://127.0.0.1:" + TradeServerFixture.FreePort() + "/";
                    BillMemoryData.GetInstance().BillCommunicate = new HTTPCommunicate(stopped, stopped, ELogIdentify.Bill);
                    lock (received) received.Clear();
                    window.Ui(() => tick.Invoke(window.Form, new object[] { null, EventArgs.Empty }));
                    // With the server unreachable, 1030 carries false and no 1031 follows.
                    sent = Until(messages, m => m.Length > 0);
                    Assert.Equal(1030, sent[0].MessageType);
                    Assert.Equal("false", sent[0].MessageContent);
                    Assert.DoesNotContain(messages(), m => m.MessageType == 1031);
                }
            }
            finally
            {
                // Removing the receiver and restoring the fixture connection in finally keeps
                // later tests from getting this receiver or the unreachable URL.
                UtilSendMessage.SendMessage.UtilSendMessage.RegisterReceiver(EFormName.CommonMessageForm, null);
                BillMemoryData.GetInstance().BillCommunicate = server.NewCommunicate(ELogIdentify.Bill);
            }
        }
    }
}
