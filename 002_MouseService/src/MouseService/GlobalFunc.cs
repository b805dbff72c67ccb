using System;
using System.Runtime.InteropServices;
using libusbK;
using System.Threading;

namespace MouseService
{
    /// <summary>
    /// Parses configuration and macro strings and plays back macros through the vmulti driver DLL
    /// </summary>
    class GlobalFunc
    {
        /// <summary>
        /// Cdecl must match the DLL export. KeyCode is the six-slot key array, and keyFlag takes
        /// modifier bits such as GlobalVariable.LeftCtrl.
        /// </summary>
        [DllImport("vmultiDLL.dll", EntryPoint = "vmulti_keyboard", CallingConvention = CallingConvention.Cdecl)]
        public static extern void vmulti_keyboard(IntPtr vmulti, byte keyFlag, byte[] KeyCode);

        /// <summary>
        /// The data argument is the 8-byte buffer built in MacroKeyboardHandler, where byte 0
        /// carries the button bits.
        /// </summary>
        [DllImport("vmultiDLL.dll", EntryPoint = "vmulti_relative_mouse", CallingConvention = CallingConvention.Cdecl)]
        public static extern void vmulti_relative_mouse(IntPtr vmulti, byte[] data);

        /// <summary>
        /// Opens the virtual HID device and returns the handle the other vmulti calls take.
        /// </summary>
        [DllImport("vmultiDLL.dll", EntryPoint = "vmulti_open", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr vmulti_open();

        /// <summary>
        /// Closes the device opened by vmulti_open.
        /// </summary>
        [DllImport("vmultiDLL.dll", EntryPoint = "vmulti_close", CallingConvention = CallingConvention.Cdecl)]
        public static extern void vmulti_close(IntPtr vmulti);

        /// <summary>
        /// Media key report: key is the low byte of the consumer usage (Command.Media...), and 0
        /// releases it.
        /// </summary>
        [DllImport("vmultiDLL.dll", EntryPoint = "vmulti_media", CallingConvention = CallingConvention.Cdecl)]
        public static extern void vmulti_media(IntPtr vmulti, byte key);

        // Transfer a string to Config structure
        public static void CfgDataStringToStruct(string s)
        {
            // Expects 62 comma-terminated hex fields: start, len, 12 function bytes and 48 data
            // bytes. Every field, including the last, needs a trailing comma. Without it IndexOf
            // returns -1 and Substring throws ArgumentOutOfRangeException.
            int nIndex = s.IndexOf(',');
            string temp = s.Substring(0, nIndex);
            // Hex without a prefix, so "1F" gives 31. A value above FF throws OverflowException
            // and a non-hex field throws FormatException. Fields parsed before a failure stay in
            // MouseConfig, leaving it partly updated.
            MouseConfig.start = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseConfig.len = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);
           
            // MouseConfig.function must hold at least 12 entries and MouseConfig.data at least 48.
            for (int i = 0; i < 12; i++)
            {
                nIndex = s.IndexOf(',');
                temp = s.Substring(0, nIndex);
                MouseConfig.function[i] = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
                s = s.Remove(0, nIndex + 1);
            }
            for (int i = 0; i < 48; i++)
            {
                nIndex = s.IndexOf(',');
                temp = s.Substring(0, nIndex);
                MouseConfig.data[i] = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
                s = s.Remove(0, nIndex + 1);
            }
            
        }

        // Transfer a string to MouseKey1Macro structure
        public static void Key1MacroDataStringToStruct(string s)
        {
            // Layout shared by all five macro parsers: six header fields (start, num, len, mode,
            // type, count) followed by 256 data bytes, 262 comma-terminated hex fields in all.
            // Text after the last comma is ignored.
            int nIndex = s.IndexOf(',');
            string temp = s.Substring(0, nIndex);
            MouseMacroData1.start = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            // num is the only header field parsed as Int32, so it may exceed FF. Up to eight hex
            // digits are accepted, and "FFFFFFFF" gives -1.
            MouseMacroData1.num = Int32.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData1.len = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData1.mode = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData1.type = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData1.count = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            // data1 must have at least 256 entries, and MacroKeyboardHandler reads it in 5-byte
            // records.
            for (int i = 0; i < 256; i++)
            {
                nIndex = s.IndexOf(',');
                temp = s.Substring(0, nIndex);
                MouseMacroData1.data1[i] = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
                s = s.Remove(0, nIndex + 1);
            }
        }
        
        // Transfer a string to MouseKey2Macro structure
        public static void Key2MacroDataStringToStruct(string s)
        {
            // Same layout and failure rules as Key1MacroDataStringToStruct, filling
            // MouseMacroData2.
            int nIndex = s.IndexOf(',');
            string temp = s.Substring(0, nIndex);
            MouseMacroData2.start = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData2.num = Int32.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData2.len = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData2.mode = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData2.type = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData2.count = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            for (int i = 0; i < 256; i++)
            {
                nIndex = s.IndexOf(',');
                temp = s.Substring(0, nIndex);
                MouseMacroData2.data1[i] = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
                s = s.Remove(0, nIndex + 1);
            }
        }
        // Transfer a string to MouseKey3Macro structure
        public static void Key3MacroDataStringToStruct(string s)
        {
            // Same layout and failure rules as Key1MacroDataStringToStruct, filling
            // MouseMacroData3.
            int nIndex = s.IndexOf(',');
            string temp = s.Substring(0, nIndex);
            MouseMacroData3.start = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData3.num = Int32.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData3.len = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData3.mode = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData3.type = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData3.count = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            for (int i = 0; i < 256; i++)
            {
                nIndex = s.IndexOf(',');
                temp = s.Substring(0, nIndex);
                MouseMacroData3.data1[i] = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
                s = s.Remove(0, nIndex + 1);
            }
        }
        // Transfer a string to MouseKey4Macro structure
        public static void Key4MacroDataStringToStruct(string s)
        {
            // Same layout and failure rules as Key1MacroDataStringToStruct, filling
            // MouseMacroData4.
            int nIndex = s.IndexOf(',');
            string temp = s.Substring(0, nIndex);
            MouseMacroData4.start = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData4.num = Int32.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData4.len = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData4.mode = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData4.type = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData4.count = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            for (int i = 0; i < 256; i++)
            {
                nIndex = s.IndexOf(',');
                temp = s.Substring(0, nIndex);
                MouseMacroData4.data1[i] = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
                s = s.Remove(0, nIndex + 1);
            }
        }
        // Transfer a string to MouseKey5Macro structure
        public static void Key5MacroDataStringToStruct(string s)
        {
            // Same layout and failure rules as Key1MacroDataStringToStruct, filling
            // MouseMacroData5.
            int nIndex = s.IndexOf(',');
            string temp = s.Substring(0, nIndex);
            MouseMacroData5.start = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData5.num = Int32.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData5.len = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData5.mode = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData5.type = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            nIndex = s.IndexOf(',');
            temp = s.Substring(0, nIndex);
            MouseMacroData5.count = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
            s = s.Remove(0, nIndex + 1);

            for (int i = 0; i < 256; i++)
            {
                nIndex = s.IndexOf(',');
                temp = s.Substring(0, nIndex);
                MouseMacroData5.data1[i] = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
                s = s.Remove(0, nIndex + 1);
            }
        }

        
        // Macro function
        public static void MacroKeyboardHandler(IntPtr vmulti, byte MacroCount, byte[] data)
        {
            // Holds up to six pressed keys in press order, and is sent whole on every keyboard
            // event.
            byte[] buffer0 = new byte[6] { 0, 0, 0, 0, 0, 0}; // Keyboard cache buffer
            byte[] buffer1 = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0}; // Mouse cache buffer
            // Kept all zero and sent at the end record, so that every key and button is released.
            byte[] buffer2 = new byte[6] { 0, 0, 0, 0, 0, 0 }; // Keyboard clear buffer
            byte[] buffer3 = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };// Mouse clear buffer

            // The whole recording is replayed MacroCount times, and a count of 0 sends nothing.
            for (int j = 0; j < MacroCount; j++)
            {
                // Reset for each repetition, so the held-key count starts at zero on every pass.
                byte MacroModifier = 0; 
                byte MacroMouseKey = 0; 
                int keyIdex2 = 0;
                // Each record is 5 bytes: opcode, modifier, key or button, delay high byte, delay
                // low byte. len steps 0, 5, ..., 255.
                for (int len = 0; len < 256; len = len + 5)
                {
                    if (data[len] == 128)//keyboard down
                    {
                        // Once six keys are held the count stays at 6, and each further key-down
                        // overwrites slot 5.
                        if (keyIdex2 < 6)
                        {
                            keyIdex2 += 1;
                        }
                        // Key-downs combine their modifiers, so a modifier recorded as a key of
                        // its own stays held for the keys pressed after it.
                        MacroModifier |= data[len + 1];
                        buffer0[keyIdex2 - 1] = data[len + 2];
                        // The delay is a big-endian 16-bit value in milliseconds, from 0 to 65535.
                        // For example, bytes 01 F4 give 500 ms.
                        int MacroDelay = ((int)data[len + 3] << 8) | (int)data[len + 4];
                        GlobalFunc.vmulti_keyboard(vmulti, MacroModifier, buffer0);
                        Thread.Sleep(MacroDelay);
                    }
                    else if (data[len] == 8)//keyboard up
                    {
                        // Finds the slot holding the released key. The slots after it shift left
                        // and slot 5 is zeroed, which keeps the held keys packed at the front.
                        byte index = 0;
                        for (byte i = 0; i < 6; i++)
                        {
                            if (buffer0[i] == data[len + 2])
                            {
                                index = i;
                                break;
                            }
                        }
                        // Every key-up releases all modifiers, not only the ones that came with
                        // this key.
                        MacroModifier = 0;
                        for (int i = index; i < 5; i++)
                        {
                            buffer0[i] = buffer0[i + 1];
                        }
                        buffer0[5] = 0;
                        int MacroDelay = ((int)data[len + 3] << 8) | (int)data[len + 4];
                        GlobalFunc.vmulti_keyboard(vmulti, MacroModifier, buffer0);
                        Thread.Sleep(MacroDelay);
                        if (keyIdex2 > 0)
                        {
                            keyIdex2 -= 1;
                        }
                    }
                    else if (data[len] == 129)//mouse key down
                    {
                        MacroMouseKey = data[len + 2];
                        int MacroDelay = ((int)data[len + 3] << 8) | (int)data[len + 4];
                        // Only byte 0 is set and the rest of buffer1 stays zero, so button reports
                        // carry no pointer movement.
                        buffer1[0] = MacroMouseKey;
                        GlobalFunc.vmulti_relative_mouse(vmulti, buffer1);
                        Thread.Sleep(MacroDelay);
                    }
                    else if (data[len] == 1)//mouse key up
                    {
                        int MacroDelay = ((int)data[len + 3] << 8) | (int)data[len + 4];
                        // Releases all buttons at once, whichever button the record named.
                        buffer1[0] = 0;
                        GlobalFunc.vmulti_relative_mouse(vmulti, buffer1);
                        Thread.Sleep(MacroDelay);
                    }
                    else if (data[len] == 130)//no key handle,just delay
                    {
                        // Opcode 130 waits without sending any report.
                        int MacroDelay = ((int)data[len + 3] << 8) | (int)data[len + 4];
                        Thread.Sleep(MacroDelay);
                    }
                    else//this is the end of macro
                    {
                        // Any opcode other than 128, 8, 129, 1 or 130, including 0, ends this
                        // pass. Both all-zero reports are sent so nothing stays pressed, and the
                        // next repetition then starts again from the first record.
                        GlobalFunc.vmulti_keyboard(vmulti, 0, buffer2);
                        GlobalFunc.vmulti_relative_mouse(vmulti, buffer3);
                        break;
                    }

                }
            }
        }
        
        // set double click delay
        public static void MouseDoubleClickDelay(int time)
        {
            // Spins on the calling thread instead of sleeping, so it holds the CPU for the whole
            // wait. time scales the number of 500-step inner loops.
            for(int i=0; i<time; i++)
            {
                for (int j = 0; j < 500; j++);
            }
        }
    }

    public class GlobalVariable
    {
        public const int MouseDoubleClickDelay = 50535;
        
        // Check mouse button state
        public static byte mouseDownFlag = 0;
        /// <summary>
        /// One bit per button, so several pressed buttons can be combined in mouseDownFlag.
        /// </summary>
        public const byte isMouseNonKeyDown = 0x00;
        public const byte isMouseKey1Down = 0x01;
        public const byte isMouseKey2Down = 0x02;
        public const byte isMouseKey3Down = 0x04;
        public const byte isMouseKey4Down = 0x08;
        public const byte isMouseKey5Down = 0x10;
        // Check this key whether be a function key as media control
        public static Boolean Key1IsMediaFlag = false;
        public static Boolean Key2IsMediaFlag = false;
        public static Boolean Key3IsMediaFlag = false;
        public static Boolean Key4IsMediaFlag = false;
        public static Boolean Key5IsMediaFlag = false;
        // Check this key whether be a function key as keyboard key
        public static Boolean Key1IskeyboardFlag = false;
        public static Boolean Key2IskeyboardFlag = false;
        public static Boolean Key3IskeyboardFlag = false;
        public static Boolean Key4IskeyboardFlag = false;
        public static Boolean Key5IskeyboardFlag = false;

        public const Int32 MaxMacroCount = 20;//max macro count in a setting(256*20=0.00512M)

        // This flags is used to distinguish this thread is a key thread or a macro thread
        public static byte isFireKeyOrMacroThread = 0;
        /// <summary>
        /// Bit values for isFireKeyOrMacroThread.
        /// </summary>
        public const byte isFireKeyThread = 0x01;
        public const byte isMacroThread = 0x02;

        // Fire key flag, use for distinguish which key is used as fire key
        public static byte KeyAsFireKeyFlag = 0;
        /// <summary>
        /// Plain numbers 1 to 5, not bits, so KeyAsFireKeyFlag names one key at a time.
        /// </summary>
        public const byte Key1AsFireKey = 0x01;
        public const byte Key2AsFireKey = 0x02;
        public const byte Key3AsFireKey = 0x03;
        public const byte Key4AsFireKey = 0x04;
        public const byte Key5AsFireKey = 0x05;

        // Macro key flag, use for distinguish use which key fire this macro
        public static byte KeyAsMacroFlag = 0;
        /// <summary>
        /// Same numbering as the fire-key values, so KeyAsMacroFlag also holds a single key.
        /// </summary>
        public const byte Key1AsMacroKey = 0x01;
        public const byte Key2AsMacroKey = 0x02;
        public const byte Key3AsMacroKey = 0x03;
        public const byte Key4AsMacroKey = 0x04;
        public const byte Key5AsMacroKey = 0x05;

        // Vitural key value,use to produce keyboard,mouse,multimedia information
        // Non function key value
        public const byte NonKey = 0x00;
        /// <summary>
        /// Modifier bits, combined with OR into the keyFlag byte passed to vmulti_keyboard.
        /// </summary>
        public const byte LeftCtrl = 0x01;
        public const byte LeftShift = 0x02;
        public const byte leftAlt = 0x04;
        public const byte LeftGUI = 0x08;
        public const byte RightCtrl = 0x10;
        public const byte RightShift = 0x20;
        public const byte RightAlt = 0x40;
        public const byte RightGUI = 0x80;
        // Non-modifier key value
        public const byte KeyboardA = 0x04;
        public const byte KeyboardB = 0x05;
        public const byte KeyboardC = 0x06;
        public const byte KeyboardD = 0x07;
        public const byte KeyboardE = 0x08;
        public const byte KeyboardF = 0x09;
        public const byte KeyboardG = 0x0a;
        public const byte KeyboardH = 0x0b;
        public const byte KeyboardI = 0x0c;
        public const byte KeyboardJ = 0x0d;
        public const byte KeyboardK = 0x0e;
        public const byte KeyboardL = 0x0f;
        public const byte KeyboardM = 0x10;
        public const byte KeyboardN = 0x11;
        public const byte KeyboardO = 0x12;
        public const byte KeyboardP = 0x13;
        public const byte KeyboardQ = 0x14;
        public const byte KeyboardR = 0x15;
        public const byte KeyboardS = 0x16;
        public const byte KeyboardT = 0x17;
        public const byte KeyboardU = 0x18;
        public const byte KeyboardV = 0x19;
        public const byte KeyboardW = 0x1a;
        public const byte KeyboardX = 0x1b;
        public const byte KeyboardY = 0x1c;
        public const byte KeyboardZ = 0x1d;
        public const byte Keyboard1 = 0x1e;
        public const byte Keyboard2 = 0x1f;
        public const byte Keyboard3 = 0x20;
        public const byte Keyboard4 = 0x21;
        public const byte Keyboard5 = 0x22;
        public const byte Keyboard6 = 0x23;
        public const byte Keyboard7 = 0x24;
        public const byte Keyboard8 = 0x25;
        public const byte Keyboard9 = 0x26;
        public const byte Keyboard0 = 0x27;
        public const byte KeyboardReturn = 0x28;
        public const byte KeyboardESC = 0x29;
        public const byte KeyboardBackSpace = 0x2a;
        public const byte KeyboardTab = 0x2b;
        public const byte KeyboardSpace = 0x2c;
        public const byte KeyboardDash = 0x2d;
        public const byte KeyboardEqual = 0x2e;
        public const byte KeyboardLBracket = 0x2f;
        public const byte KeyboardRBracket = 0x30;
        public const byte KeyboardBackSlash = 0x31;
        public const byte KeyboardNumber = 0x32;
        public const byte KeyboardSemicolon = 0x33;
        public const byte KeyboardQuote = 0x34;
        public const byte KeyboardGrave = 0x35;
        public const byte KeyboardComma = 0x36;
        public const byte KeyboardDot = 0x37;
        public const byte KeyboardSlash = 0x38;
        public const byte KeyboardCapsLock = 0x39;
        public const byte KeyboardF1 = 0x3a;
        public const byte KeyboardF2 = 0x3b;
        public const byte KeyboardF3 = 0x3c;
        public const byte KeyboardF4 = 0x3d;
        public const byte KeyboardF5 = 0x3e;
        public const byte KeyboardF6 = 0x3f;
        public const byte KeyboardF7 = 0x40;
        public const byte KeyboardF8 = 0x41;
        public const byte KeyboardF9 = 0x42;
        public const byte KeyboardF10 = 0x43;
        public const byte KeyboardF11 = 0x44;
        public const byte KeyboardF12 = 0x45;
        public const byte KeyboardPrintScreen = 0x46;
        public const byte KeyboardScrollLock = 0x47;
        public const byte KeyboardPause = 0x48;
        public const byte KeyboardInsert = 0x49;
        public const byte KeyboardHome = 0x4a;
        public const byte KeyboardPageUp = 0x4b;
        public const byte KeyboardDelect = 0x4c;
        public const byte KeyboardEnd = 0x4d;
        public const byte KeyboardPageDown = 0x4e;
        public const byte KeyboardRightArrow = 0x4f;
        public const byte KeyboardLeftArrow = 0x50;
        public const byte KeyboardDownArrow = 0x51;
        public const byte KeyboardUpArrow = 0x52;
        public const byte KeyboardNumLock = 0x53;
        public const byte KeypadSlash = 0x54;//Keypad /
        public const byte KeypadAsterisk = 0x55;//Keypad *
        public const byte KeypadMinus = 0x56;//Keypad -
        public const byte KeypadPlus = 0x57;//Keypad +
        public const byte KeypadEnter = 0x58;//Keypad Enter
        public const byte Keypad1 = 0x59;//Keypad 1 and End
        public const byte Keypad2 = 0x5a;//Keypad 2 and Down Arrow
        public const byte Keypad3 = 0x5b;//Keypad 3 and PageDn
        public const byte Keypad4 = 0x5c;//Keypad 4 and Left Arrow
        public const byte Keypad5 = 0x5d;//Keypad 5
        public const byte Keypad6 = 0x5e;//Keypad 6 and Right Arrow
        public const byte Keypad7 = 0x5f;//Keypad 7 and Home
        public const byte Keypad8 = 0x60;//Keypad 8 and Up Arrow
        public const byte Keypad9 = 0x61;//Keypad 9 and PageUp
        public const byte Keypad0 = 0x62;//Keypad 0 and Insert
        public const byte KeypadDot = 0x63;//Keypad . and Delete
        public const byte KeypadBackSlash = 0x64;//Keypad \
        public const byte KeypadApp = 0x65;
        public const byte KeypadPower = 0x66;
        public const byte KeypadEqual = 0x67;//Keypad =
        /// <summary>
        /// Same value as NonKey.
        /// </summary>
        public const byte KeyboardReserve = 0x00;// Reserve
        
        public static Boolean isNotify = false;
    }
     
}
