using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ConfigurationStruct;
using libusbK;
using MouseService;
using ServiceControlManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// MouseService started as the service manager starts it, with the vmulti and mouse stand-ins
    /// </summary>
    public class MouseServiceFixture : IDisposable
    {
        public readonly string Reports = Path.GetTempFileName();
        public readonly MouseKeyService Service = new MouseKeyService();

        public MouseServiceFixture()
        {
            // The variable is set before Start so the service started on the next line already
            // sees the report file.
            Environment.SetEnvironmentVariable("VMULTI_REPORT_FILE", Reports);
            ServiceManager.Start(Service);
        }

        public void Dispose()
        {
            // The service is stopped before the file is deleted, so the file is removed only after
            // the service has stopped.
            ServiceManager.Stop(Service);
            File.Delete(Reports);
        }

        /// <summary>
        /// Presses and releases the button with the given bit and returns the next count reports.
        /// </summary>
        public string[] Click(byte bit, int count)
        {
            // Lines already in the file are counted so that only reports caused by this click are
            // returned.
            int seen = File.ReadAllLines(Reports).Length;
            MouseStandIn.PushButtonState(bit);
            MouseStandIn.PushButtonState(0);
            Stopwatch watch = Stopwatch.StartNew();
            string[] lines;
            while ((lines = File.ReadAllLines(Reports)).Length < seen + count && watch.ElapsedMilliseconds < 5000)
                Thread.Sleep(10);
            return lines.Skip(seen).ToArray();
        }
    }

    /// <summary>
    /// Both classes share one xUnit collection, so their tests never run in parallel against the
    /// same service and report file.
    /// </summary>
    [Collection("MouseService pipe")]
    public class MouseServiceStartTests
    {
        [Fact]
        public void FreshServiceClicksLeftOnButtonOneBeforeAnyConfiguration()
        {
            // In an AppDomain of its own, so that no other test's configuration is there
            AppDomain domain = AppDomain.CreateDomain("fresh MouseService", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // ClickButtonOne runs inside the new domain. Its reports come back through the
                // domain's data slot "reports", because the callback cannot return a value.
                domain.DoCallBack(ClickButtonOne);
                Assert.Equal(new[] { "mouse 01 00 00 00 00 00 00 00", "mouse 00 00 00 00 00 00 00 00" }, (string[])domain.GetData("reports"));
            }
            finally
            {
                // Unloading in finally discards the second service's domain even when the
                // assertion fails.
                AppDomain.Unload(domain);
            }
        }

        static void ClickButtonOne()
        {
            using (MouseServiceFixture service = new MouseServiceFixture())
            {
                AppDomain.CurrentDomain.SetData("reports", service.Click(0x01, 2));
            }
        }
    }

    /// <summary>
    /// IClassFixture gives every test in this class the same running service. Each test therefore
    /// sends a complete configuration before clicking, rather than relying on what an earlier test
    /// left behind.
    /// </summary>
    [Collection("MouseService pipe")]
    public class MouseServiceTests : IClassFixture<MouseServiceFixture>
    {
        readonly MouseServiceFixture service;

        public MouseServiceTests(MouseServiceFixture service)
        {
            this.service = service;
        }

        static MacroStruct[] NoMacros()
        {
            // SendDataToService takes five macros, so tests that use none pass five default ones.
            return Enumerable.Range(0, 5).Select(i => new MacroStruct()).ToArray();
        }

        static string Send(CfgStruct cfg, MacroStruct[] m)
        {
            // The tests treat an empty reply as accepted and any other text as an error.
            return InitCfgStruct.SendDataToService(cfg, m[0], m[1], m[2], m[3], m[4]);
        }

        [Fact]
        public void MacroPlaysCtrlCWithCtrlHeldAsOftenAsItsCycleCount()
        {
            // Macro 0 recorded as Left Ctrl down, C down, C up, Left Ctrl up, with cycle count 2,
            // assigned to key 1 (DRARINIX/MainWindow.MacroMenuOKAndPerformancePage.cs).
            CfgStruct cfg = new CfgStruct();
            cfg.function[(int)KeyIndex.e_Key1] = (byte)FunctionName.e_Macro;
            cfg.data[44] = MyCommand.Command.MacroReserve;
            cfg.data[45] = MyCommand.Command.MacroReserve;
            cfg.data[46] = MyCommand.Command.MacroRunWay;
            cfg.data[47] = 0;
            MacroStruct[] m = NoMacros();
            Macro1Struct header = new Macro1Struct();
            // The header fields are copied from a default Macro1Struct, and count 2 is what makes
            // the macro play twice.
            m[0] = new MacroStruct { start = header.start, num = 0, len = header.len, mode = header.mode, type = header.type, count = 2 };
            new byte[] { 0x80, 0x01, 0x00, 0, 0, 0x80, 0x00, 0x06, 0, 0, 0x08, 0x00, 0x06, 0, 0, 0x08, 0x01, 0x00, 0, 0 }.CopyTo(m[0].data, 0);
            Assert.Equal("", Send(cfg, m));

            string[] once = {
                "keyboard 01 00 00 00 00 00 00",
                "keyboard 01 00 06 00 00 00 00",
                "keyboard 00 00 00 00 00 00 00",
                "keyboard 00 00 00 00 00 00 00",
                "keyboard 00 00 00 00 00 00 00",
                "mouse 00 00 00 00 00 00 00 00" };
            // The expected reports are the six lines of one play repeated once for each of the two
            // cycles.
            Assert.Equal(once.Concat(once), service.Click(0x01, 13));
        }

        [Fact]
        public void ShortcutKeyIsHeldWhileTheButtonIs()
        {
            // Copy on key 2: 00, Left Ctrl, 1, C (DRARINIX/MainWindow.FunctionAndWindowsItems.cs)
            CfgStruct cfg = new CfgStruct();
            cfg.function[10] = 2;
            cfg.data[40] = 0;
            cfg.data[41] = 0x01;
            cfg.data[42] = 0x01;
            cfg.data[43] = 0x06;
            Assert.Equal("", Send(cfg, NoMacros()));

            // Bit 0x02 is the button mapped to slot 10 here. The shortcut report stays down until
            // the release clears it to all zeros.
            Assert.Equal(new[] { "keyboard 01 06 00 00 00 00 00", "keyboard 00 00 00 00 00 00 00" }, service.Click(0x02, 2));
        }

        [Fact]
        public void DoubleClickClicksLeftTwice()
        {
            // Double click on key 3 (DRARINIX/MainWindow.Key5CPIKeyAndButtonItems.cs)
            CfgStruct cfg = new CfgStruct();
            cfg.function[9] = 7;
            cfg.data[36] = 0;
            cfg.data[37] = 1;
            cfg.data[38] = 0x00;
            cfg.data[39] = 0x02;
            Assert.Equal("", Send(cfg, NoMacros()));

            string down = "mouse 01 00 00 00 00 00 00 00", up = "mouse 00 00 00 00 00 00 00 00";
            Assert.Equal(new[] { down, up, down, up }, service.Click(0x04, 4));
        }

        [Fact]
        public void MediaKeyIsSentForTheButton()
        {
            // Volume up on key 4, which is slot 7 and button bit 0x10 (DRARINIX/MainWindow.MediaAndCPIItems.cs)
            CfgStruct cfg = new CfgStruct();
            cfg.function[7] = 3;
            cfg.data[31] = 0xE9;
            Assert.Equal("", Send(cfg, NoMacros()));

            Assert.Equal(new[] { "media E9", "media 00" }, service.Click(0x10, 2));
        }

        [Fact]
        public void ConfigThatDoesNotParseIsAnsweredWithErrorAndNextIsTaken()
        {
            // A function array of 11 bytes must be refused with a non-empty reply. The call after
            // it shows the service still accepts a valid configuration.
            Assert.NotEqual("", Send(new CfgStruct { function = new byte[11] }, NoMacros()));
            Assert.Equal("", Send(new CfgStruct(), NoMacros()));
        }
    }
}
