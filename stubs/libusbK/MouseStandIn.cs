// Stand-in for the mouse device (USB 093A:2533): the sensor registers behind vendor control
// requests on endpoint 0, and the button state on the IN pipe 0x81.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace libusbK
{
    /// <summary>
    /// The one attached mouse. Its registers sit in two banks chosen through register 0x7F and
    /// start at the values the program's reset writes. Button states queue up until pipe 0x81 is
    /// read; they come from PushButtonState, from bytes written to the OUT pipe 0x01, and from the
    /// lines of the file named by the environment variable MOUSE_STANDIN_BUTTONS.
    /// </summary>
    public static class MouseStandIn
    {
        internal const int Vid = 0x093A;
        internal const int Pid = 0x2533;

        static readonly byte[,] registers = new byte[2, 256];
        static int bank;
        static readonly BlockingCollection<byte> states = new BlockingCollection<byte>();
        static Thread follower;

        static MouseStandIn()
        {
            // Bank 1: DPI1..4, DPI select (level 2), RGB mode, CPI key, report rate. Bank 0: the
            // DPI level that the select gives.
            registers[1, 0x02] = 0x03;
            registers[1, 0x03] = 0x85;
            registers[1, 0x04] = 0x4B;
            registers[1, 0x05] = 0xAF;
            registers[1, 0x09] = 0x20;
            registers[1, 0x0A] = 0x41;
            registers[1, 0x0B] = 0xE8;
            registers[1, 0x0E] = 0x42;
            registers[0, 0x02] = 0x01;
        }

        /// <summary>
        /// Presses or releases buttons: state holds the pressed buttons as bits 0x01 to 0x10, and
        /// the next read of pipe 0x81 returns it.
        /// </summary>
        public static void PushButtonState(byte state)
        {
            states.Add(state);
        }

        /// <summary>
        /// Called on every open of the device. The first open starts following the file named by
        /// MOUSE_STANDIN_BUTTONS, when that is set.
        /// </summary>
        internal static void Open()
        {
            string path = Environment.GetEnvironmentVariable("MOUSE_STANDIN_BUTTONS");
            lock (states)
            {
                if (follower != null || string.IsNullOrEmpty(path))
                    return;
                follower = new Thread(() => Follow(path)) { IsBackground = true };
                follower.Start();
            }
        }

        /// <summary>
        /// Reads the file from its start, then waits for appended lines like tail -f. Each line is
        /// one hex state such as 01 or 00; a line that is not hex (e.g. empty) is skipped.
        /// </summary>
        static void Follow(string path)
        {
            while (!File.Exists(path))
                Thread.Sleep(100);
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
            {
                var line = new StringBuilder();
                while (true)
                {
                    int c = reader.Read();
                    if (c < 0)
                        Thread.Sleep(50);
                    else if (c != '\n')
                        line.Append((char)c);
                    else
                    {
                        byte state;
                        if (byte.TryParse(line.ToString().Trim(), NumberStyles.HexNumber, null, out state))
                            PushButtonState(state);
                        line.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Answers a vendor request on endpoint 0. Request 0x01 with Value 0 enters sensor mode and
        /// 0x06 leaves it. Request 0x01 with Value 0x0100 accesses the register in the low byte of
        /// Index in the current bank: 0x40 writes the high byte of Index, 0xC0 reads one byte into
        /// buffer when the setup packet's Length asks for at least one.
        /// </summary>
        internal static bool Control(WINUSB_SETUP_PACKET pkt, IntPtr buffer, int bufferLength, out int transferred)
        {
            transferred = 0;
            if (pkt.RequestType == 0x40 && (pkt.Request == 0x06 || pkt.Request == 0x01 && pkt.Value == 0))
                return true;
            if (pkt.Request != 0x01 || pkt.Value != 0x0100)
                return false;
            byte reg = (byte)pkt.Index;
            if (pkt.RequestType == 0xC0 && pkt.Length >= 1 && bufferLength >= 1)
            {
                Marshal.WriteByte(buffer, registers[bank, reg]);
                transferred = 1;
                return true;
            }
            if (pkt.RequestType != 0x40)
                return false;
            byte value = (byte)(pkt.Index >> 8);
            if (reg == 0x7F)
                bank = value & 1;
            else
                registers[bank, reg] = value;
            // The DPI select in bank 1 (bits 6-5) is the level that bank 0 register 0x02 reports.
            if (bank == 1 && reg == 0x09)
                registers[0, 0x02] = (byte)((value >> 5) & 0x03);
            return true;
        }

        /// <summary>
        /// Reads the next button state from pipe 0x81 as the report (state, 0), waiting up to
        /// timeoutMS for one. Returns false for another pipe, on timeout, or once closed is
        /// cancelled.
        /// </summary>
        internal static bool ReadPipe(byte pipeID, byte[] buffer, int length, out int transferred, int timeoutMS, CancellationToken closed)
        {
            byte state;
            transferred = 0;
            try
            {
                if (pipeID != 0x81 || !states.TryTake(out state, timeoutMS, closed))
                    return false;
            }
            catch (OperationCanceledException)
            {
                return false;
            }
            buffer[0] = state;
            if (length > 1)
                buffer[1] = 0;
            transferred = Math.Min(length, 2);
            return true;
        }

        /// <summary>
        /// The OUT pipe 0x01 loops back: every byte written to it comes out of pipe 0x81 as a
        /// button state.
        /// </summary>
        internal static bool WritePipe(byte pipeID, byte[] data)
        {
            if (pipeID != 0x01)
                return false;
            foreach (byte state in data)
                PushButtonState(state);
            return true;
        }
    }
}
