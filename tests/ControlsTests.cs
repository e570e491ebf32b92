/*
 * Tests WinForms controls and the file and message utilities without the fixture server. Controls
 * sit on a Form that is shown, so they get window handles and real painting and layout. The
 * file-based tests first write their input to a temporary or base-directory file, then read it
 * back through the class under test. The message test registers a receiver on the static
 * UtilSendMessage registry and later replaces it with null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using SYSCommon.Library;
using UserMessageView.SelfControl;
using UtilFile.INI;
using UtilSendMessage.Enum;
using UtilSendMessage.SendMessage;
using Xunit;

namespace Tests
{
    public class ControlsTests
    {
        [Fact]
        public void ShowContentGrowsToItsTextAndShowsThePlaceholderWhenEmpty()
        {
            using (Form form = new Form())
            {
                ShowContent content = new ShowContent { Width = 200, BackColor = Color.White };
                form.Controls.Add(content);
                // Showing the form creates the handle. Each Refresh repaints synchronously, so
                // Height is read after the control has sized itself to its text.
                form.Show();
                content.Text = "一行";
                content.Refresh();
                int oneLine = content.Height;
                content.Text = new string('长', 60);
                content.Refresh();
                // Sixty wide characters in a 200-pixel width must wrap to more than three lines'
                // worth of height.
                Assert.True(content.Height > oneLine * 3, oneLine + " -> " + content.Height);

                content.Text = "";
                content.Refresh();
                Assert.Equal(oneLine, content.Height);
                using (Bitmap bitmap = new Bitmap(content.Width, content.Height))
                {
                    content.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                    // 占位文字为浅灰色，应横跨约8个字宽，而非只剩第一个字
                    int greyRight = Enumerable.Range(0, bitmap.Width).Where(x => Enumerable.Range(0, bitmap.Height)
                        .Any(y => bitmap.GetPixel(x, y).R < 250 && bitmap.GetPixel(x, y).R > 150)).DefaultIfEmpty(0).Max();
                    Assert.True(greyRight > 90, "placeholder ends at " + greyRight);
                }

                // 画完后，画图者的Graphics还能接着画
                using (Bitmap bitmap = new Bitmap(content.Width, content.Height))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    // OnPaint is protected, so it is invoked by reflection with a Graphics the
                    // test owns. The FillRectangle afterwards would throw if OnPaint had disposed
                    // that Graphics.
                    typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(content, new object[] { new PaintEventArgs(graphics, content.ClientRectangle) });
                    graphics.FillRectangle(Brushes.Black, 0, 0, 1, 1);
                }
            }
        }

        [Fact]
        public void PagerCountsPagesAndRaisesItsEventsOnlyWhenEnabled()
        {
            using (Form form = new Form())
            {
                MyDataGridViewPage pager = new MyDataGridViewPage { Dock = DockStyle.Fill, NumPerPage = 40 };
                form.Controls.Add(pager);
                form.Show();
                pager.TotalCount = 0;
                // Pages are rounded up, with a floor of one. With 40 rows per page, 0 rows give 1
                // page, 80 rows give 2 and 81 rows give 3.
                Assert.Equal(1, pager.PageCount);
                pager.TotalCount = 80;
                Assert.Equal(2, pager.PageCount);
                pager.TotalCount = 81;
                Assert.Equal(3, pager.PageCount);

                List<string> raised = new List<string>();
                pager.FirstPage_Clicks += (s, e) => raised.Add("First");
                pager.LastPage_Clicks += (s, e) => raised.Add("Last");
                pager.NextPage_Clicks += (s, e) => raised.Add("Next");
                pager.EndPage_Clicks += (s, e) => raised.Add("End");
                pager.Go_Clicks += (s, e) => raised.Add("Go:" + ((MyDataGridViewPage)s).SearchPage);
                // The Go handler reads this text box back as SearchPage, hence the expected Go:2.
                pager.Controls.Find("txtPage", true)[0].Text = "2";
                string[] names = { "btnFirstPage", "btnLastPage", "btnNextPage", "btnEndPage", "btnGo" };
                Action clickAll = () => { foreach (string name in names) ((Button)pager.Controls.Find(name, true)[0]).PerformClick(); };
                clickAll();
                Assert.Equal(new[] { "First", "Last", "Next", "End", "Go:2" }, raised);
                pager.DisableBtn();
                clickAll();
                // After DisableBtn the five clicks raise nothing; after EnableBtn they raise five
                // more.
                Assert.Equal(5, raised.Count);
                pager.EnableBtn();
                clickAll();
                Assert.Equal(10, raised.Count);
            }
        }

        [Fact]
        public void IniFileReadsKeysInFileOrderAndReadsBackWhatItWrote()
        {
            string path = Path.GetTempFileName();
            // The input has a comment line, blank lines, spaces around one equals sign, and
            // sections both before and after the one being read.
            File.WriteAllText(path, "[Other]\nBillID=x\n\n[LogoutBillQuery]\n; 注释\nBillID=1,仓单号\nBreedName = 2\n\n[Tail]\nA=1\n");
            IniFile ini = new IniFile(path);
            // Keys come back in file order and trimmed, with the comment line skipped; the value
            // keeps its comma and the text after it.
            Assert.Equal(new[] { "BillID", "BreedName" }, ini.GetAllKeyValue("LogoutBillQuery").Keys);
            Assert.Equal("1,仓单号", ini.GetAllKeyValue("LogoutBillQuery")["BillID"]);

            // Overwrites a key in place, appends a new key to an existing section and creates a
            // new section. The reread then checks key order and that the Tail section survived.
            ini.WriteValue("LogoutBillQuery", "BreedName", "0");
            ini.WriteValue("LogoutBillQuery", "Unit", "3");
            ini.WriteValue("New", "K", "v");
            IniFile reread = new IniFile(path);
            Dictionary<string, string> section = reread.GetAllKeyValue("LogoutBillQuery");
            Assert.Equal(new[] { "BillID", "BreedName", "Unit" }, section.Keys);
            Assert.Equal(new[] { "1,仓单号", "0", "3" }, section.Values);
            Assert.Equal("1", reread.GetAllKeyValue("Tail")["A"]);
            Assert.Equal("v", reread.GetAllKeyValue("New")["K"]);
            // A missing file yields an empty dictionary rather than an exception.
            Assert.Empty(new IniFile(path + ".none").GetAllKeyValue("LogoutBillQuery"));
            File.Delete(path);
        }

        [Fact]
        public void ControlsConfigReadsTheLayoutThatFormStyleConfigApplies()
        {
            // GetControlInfo takes a path relative to the base directory; the GUID file name keeps
            // separate runs apart.
            string relative = "ControlsTests/" + Guid.NewGuid() + ".xml";
            string full = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            File.WriteAllText(full, "<Controls><Form Name=\"BillForm\"><Control Name=\"pnlTop\" Height=\"60\" />" +
                "<Control Name=\"UnRegisterBill\" X=\"5\" Y=\"2\" Width=\"111\" Height=\"40\" /></Form><Form Name=\"LogoutBillQuery\" /></Controls>");
            Dictionary<string, Dictionary<string, Rectangle>> info = ControlsConfig.GetControlInfo(relative);
            // Attributes that are left out default to 0, so a control with only a Height becomes
            // (0, 0, 0, 60). A form with no controls still gets an entry, but it is empty.
            Assert.Equal(new Rectangle(0, 0, 0, 60), info["BillForm"]["pnlTop"]);
            Assert.Empty(info["LogoutBillQuery"]);

            Panel panel = new Panel();
            Button tab = new Button { Name = "UnRegisterBill" }, other = new Button { Name = "Other", Bounds = new Rectangle(1, 1, 9, 9) };
            panel.Controls.AddRange(new Control[] { tab, other });
            // The factors scale X and Width by 2 and Y and Height by 1, so the configured (5, 2,
            // 111, 40) becomes (10, 2, 222, 40). Controls absent from the layout keep their
            // bounds.
            FormStyleConfig.SetSubControlSize(panel, info["BillForm"], 2, 1);
            Assert.Equal(new Rectangle(10, 2, 222, 40), tab.Bounds);
            Assert.Equal(new Rectangle(1, 1, 9, 9), other.Bounds);
            Assert.Equal(12, FormStyleConfig.CalculateY(tab, 20));
            File.Delete(full);
        }

        [Fact]
        public void MessageReachesOnlyTheReceiverRegisteredForItsForm()
        {
            List<MessageInfoVO> received = new List<MessageInfoVO>();
            UtilSendMessage.SendMessage.UtilSendMessage.RegisterReceiver(EFormName.CommonMessageForm, received.Add);
            MessageInfoVO message = new MessageInfoVO { SendFormName = EFormName.BillForm, FormName = EFormName.CommonMessageForm, MessageType = 1030, MessageFormat = EMessageFormat.String, MessageContent = "true" };
            UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(message);
            UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO { FormName = EFormName.BillForm });
            // Single proves the message addressed to BillForm was not delivered here, and Same
            // proves the receiver got the very instance that was sent.
            Assert.Same(message, received.Single());

            // Registering null replaces the receiver; a later send is expected neither to deliver
            // anything nor to throw.
            UtilSendMessage.SendMessage.UtilSendMessage.RegisterReceiver(EFormName.CommonMessageForm, null);
            UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(message);
            Assert.Single(received);
        }
    }
}
