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
        /// error text is returned instead. The lines the service took are kept in MouseService.ini
        /// for LoadSentData.
        /// </summary>
        public static string SendDataToService(CfgStruct cfg, MacroStruct m0, MacroStruct m1, MacroStruct m2, MacroStruct m3, MacroStruct m4)
        {
            try
            {
                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", "MouseService", PipeDirection.InOut))
                {
                    pipe.Connect(1000);
                    string[] lines = { CfgStructToString(cfg), MacroStructToString(m0), MacroStructToString(m1), MacroStructToString(m2), MacroStructToString(m3), MacroStructToString(m4) };
                    StreamWriter writer = new StreamWriter(pipe);
                    writer.NewLine = "\n";
                    foreach (string line in lines)
                    {
                        writer.WriteLine(line);
                    }
                    writer.Flush();
                    string answer = new StreamReader(pipe).ReadLine();
                    if (answer == "")
                    {
                        for (int i = 0; i < lines.Length; i++)
                        {
                            IniFile.INI.WriteServiceIni("Configure6", "Line" + (i + 1), lines[i]);
                        }
                    }
                    return answer;
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Fills cfg and m0 to m4 from the lines the service last took (MouseService.ini,
        /// [Configure6] Line1 to Line6). Returns false, leaving them as they are, when no lines are
        /// kept.
        /// </summary>
        public static bool LoadSentData(CfgStruct cfg, MacroStruct m0, MacroStruct m1, MacroStruct m2, MacroStruct m3, MacroStruct m4)
        {
            byte[][] lines = new byte[6][];
            for (int i = 0; i < lines.Length; i++)
            {
                string line = IniFile.INI.ReadServiceIni("Configure6", "Line" + (i + 1));
                if (line == "")
                {
                    return false;
                }
                string[] fields = line.TrimEnd(',').Split(',');
                lines[i] = new byte[fields.Length];
                for (int j = 0; j < fields.Length; j++)
                {
                    lines[i][j] = Convert.ToByte(fields[j], 16);
                }
            }
            cfg.start = lines[0][0];
            cfg.len = lines[0][1];
            Array.Copy(lines[0], 2, cfg.function, 0, cfg.function.Length);
            Array.Copy(lines[0], 2 + cfg.function.Length, cfg.data, 0, cfg.data.Length);
            MacroStruct[] macros = { m0, m1, m2, m3, m4 };
            for (int i = 0; i < macros.Length; i++)
            {
                byte[] b = lines[i + 1];
                macros[i].start = b[0];
                macros[i].num = b[1];
                macros[i].len = b[2];
                macros[i].mode = b[3];
                macros[i].type = b[4];
                macros[i].count = b[5];
                Array.Copy(b, 6, macros[i].data, 0, macros[i].data.Length);
            }
            return true;
        }
    }
}
