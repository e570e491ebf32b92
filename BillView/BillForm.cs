/*
 * Builds a bill form with a top strip of buttons that switches a fill panel between seven query
 * views, and polls the system time on a timer. The constructor runs FormLoad first, which sets
 * colours and fonts, lays out the buttons from an XML config, loads the resource file, sets the
 * button captions, creates each view once and fills the shared system-name table. Only then does
 * it start the timer. A click recolours the strip, shows the chosen view in pnlBill and runs its
 * query. Each tick sends the query result back through the captured SynchronizationContext and
 * forwards a status message and a date-time string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using SYSCommon.Enum;
using SYSCommon.Library;
using BillService;
using BillView.MyControl;
using BillView.Library;
using BillService.Service;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using OwnDrawControl.Zenvovel.Control.MyButton;
using UtilSendMessage.SendMessage;
using UtilSendMessage.Enum;
using UtilCommon;

namespace BillView
{
    public partial class BillForm : Form
    {
        #region 定义字段
        /// <summary>
        /// Each view is created once in InitBillForm with this form as its owner and reused on
        /// later clicks. It is added to pnlBill only when its button is first pressed.
        /// </summary>
        private UnRegisterBillQuery unRegisterBillQuery;
        private RegisterBillQuery registerBillQuery;
        private SplitBillQuery splitBillQuery;
        private OutBillQuery outBillQuery;
        private AlreadOutBillQuery alreadOutBillQuery;
        private DeliveryAddressManageQuery deliveryAddressManageQuery;
        private LogoutBillQuery logoutBillQuery;
        /// <summary>
        /// UI context captured in the constructor; SysTimeQueryCallback sends timer replies through
        /// it, so it is set before the timer starts.
        /// </summary>
        internal SynchronizationContext synchronizationContest;
        private SysTimeQueryService sysTimeQueryService = new SysTimeQueryService();

        public string InitSort = " Desc";
        /// <summary>
        /// Maps a section name, then a control name, to a rectangle read from BillView.xml in
        /// SetLocation; the same dictionary instance is handed to FormStyleConfig.controlStyleDic.
        /// </summary>
        public Dictionary<string, Dictionary<string, Rectangle>> ControlsRectangle = new Dictionary<string, Dictionary<string, Rectangle>>();
        #endregion

        #region 构造函数
        public BillForm()
        {
            InitializeComponent();
            // Read after InitializeComponent: creating the first WinForms control installs a
            // WindowsFormsSynchronizationContext on the UI thread, so Current is that context
            // here.
            this.synchronizationContest = SynchronizationContext.Current;
            FormLoad();
            // Started last, after the views exist and the context is captured; a Windows Forms
            // timer raises Tick on the UI thread every Interval while the message loop runs.
            this.SysTimeQuery.Start();
        }
        #endregion

        #region 自定义方法

        /// <summary>
        /// 初始化界面内容
        /// </summary>
        private void FormLoad()
        {
            // The steps run in this order: fonts, then layout from the XML config, then the
            // resource file ahead of the captions InitBtnText looks up, then the views that
            // BtnBillClick later shows.
            SetColor();
            SetFont();
            SetLocation();
            InitBillResource();
            InitBtnText();
            InitBillForm();
            AddSystemName();
        }

        private void AddSystemName()
        {
            // SysNameDic is static and Add throws ArgumentException on an existing key, so
            // constructing a second BillForm in the same process throws here, after its views are
            // built.
            Config.SysNameDic.Add("301", "报价系统");
            Config.SysNameDic.Add("302", "发售系统");
            Config.SysNameDic.Add("303", "订单系统");
            Config.SysNameDic.Add("307", "直供系统");
            Config.SysNameDic.Add("310", "现货购销系统");
            Config.SysNameDic.Add("308", "应价系统");
        }

        /// <summary>
        /// 设置控件颜色
        /// </summary>
        private void SetColor()
        {
            this.BackColor = SysColors.BackColor;
            this.pnlTop.BackColor = SysColors.TabHeaderBackColor;
            this.pnlBill.BackColor = SysColors.BackColor;
        }

        /// <summary>
        /// 设置界面字体
        /// </summary>
        private void SetFont()
        {
            // A temporary Graphics from the form lets SysFont size the fonts for this display; it
            // is disposed before the fallback checks.
            Graphics g = this.CreateGraphics();
            BillFont.FourTeenFont = SysFont.GetFont(EFontSize.FourTeen, g);
            BillFont.SixTeenFont = SysFont.GetFont(EFontSize.SixTeen, g);
            BillFont.EighteenFont = SysFont.GetFont(EFontSize.Eighteen, g);
            g.Dispose();
            // A font of size 12 or less, in its own unit, is replaced by a 12-pixel 宋体 Regular: a
            // returned size of 10 is swapped, a size of 14 is kept.
            if (BillFont.SixTeenFont.Size <= 12f)
            {
                BillFont.SixTeenFont = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            }
            if (BillFont.FourTeenFont.Size <= 12f)
            {
                BillFont.FourTeenFont = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            }
            if (BillFont.EighteenFont.Size <= 12f)
            {
                BillFont.EighteenFont = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            }
            pnlTop.Font = BillFont.EighteenFont;
        }

        /// <summary>
        /// 设置控件尺寸和位置
        /// </summary>
        private void SetLocation()
        {
            //获取控件大小位置坐标
            this.ControlsRectangle = ControlsConfig.GetControlInfo("BillModule/Config/BillView.xml");
            //设置控件样式配置
            FormStyleConfig.controlStyleDic = this.ControlsRectangle;

            #region 设置容器尺寸和间隔
            // These indexers throw KeyNotFoundException if BillView.xml lacks the BillForm section
            // or its pnlTop or BillForm.Padding entry; only Height and Y are used.
            pnlTop.Height = ControlsRectangle["BillForm"]["pnlTop"].Height;
            this.Padding = new Padding(0, ControlsRectangle["BillForm"]["BillForm.Padding"].Y, 0, 0);
            #endregion

            #region 设置子控件尺寸和位置
            FormStyleConfig.SetSubControlSize(this.pnlTop, this.ControlsRectangle["BillForm"], 1, 1); //上面容器            
            #endregion

            #region 调整按钮位置
            // Chains the buttons left to right, each starting where the previous one ends, so the
            // configured widths decide the positions. For example, UnRegisterBill at X 0 and 111
            // wide puts RegisterBill at 111, and a RegisterBill 120 wide puts SplitBill at 231.
            // Each line reads the position set just before it.
            this.RegisterBill.Left = this.UnRegisterBill.Location.X + this.UnRegisterBill.Width;

            this.SplitBill.Left = this.RegisterBill.Location.X + this.RegisterBill.Width;

            this.OutBillApply.Left = this.SplitBill.Location.X + this.SplitBill.Width;

            this.AlreadOutBill.Left = this.OutBillApply.Location.X + this.OutBillApply.Width;

            this.DeliveryAddressManage.Left = this.AlreadOutBill.Location.X + this.AlreadOutBill.Width;

            this.LogoutBillQuery.Left = this.DeliveryAddressManage.Location.X + this.DeliveryAddressManage.Width;
            #endregion
        }

        /// <summary>
        /// 初始化仓单资源文件
        /// </summary>
        private static void InitBillResource()
        {
            // A failure is only logged, so the form still builds and BillResourceManager is left
            // as it was.
            try
            {
                string filePath = EnvironmentUtil.GetFullPath("BillModule/Config/Bill.ch");
                BillMemoryData.GetInstance().BillResourceManager = ResourceManager.CreateFileBasedResourceManager(filePath, "", null);

            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error("初始化资源文件出错：" + ex.Message);
            }
        }

        /// <summary>
        /// 初始化控件颜色及文字信息
        /// </summary>
        private void InitBtnText()
        {
            foreach (Control ctr in this.pnlTop.Controls)
            {
                // Uses an is-test, so subclasses of ZenvovelButton are styled too, unlike the
                // exact type check in BtnBillClick.
                if (ctr is ZenvovelButton)
                {
                    ZenvovelButton gnntbtn = (ZenvovelButton)ctr;
                    gnntbtn.BackColor = SysColors.TabHeaderBackColor;
                    gnntbtn.ForeColor = SysColors.TabHeaderForeColor;
                    gnntbtn.FlatAppearance.MouseOverBackColor = SysColors.TabHeaderMouseMoveBackColor;
                    // A button's Name is the resource key for its caption and also the case
                    // matched in BtnBillClick, so renaming a button affects both.
                    gnntbtn.Text = BillView.Library.ReaderResourceObject.GetResourceString(ctr.Name);
                }
            }
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitBillForm()
        {
            //未注册仓单
            this.unRegisterBillQuery = new UnRegisterBillQuery(this);
            // Each view is docked Fill, so the one in front covers all of pnlBill; its columns and
            // menus are set up now, before any query fills it.
            this.unRegisterBillQuery.Dock = DockStyle.Fill;
            this.unRegisterBillQuery.InitUnRegisterBillQueryColumnInfo();
            this.unRegisterBillQuery.InitUnRegisterBillContextMenuStrip();

            //注册仓单
            this.registerBillQuery = new RegisterBillQuery(this);
            this.registerBillQuery.Dock = DockStyle.Fill;
            this.registerBillQuery.InitBillColumnInfo();

            //拆单管理
            this.splitBillQuery = new SplitBillQuery(this);
            this.splitBillQuery.Dock = DockStyle.Fill;
            this.splitBillQuery.InitSplitBillColumnInfo();

            //出库管理
            this.outBillQuery = new OutBillQuery(this);
            this.outBillQuery.Dock = DockStyle.Fill;
            this.outBillQuery.InitOutBillColumnInfo();

            //已出库仓单
            this.alreadOutBillQuery = new AlreadOutBillQuery(this);
            this.alreadOutBillQuery.Dock = DockStyle.Fill;
            this.alreadOutBillQuery.InitAlreadOutBillQueryColumnInfo();
            this.alreadOutBillQuery.InitAlreadOutBillContextMenuStrip();

            //收货地址管理
            this.deliveryAddressManageQuery = new DeliveryAddressManageQuery(this);
            this.deliveryAddressManageQuery.Dock = DockStyle.Fill;
            this.deliveryAddressManageQuery.InitMainContent();

            //已注销作废仓单
            this.logoutBillQuery = new LogoutBillQuery(this);
            this.logoutBillQuery.Dock = DockStyle.Fill;
            this.logoutBillQuery.InitLogoutBillQueryColumnInfo();
            this.logoutBillQuery.InitLogoutBillContextMenuStrip();
        }
        #region 响应方法
        /// <summary>
        /// 按钮单击事件
        /// </summary>
        private void BtnBillClick(object sender, EventArgs e)
        {
            try
            {
                // Every strip button is reset before the sender is highlighted, so only the
                // clicked one shows the selected colour.
                foreach (Control ctr in this.pnlTop.Controls)
                {
                    if (ctr.GetType() == typeof(ZenvovelButton))
                    {
                        (ctr as ZenvovelButton).BackColor = SysColors.TabHeaderBackColor;
                        (ctr as ZenvovelButton).FlatAppearance.MouseOverBackColor = SysColors.TabHeaderMouseMoveBackColor;
                    }
                }
                (sender as ZenvovelButton).BackColor = SysColors.TabHeaderSelectedBackColor;
                ZenvovelButton zenvovelBtn = sender as ZenvovelButton;
                zenvovelBtn.FlatAppearance.MouseOverBackColor = SysColors.TabHeaderSelectedBackColor;
                // An unmatched Name leaves the current view in place, though the sender stays
                // highlighted.
                switch (zenvovelBtn.Name)
                {
                    case "UnRegisterBill":
                        // Each case follows one pattern: add the view on first use, bring it to
                        // front, then run its query again on every click.
                        if (!this.pnlBill.Controls.Contains(this.unRegisterBillQuery))
                        {
                            this.pnlBill.Controls.Add(this.unRegisterBillQuery);
                        }
                        this.unRegisterBillQuery.BringToFront();
                        this.unRegisterBillQuery.QueryUnRegisterBill();
                        break;
                    case "RegisterBill":
                        if (!this.pnlBill.Controls.Contains(this.registerBillQuery))
                        {
                            this.pnlBill.Controls.Add(this.registerBillQuery);
                        }
                        this.registerBillQuery.BringToFront();
                        this.registerBillQuery.RefreshTabRegisterBill();
                        break;
                    case "SplitBill":
                        if (!this.pnlBill.Controls.Contains(this.splitBillQuery))
                        {
                            this.pnlBill.Controls.Add(this.splitBillQuery);
                        }
                        this.splitBillQuery.BringToFront();
                        this.splitBillQuery.RefreshTabSplitBill();
                        break;
                    case "OutBillApply":
                        if (!this.pnlBill.Controls.Contains(this.outBillQuery))
                        {
                            this.pnlBill.Controls.Add(this.outBillQuery);
                        }
                        this.outBillQuery.BringToFront();
                        this.outBillQuery.QueryOutBillApply();
                        break;
                    case "AlreadOutBill":
                        if (!this.pnlBill.Controls.Contains(this.alreadOutBillQuery))
                        {
                            this.pnlBill.Controls.Add(this.alreadOutBillQuery);
                        }
                        this.alreadOutBillQuery.BringToFront();
                        this.alreadOutBillQuery.QueryAlreadOutBill();
                        break;
                    case "DeliveryAddressManage":
                        if (!this.pnlBill.Controls.Contains(this.deliveryAddressManageQuery))
                        {
                            this.pnlBill.Controls.Add(this.deliveryAddressManageQuery);
                        }
                        this.deliveryAddressManageQuery.BringToFront();
                        this.deliveryAddressManageQuery.QueryAddress();
                        break;
                    case "LogoutBillQuery":
                        if (!this.pnlBill.Controls.Contains(this.logoutBillQuery))
                        {
                            this.pnlBill.Controls.Add(this.logoutBillQuery);
                        }
                        this.logoutBillQuery.BringToFront();
                        this.logoutBillQuery.QueryLogoutBill();
                        break;
                }
            }
            catch (Exception ex)
            {
                // This also catches a sender that is not an ZenvovelButton, since the cast yields
                // null and the colour assignment throws before any view is switched.
                BillMemoryData.GetInstance().BillLogger.Error("仓单按钮点击出错: " + ex.Message);
            }

        }
        /// <summary>
        /// 窗体显示事件
        /// </summary>
        private void BillForm_Shown(object sender, EventArgs e)
        {
            // Simulates a click on the first button so its view is shown and queried when the form
            // first appears; the null EventArgs is never read.
            this.BtnBillClick(this.UnRegisterBill, null);
        }

        /// <summary>
        /// 显示系统日期和时间
        /// </summary>
        /// <param name="response"></param>
        private void ShowTime(SysTimeQueryResponseVO response)
        {
            string timeStr = string.Empty;
            StringBuilder timeBuild = new StringBuilder();
            // CurrentDate is split 4-2-2 into the parts before 年, 月 and 日, so it must have at
            // least eight characters; a shorter value throws before the try, and GetSysTime's
            // catch logs it with no 1031 message sent.
            timeBuild.Append(response.Result.CurrentDate.Substring(0, 4));
            timeBuild.Append("年");
            timeBuild.Append(response.Result.CurrentDate.Substring(4, 2));
            timeBuild.Append("月");
            timeBuild.Append(response.Result.CurrentDate.Substring(6, 2));
            timeBuild.Append("日");
            try
            {
                timeStr = timeBuild.ToString() + ";" + response.Result.CurrentTime;
            }
            catch
            {
                timeStr = timeBuild.ToString() + ";" + DateTime.Now.ToLongTimeString();
            }
            finally
            {
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
                {
                    SendFormName = EFormName.BillForm,
                    FormName = EFormName.CommonMessageForm,
                    MessageType = 1031,
                    MessageFormat = EMessageFormat.String,
                    MessageContent = timeStr
                });
            }
        }

        private void SysTimeQuery_Tick(object sender, EventArgs e)
        {
            // Passes SysTimeQueryCallback to the service, which hands the query result to it as an
            // object.
            WaitCallback waitCallback = new WaitCallback(this.SysTimeQueryCallback);
            sysTimeQueryService.QuerySysTimeByAsync(waitCallback);
        }

        private void SysTimeQueryCallback(object o)
        {
            SendOrPostCallback sysTimeQueryCallback = new SendOrPostCallback(this.GetSysTime);
            // Send runs GetSysTime on the captured context and blocks the caller until it returns,
            // so the message sends happen on the UI thread.
            synchronizationContest.Send(sysTimeQueryCallback, o);

        }

        internal void GetSysTime(object o)
        {
            try
            {
                SysTimeQueryResponseVO response = o as SysTimeQueryResponseVO;
                // A null result, a non-matching type (the as-cast yields null), a null Result or a
                // negative RetCode counts as failure: 1030 carries "false" and no time text is
                // sent.
                if (response == null || response.Result == null || response.Result.RetCode < 0)
                {
                    BillMemoryData.GetInstance().BillLogger.Error("查询系统时间返回结果为空");
                    UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
                    {
                        SendFormName = EFormName.BillForm,
                        FormName = EFormName.CommonMessageForm,
                        MessageType = 1030,
                        MessageFormat = EMessageFormat.String,
                        MessageContent = "false"
                    });
                    return;
                }
                // On success, the 1030 "true" status is sent before ShowTime sends the 1031 time
                // text.
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
                {
                    SendFormName = EFormName.BillForm,
                    FormName = EFormName.CommonMessageForm,
                    MessageType = 1030,
                    MessageFormat = EMessageFormat.String,
                    MessageContent = "true"
                });
                this.ShowTime(response);
            }
            catch (Exception)
            {
                // Any exception, including one from ShowTime's parsing, is logged without its text
                // and not rethrown, so later ticks still run.
                BillMemoryData.GetInstance().BillLogger.Error("获取系统时间出错");
            }

        }
        #endregion

        #endregion



    }

    class Config
    {
        public Config() { }

        public static int TabpageRefreshTime = 20 * 1000;//控制页面刷新时间

        public static int ButtonRefreshTime = 1 * 1000;//控制页面刷新按钮时间

        /// <summary>
        /// Static and process-wide; AddSystemName fills it with code-to-name pairs.
        /// </summary>
        public static Dictionary<string, string> SysNameDic = new Dictionary<string, string>();
    }
}
