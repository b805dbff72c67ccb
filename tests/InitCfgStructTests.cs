/*
 * Sends a config and five macros through InitCfgStruct.SendDataToService to a pipe server the test
 * runs, then parses what arrived with the service's GlobalFunc parsers or reloads it with
 * InitCfgStruct.LoadSentData. A send writes six lines, the config first and then the macros in
 * argument order, and returns the server's one-line answer. Each test starts Serve before sending
 * and awaits it after, so received is complete before it is parsed.
 */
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
            // Key 4 is bound to a macro; data 28 to 31 carry two MacroReserve bytes, MacroRunWay
            // and the macro number 10 that macro.num also holds.
            cfg.function[(int)KeyIndex.e_Key4] = (byte)FunctionName.e_Macro;
            cfg.data[28] = MyCommand.Command.MacroReserve;
            cfg.data[29] = MyCommand.Command.MacroReserve;
            cfg.data[30] = MyCommand.Command.MacroRunWay;
            cfg.data[31] = 10;
            MacroStruct macro = new MacroStruct();
            // Start, len, mode and type come from a fresh Macro4Struct, so the parsed 4, 0, 0 and
            // 1 checked below are that struct's defaults.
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
            Task service = Serve("", received);
            MacroStruct empty = new MacroStruct();
            // The macro is the sixth argument, so it arrives as received[5].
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

        /// <summary>
        /// Stands in for MouseService on the pipe for one client: reads its six lines into
        /// received and answers with answer.
        /// </summary>
        static Task Serve(string answer, string[] received)
        {
            return Task.Run(() =>
            {
                using (NamedPipeServerStream pipe = new NamedPipeServerStream("MouseService", PipeDirection.InOut))
                {
                    pipe.WaitForConnection();
                    StreamReader reader = new StreamReader(pipe);
                    // The answer is written only after all six lines are read, so the client must
                    // send every line before it waits for the reply.
                    for (int i = 0; i < 6; i++)
                    {
                        received[i] = reader.ReadLine();
                    }
                    StreamWriter writer = new StreamWriter(pipe) { NewLine = "\n" };
                    writer.WriteLine(answer);
                    // Without Flush the buffered answer may never reach the client before the pipe
                    // is disposed.
                    writer.Flush();
                }
            });
        }

        [Fact]
        public async Task WhatTheServiceTookIsLoadedAtTheNextStartAndWhatItRefusedIsNot()
        {
            // Shortcut on key 2 and macro 3 with count 2 in myMacro1, as the program sends them
            CfgStruct cfg = new CfgStruct();
            cfg.function[10] = 2;
            cfg.data[41] = 0x01;
            cfg.data[43] = 0x06;
            MacroStruct[] m = { new MacroStruct(), new MacroStruct { start = 4, num = 3, type = 1, count = 2 }, new MacroStruct(), new MacroStruct(), new MacroStruct() };
            m[1].data[0] = 0x80;
            // Setting the first and the last byte checks that the macro buffer survives up to
            // index 255.
            m[1].data[255] = 0x0A;
            Task service = Serve("", new string[6]);
            Assert.Equal("", InitCfgStruct.SendDataToService(cfg, m[0], m[1], m[2], m[3], m[4]));
            await service;
            // The second send is answered "bad", and SendDataToService hands that text back;
            // LoadSentData must still give the first send's data.
            service = Serve("bad", new string[6]);
            Assert.Equal("bad", InitCfgStruct.SendDataToService(new CfgStruct(), new MacroStruct(), new MacroStruct(), new MacroStruct(), new MacroStruct(), new MacroStruct()));
            await service;

            // MainWindow's start loads into its fresh structs
            CfgStruct loaded = new CfgStruct();
            MacroStruct[] l = { new MacroStruct(), new MacroStruct(), new MacroStruct(), new MacroStruct(), new MacroStruct() };
            Assert.True(InitCfgStruct.LoadSentData(loaded, l[0], l[1], l[2], l[3], l[4]));
            Assert.Equal(new[] { cfg.start, cfg.len }, new[] { loaded.start, loaded.len });
            Assert.Equal(cfg.function, loaded.function);
            Assert.Equal(cfg.data, loaded.data);
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(new[] { m[i].start, m[i].len, m[i].mode, m[i].type, m[i].count }, new[] { l[i].start, l[i].len, l[i].mode, l[i].type, l[i].count });
                Assert.Equal(m[i].num, l[i].num);
                Assert.Equal(m[i].data, l[i].data);
            }
        }

        [Fact]
        public void NoServiceListeningGivesErrorTextPromptly()
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Inside the collection no Serve is listening on "MouseService", so the send has no
            // server and must return error text within five seconds.
            string answer = InitCfgStruct.SendDataToService(new CfgStruct(), new MacroStruct(), new MacroStruct(), new MacroStruct(), new MacroStruct(), new MacroStruct());
            Assert.False(string.IsNullOrEmpty(answer));
            Assert.True(watch.ElapsedMilliseconds < 5000);
        }
    }
}
