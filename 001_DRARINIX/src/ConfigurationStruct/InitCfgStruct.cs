using System;
using System.IO;
using System.IO.Pipes;
using System.Text;

namespace ConfigurationStruct
{
    /// <summary>
    /// Turns the configuration and the macros into the strings MouseService parses
    /// (GlobalFunc.CfgDataStringToStruct and KeyNMacroDataStringToStruct) and sends them to it
    /// </summary>
    public static class InitCfgStruct
    {
        /// <summary>
        /// start, len, 12 function bytes, 48 data bytes, each as hex followed by a comma
        /// </summary>
        private static string CfgStructToString(CfgStruct cfg)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(cfg.start.ToString("X2") + ",");
            sb.Append(cfg.len.ToString("X2") + ",");
            foreach (byte b in cfg.function)
            {
                sb.Append(b.ToString("X2") + ",");
            }
            foreach (byte b in cfg.data)
            {
                sb.Append(b.ToString("X2") + ",");
            }
            return sb.ToString();
        }

        /// <summary>
        /// start, num, len, mode, type, count, 256 data bytes, each as hex followed by a comma
        /// </summary>
        public static string MacroStructToString(MacroStruct m)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(m.start.ToString("X2") + ",");
            sb.Append(m.num.ToString("X2") + ",");
            sb.Append(m.len.ToString("X2") + ",");
            sb.Append(m.mode.ToString("X2") + ",");
            sb.Append(m.type.ToString("X2") + ",");
            sb.Append(m.count.ToString("X2") + ",");
            foreach (byte b in m.data)
            {
                sb.Append(b.ToString("X2") + ",");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Sends the configuration and the five macros to MouseService over the pipe
        /// "MouseService", one line each, and returns the service's answer line: empty when it
        /// took them, else its error text. When the service can't be reached within a second the
        /// error text is returned instead.
        /// </summary>
        public static string SendDataToService(CfgStruct cfg, MacroStruct m0, MacroStruct m1, MacroStruct m2, MacroStruct m3, MacroStruct m4)
        {
            try
            {
                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", "MouseService", PipeDirection.InOut))
                {
                    pipe.Connect(1000);
                    StreamWriter writer = new StreamWriter(pipe);
                    writer.NewLine = "\n";
                    writer.WriteLine(CfgStructToString(cfg));
                    writer.WriteLine(MacroStructToString(m0));
                    writer.WriteLine(MacroStructToString(m1));
                    writer.WriteLine(MacroStructToString(m2));
                    writer.WriteLine(MacroStructToString(m3));
                    writer.WriteLine(MacroStructToString(m4));
                    writer.Flush();
                    return new StreamReader(pipe).ReadLine();
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
