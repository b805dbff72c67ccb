using System;
using System.IO;
using System.IO.Pipes;
using System.ServiceProcess;
using System.Threading;
using libusbK;

namespace MouseService
{
    /// <summary>
    /// 鼠标服务：接收上位机发来的按键配置和宏，监视鼠标按键，经vmulti虚拟HID设备执行按键功能
    /// </summary>
    public class MouseKeyService : ServiceBase
    {
        /// <summary>
        /// vmulti虚拟HID设备句柄
        /// </summary>
        private IntPtr vmulti;

        /// <summary>
        /// 接收上位机InitCfgStruct.SendDataToService的命名管道
        /// </summary>
        private NamedPipeServerStream pipe;

        /// <summary>
        /// The open mouse, or null while it is not found
        /// </summary>
        private UsbK usb;

        /// <summary>
        /// Set by OnStop: the button reader stops looking for the mouse
        /// </summary>
        private readonly ManualResetEvent stopped = new ManualResetEvent(false);

        public MouseKeyService()
        {
            // 上位机按此名称查找并启动服务
            ServiceName = "MouseService";
        }

        static void Main()
        {
            ServiceBase.Run(new MouseKeyService());
        }

        protected override void OnStart(string[] args)
        {
            // Opened before either thread starts, because every button handler sends its reports
            // through this handle.
            vmulti = GlobalFunc.vmulti_open();
            // Asynchronous, so that closing the pipe in OnStop ends a waiting WaitForConnection
            pipe = new NamedPipeServerStream("MouseService", PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            // Background, so that a thread still blocked on the pipe does not keep the process
            // alive.
            new Thread(ReceiveConfig) { IsBackground = true }.Start();
            new Thread(ReadMouseKey).Start();
        }

        protected override void OnStop()
        {
            // 关闭管道和设备，两个线程随之结束
            pipe.Dispose();
            // This uses the same lock as the device search in ReadMouseKey. Either the search sees
            // stopped and opens nothing, or OnStop sees the opened mouse and frees it, which fails
            // the blocked ReadPipe. Without the lock, a mouse found just after Set would be read
            // on and never freed.
            lock (stopped)
            {
                stopped.Set();
                usb?.Free();
            }
            GlobalFunc.vmulti_close(vmulti);
        }

        /// <summary>
        /// Each client writes six lines: the configuration string, then the macro strings of
        /// buttons 1 to 5. The answer is an empty line, or the error text when a string does not
        /// parse. Ends when OnStop closes the pipe.
        /// </summary>
        private void ReceiveConfig()
        {
            // 管道被关闭后WaitForConnection抛出异常，线程结束
            try
            {
                while (true)
                {
                    pipe.WaitForConnection();
                    // Never disposed, because disposing a reader or writer would dispose the pipe
                    // and end the loop.
                    StreamReader reader = new StreamReader(pipe);
                    StreamWriter writer = new StreamWriter(pipe);
                    string answer = "";
                    try
                    {
                        // Lines are parsed in order. When one throws, the parsers before it have
                        // already run, and the unread lines are dropped by Disconnect.
                        GlobalFunc.CfgDataStringToStruct(reader.ReadLine());
                        GlobalFunc.Key1MacroDataStringToStruct(reader.ReadLine());
                        GlobalFunc.Key2MacroDataStringToStruct(reader.ReadLine());
                        GlobalFunc.Key3MacroDataStringToStruct(reader.ReadLine());
                        GlobalFunc.Key4MacroDataStringToStruct(reader.ReadLine());
                        GlobalFunc.Key5MacroDataStringToStruct(reader.ReadLine());
                    }
                    catch (Exception ex)
                    {
                        answer = ex.Message;
                    }
                    writer.WriteLine(answer);
                    writer.Flush();
                    // Frees the single pipe instance so that WaitForConnection can take the next
                    // client.
                    pipe.Disconnect();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 读取鼠标按键状态(buffer[0]按键位0x01~0x10). Looks for the mouse, reads until a read
        /// fails (unplugged, or freed by OnStop), frees it and looks again about once a second,
        /// until OnStop.
        /// </summary>
        private void ReadMouseKey()
        {
            byte[] buffer = new byte[Command.MouseReadLen];
            do
            {
                lock (stopped)
                {
                    LstK lst = new LstK(KLST_FLAG.NONE);
                    // Opens nothing once stopped is set. Runs under the lock shared with OnStop.
                    usb = !stopped.WaitOne(0) && lst.FindByVidPid(0x093A, 0x2533, out KLST_DEVINFO_HANDLE devInfo) ? new UsbK(devInfo) : null;
                    lst.Free();
                }
                // Blocks until the mouse sends a report, and stops at the first failed read.
                while (usb != null && usb.ReadPipe(0x81, buffer, Command.MouseReadLen, out int transferred, IntPtr.Zero))
                {
                    // Bits that differ from the last report. For example, last 0x01 and now 0x03
                    // gives 0x02, a press of button 2 (i = 1).
                    byte changed = (byte)(buffer[0] ^ GlobalVariable.mouseDownFlag);
                    // Stored before the handlers run, because the single-click branch rebuilds its
                    // button mask from this value.
                    GlobalVariable.mouseDownFlag = buffer[0];
                    // Only bits 0x01 to 0x10 are acted on. Higher bits are stored but never
                    // handled.
                    for (int i = 0; i < 5; i++)
                    {
                        if ((changed & (1 << i)) != 0)
                        {
                            MouseKeyHandler(i, (buffer[0] & (1 << i)) != 0);
                        }
                    }
                }
                usb?.Free();
            }
            while (!stopped.WaitOne(1000));
        }

        /// <summary>
        /// GlobalVariable.Key1IsMediaFlag to Key5IsMediaFlag: button i holds a media key
        /// </summary>
        private static ref bool IsMediaFlag(int i)
        {
            // i is 0 to 4 here; any other value maps to button 5.
            switch (i)
            {
                case 0: return ref GlobalVariable.Key1IsMediaFlag;
                case 1: return ref GlobalVariable.Key2IsMediaFlag;
                case 2: return ref GlobalVariable.Key3IsMediaFlag;
                case 3: return ref GlobalVariable.Key4IsMediaFlag;
                default: return ref GlobalVariable.Key5IsMediaFlag;
            }
        }

        /// <summary>
        /// GlobalVariable.Key1IskeyboardFlag to Key5IskeyboardFlag: button i holds a key
        /// </summary>
        private static ref bool IskeyboardFlag(int i)
        {
            switch (i)
            {
                case 0: return ref GlobalVariable.Key1IskeyboardFlag;
                case 1: return ref GlobalVariable.Key2IskeyboardFlag;
                case 2: return ref GlobalVariable.Key3IskeyboardFlag;
                case 3: return ref GlobalVariable.Key4IskeyboardFlag;
                default: return ref GlobalVariable.Key5IskeyboardFlag;
            }
        }

        /// <summary>
        /// Acts on a press or release of button i (bit 0x01 &lt;&lt; i): function[11 - i] with its
        /// data[4 * (11 - i)] to data[4 * (11 - i) + 3], and the macro MouseMacroData(i + 1).
        /// </summary>
        private void MouseKeyHandler(int i, bool down)
        {
            byte[] data = new byte[4];
            // Button i uses slot 11 - i. For example, i = 0 reads function[11] and data[44] to
            // data[47], and i = 4 reads function[7] and data[28] to data[31].
            Array.Copy(MouseConfig.data, 4 * (11 - i), data, 0, 4);
            // Taken by ref so that clearing the flag on release writes the shared GlobalVariable
            // field.
            ref bool isMedia = ref IsMediaFlag(i);
            ref bool isKeyboard = ref IskeyboardFlag(i);

            switch (MouseConfig.function[11 - i])
            {
                case Command.MouseAsMouse:
                    // 单击：按住期间保持鼠标键按下；双击：按下时点击两次
                    if (data[3] == Command.DoubleClick)
                    {
                        if (down)
                        {
                            // data[1] is the button mask in the report's first byte, and the empty
                            // report releases it. Releasing the mouse button does nothing here.
                            GlobalFunc.vmulti_relative_mouse(vmulti, new byte[8] { data[1], 0, 0, 0, 0, 0, 0, 0 });
                            GlobalFunc.vmulti_relative_mouse(vmulti, new byte[8]);
                            GlobalFunc.MouseDoubleClickDelay(GlobalVariable.MouseDoubleClickDelay);
                            GlobalFunc.vmulti_relative_mouse(vmulti, new byte[8] { data[1], 0, 0, 0, 0, 0, 0, 0 });
                            GlobalFunc.vmulti_relative_mouse(vmulti, new byte[8]);
                        }
                    }
                    else
                    {
                        // Every held button set to a single click keeps its mouse button down.
                        byte buttons = 0;
                        // One report carries all mouse buttons, so sending only this button's mask
                        // would release the others still held. For example, button 1 holding 0x01
                        // plus button 3 pressed with 0x02 gives 0x03; releasing button 3 then
                        // sends 0x01.
                        for (int j = 0; j < 5; j++)
                        {
                            int n = 11 - j;
                            if ((GlobalVariable.mouseDownFlag & (1 << j)) != 0 && MouseConfig.function[n] == Command.MouseAsMouse && MouseConfig.data[4 * n + 3] == Command.OnceClick)
                            {
                                buttons |= MouseConfig.data[4 * n + 1];
                            }
                        }
                        GlobalFunc.vmulti_relative_mouse(vmulti, new byte[8] { buttons, 0, 0, 0, 0, 0, 0, 0 });
                    }
                    break;

                case Command.MouseAsKeyboard:
                    // data[0] is 0 for a plain key. Otherwise it is the repeat rate, and the key
                    // fires on press only.
                    if (data[0] == 0)
                    {
                        // 单键/组合键：按住期间保持按下
                        if (down)
                        {
                            GlobalFunc.vmulti_keyboard(vmulti, data[1], new byte[6] { data[3], 0, 0, 0, 0, 0 });
                            isKeyboard = true;
                        }
                        else if (isKeyboard)
                        {
                            // Only a release that follows this button's own press sends the empty
                            // report.
                            GlobalFunc.vmulti_keyboard(vmulti, 0, new byte[6]);
                            isKeyboard = false;
                        }
                    }
                    else if (down && (GlobalVariable.isFireKeyOrMacroThread & GlobalVariable.isFireKeyThread) == 0)
                    {
                        // 连发键：data[2]次，data[0]为每秒次数
                        GlobalVariable.isFireKeyOrMacroThread |= GlobalVariable.isFireKeyThread;
                        // Names the button (1 to 5) whose repeat burst is running. Only one burst
                        // runs at a time across all buttons, and presses during it are ignored.
                        GlobalVariable.KeyAsFireKeyFlag = (byte)(i + 1);
                        // data is this call's own copy, so a configuration received during the
                        // burst does not change it.
                        new Thread(() =>
                        {
                            for (int c = 0; c < data[2]; c++)
                            {
                                GlobalFunc.vmulti_keyboard(vmulti, data[1], new byte[6] { data[3], 0, 0, 0, 0, 0 });
                                // Each press spends 500 / data[0] ms down and the same up, so
                                // data[0] presses per second. For example, data[0] = 10 gives 50
                                // ms down and 50 ms up. Above 500 the sleeps round to 0.
                                Thread.Sleep(500 / data[0]);
                                GlobalFunc.vmulti_keyboard(vmulti, 0, new byte[6]);
                                Thread.Sleep(500 / data[0]);
                            }
                            GlobalVariable.KeyAsFireKeyFlag = 0;
                            // Clears only the repeat bit, so a running macro keeps its bit.
                            // unchecked because ~ on a byte yields a negative int.
                            GlobalVariable.isFireKeyOrMacroThread &= unchecked((byte)~GlobalVariable.isFireKeyThread);
                        }).Start();
                    }
                    break;

                case Command.MouseAsMedia:
                    // 多媒体键：按住期间保持按下
                    if (down)
                    {
                        GlobalFunc.vmulti_media(vmulti, data[3]);
                        isMedia = true;
                    }
                    else if (isMedia)
                    {
                        GlobalFunc.vmulti_media(vmulti, 0);
                        isMedia = false;
                    }
                    break;

                case Command.MouseAsMacro:
                    // At most one macro thread runs; a press while one plays is dropped.
                    if (down && (GlobalVariable.isFireKeyOrMacroThread & GlobalVariable.isMacroThread) == 0)
                    {
                        GlobalVariable.isFireKeyOrMacroThread |= GlobalVariable.isMacroThread;
                        GlobalVariable.KeyAsMacroFlag = (byte)(i + 1);
                        // Count and data are taken at the press, before the thread starts.
                        byte count = new byte[] { MouseMacroData1.count, MouseMacroData2.count, MouseMacroData3.count, MouseMacroData4.count, MouseMacroData5.count }[i];
                        byte[] macro = new byte[][] { MouseMacroData1.data1, MouseMacroData2.data1, MouseMacroData3.data1, MouseMacroData4.data1, MouseMacroData5.data1 }[i];
                        new Thread(() =>
                        {
                            GlobalFunc.MacroKeyboardHandler(vmulti, count, macro);
                            GlobalVariable.KeyAsMacroFlag = 0;
                            GlobalVariable.isFireKeyOrMacroThread &= unchecked((byte)~GlobalVariable.isMacroThread);
                        }).Start();
                    }
                    break;
            }
        }
    }
}
