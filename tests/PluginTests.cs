/*
 * Checks that the Timebargain plugin builds its quote window for the selected network and returns
 * that same form on a later call. It also checks that the plugin puts its HTTP connections into
 * TimebargainMemoryData, where services find them. The constructor logs on because services take
 * the user from CommonMemoryData.
 */
using System.Linq;
using System.Windows.Forms;
using CommunicateHttpXML.Communicate;
using HQClient.zenvovel.View;
using SYSCommon;
using TimebargainService;
using TimebargainService.Service.TimebargainTradeService;
using Xunit;

namespace Tests
{
    [Collection("TradeServer")]
    public class PluginTests
    {
        private readonly TradeServerFixture server;

        public PluginTests(TradeServerFixture server)
        {
            this.server = server;
            ReportTests.LogOn("T01", 1001);
        }

        [Fact]
        public void GetFormOpensTheQuoteWindowOfTheNetworkOnceAndHandsOverTheConnections()
        {
            CommonMemoryData.GetInstance().SysConfigInfo.CurNetwork = 1;
            var plugin = new TimebargainHQPlugin.TimebargainHQPlugin();
            plugin.Initialize();

            Form form = plugin.GetForm(true);

            var quotes = Assert.IsType<TimebargainHQ.MainForm>(form).Controls.OfType<MainWindow>().Single();
            Assert.Equal(16920, quotes.ParameterInfo.Port);
            Assert.Equal(@"TimebargainModule\Config\", quotes.ParameterInfo.ConfigPath);
            // GetForm(false) hands back the form already built instead of making a new one.
            Assert.Same(form, plugin.GetForm(false));

            var trader = (HTTPCommunicate)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"];
            Assert.Same(plugin.HttpCommunicates["TimebargainTrader"], trader);
            Assert.Equal("http://127.0.0.1:16900/", trader.CommunicationUrl);
            // Both URLs are pointed at the fixture, so the firm query travels through the plugin's
            // own connection object.
            trader.CommunicationUrl = trader.SafeCommunicationUrl = server.Url;
            Assert.Equal(100000.5, new FirmInfoQueryService().QueryFirmInfoBySync().Balance);
            form.Dispose();
        }
    }
}
