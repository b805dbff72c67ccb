using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using ConfigurationStruct;
using MouseService;
using Xunit;

namespace Tests
{
    /// <summary>
    /// These tests use the pipe name "MouseService"; other tests on that pipe must join this
    /// collection so they don't run at the same time.
    /// </summary>
    [Collection("MouseService pipe")]
    public class InitCfgStructTests
    {
        [Fact]
        public async Task KeyAssignmentAndMacroReachTheServiceParsersUnchanged()
        {
            // As ATBkLeftKey fills key 1 and ATBkMacroMenuOK binds macro 10 to key 4 (myMacro4)
            CfgStruct cfg = new CfgStruct();
            cfg.function[11] = 7;
            cfg.data[45] = 1;
            cfg.data[47] = 0x01;
            cfg.function[(int)KeyIndex.e_Key4] = (byte)FunctionName.e_Macro;
            cfg.data[28] = MyCommand.Command.MacroReserve;
            cfg.data[29] = MyCommand.Command.MacroReserve;
            cfg.data[30] = MyCommand.Command.MacroRunWay;
            cfg.data[31] = 10;
            MacroStruct macro = new MacroStruct();
            Macro4Struct header = new Macro4Struct();
            macro.start = header.start;
            macro.num = 10;
            macro.len = header.len;
            macro.mode = header.mode;
            macro.type = header.type;
            macro.count = 3;
            byte[] record = { 0x80, 0x00, 0x04, 0x00, 0x0A, 0x08, 0x00, 0x04, 0x00, 0x0A };
            record.CopyTo(macro.data, 0);

            string[] received = new string[6];
            Task service = Task.Run(() =>
            {
                using (NamedPipeServerStream pipe = new NamedPipeServerStream("MouseService", PipeDirection.InOut))
                {
                    pipe.WaitForConnection();
                    StreamReader reader = new StreamReader(pipe);
                    for (int i = 0; i < 6; i++)
                    {
                        received[i] = reader.ReadLine();
                    }
                    StreamWriter writer = new StreamWriter(pipe) { NewLine = "\n" };
                    writer.WriteLine("");
                    writer.Flush();
                }
            });
            MacroStruct empty = new MacroStruct();
            Assert.Equal("", InitCfgStruct.SendDataToService(cfg, empty, empty, empty, empty, macro));
            await service;

            GlobalFunc.CfgDataStringToStruct(received[0]);
            Assert.Equal(cfg.function, MouseConfig.function);
            Assert.Equal(cfg.data, MouseConfig.data);
            GlobalFunc.Key4MacroDataStringToStruct(received[5]);
            Assert.Equal(10, MouseMacroData4.num);
            Assert.Equal(new byte[] { 4, 0, 0, 1, 3 }, new[] { MouseMacroData4.start, MouseMacroData4.len, MouseMacroData4.mode, MouseMacroData4.type, MouseMacroData4.count });
            Assert.Equal(macro.data, MouseMacroData4.data1);
        }

        [Fact]
        public void NoServiceListeningGivesErrorTextPromptly()
        {
            Stopwatch watch = Stopwatch.StartNew();
            string answer = InitCfgStruct.SendDataToService(new CfgStruct(), new MacroStruct(), new MacroStruct(), new MacroStruct(), new MacroStruct(), new MacroStruct());
            Assert.False(string.IsNullOrEmpty(answer));
            Assert.True(watch.ElapsedMilliseconds < 5000);
        }
    }
}
