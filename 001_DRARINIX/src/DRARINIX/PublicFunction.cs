/*
 * Gathers static helpers that read and change Windows mouse settings, crop images, translate key
 * codes, and save or load raw bytes through file dialogs. Mouse speed, acceleration, wheel lines
 * and double-click time are set through user32 calls, while speed and wheel lines are read back
 * from SystemInformation. Key names link three lookups: KeyValueToStr turns a pressed key's
 * KeyValue into a name, PCKeyToUSBKey turns that name into a 16-bit code, and USBKeyToStr turns
 * such a code back into the name. The file helpers take their filter and titles from
 * GlobalVariable, and ReadDataFromFile records the chosen path there.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using DataFormats = System.Windows.DataFormats;

namespace DRARINIX
{
   /// <summary>
   /// Keeps no state of its own; every member is static, and the only shared data it touches lives
   /// in GlobalVariable and the system settings.
   /// </summary>
   internal class PublicFunction
    {
       #region 声明设置、获取指针设置的枚举

       //设置鼠标速度为enuSpeedStyle[index]，并把设置好的参数保存，或是广播给其它在运行的程序
       //设置enuSpeedStyle[index]
       ///winuser.h-->对应的操作
       public const UInt32 SPI_SETMOUSESPEED = 0x0071;
       ///winuser.h-->对应的操作
       public const UInt32 SPI_SETWHEELSCROLLLINES = 0x0069;
       /// <summary>
       /// Flags meant for the last SystemParametersInfo argument: 0x1 writes the change to the user
       /// profile and 0x2 notifies running programs, and they can be OR-ed together as 0x3.
       /// </summary>
       public const UInt32 SPIF_UPDATEINIFILE = 0x1;				// 进行注册表的修改
       public const UInt32 SPIF_SENDWININICHANGE = 0x2;			// 通知运行的程序进行变化
       ///winuser.h-->对应的获取鼠标加速值操作
       public const UInt32 SPI_GETMOUSE = 0x0003;   //取鼠标的门限值
       ///winuser.h-->对应的设置鼠标加速值操作
       public const UInt32 SPI_SETMOUSE = 0x0004;//PV是指向一个INT[3]数组的指针
       #endregion


       #region 引用C/C++的库，用于设置win7鼠标灵敏度

       //C/C++添加设置鼠标灵敏度函数的声明
       ///Winuser.h
       [DllImport("User32.dll")]
       ///设置鼠标移动速度
       static extern bool SystemParametersInfo(UInt32 uiAction, UInt32 uiParam, UInt32 pvParam, UInt32 fWinIni);
       /// <summary>
       /// This overload marshals pvParam as an array passed by address, so the system can read from
       /// or write into the caller's uint[] instead of taking a plain number; the SPI_GETMOUSE and
       /// SPI_SETMOUSE calls use it.
       /// </summary>
       [DllImport("User32.dll")]
       ///设置鼠标移动加速值，PV为INT[3]素组
       static extern bool SystemParametersInfo(UInt32 uiAction, UInt32 uiParam, UInt32[] pvParam, UInt32 fWinIni);
       #endregion


       #region 读取与设置双击时间

       /// <summary>
       /// Returns the current double-click interval in milliseconds; it is private and reached only
       /// through GetMouseDoubleClickSpeed.
       /// </summary>
       [DllImport("user32.dll")]
       private static extern uint GetDoubleClickTime();

       /// <summary>
       /// Public as well as wrapped by SetMouseDoubleClickSpeed, so callers can use either form;
       /// the wrapper discards its int result.
       /// </summary>
       [DllImport("user32.dll")]
       public static extern int SetDoubleClickTime(int wCount);   //此为设置“双击速度”的函数
       #endregion


       #region 设置双击时间

       /// <summary>
        /// 设置双击时间
        /// </summary>
        /// <param name="speed">时间毫秒</param>
        public static void SetMouseDoubleClickSpeed(int speed)
        {
            // Sets the system-wide interval that separates two single clicks from a double click;
            // for example, 500 means that two clicks up to 500 ms apart count as a double click.
            SetDoubleClickTime(speed);
        }


       /// <summary>
        /// 获取双击时间
        /// </summary>
        public static uint GetMouseDoubleClickSpeed()
        {
            return GetDoubleClickTime();
        }

       #endregion


       #region 设置鼠标速度

       /// <summary>
       /// 设置鼠标速度
       /// </summary>
       public static void SetMouseSpeed(uint speed)
       {
           // For SPI_SETMOUSESPEED the speed goes directly in pvParam as a number rather than
           // through a pointer, and uiParam stays 0; Windows uses a scale of 1 to 20.
           SystemParametersInfo(SPI_SETMOUSESPEED, 0, speed, SPI_SETWHEELSCROLLLINES);
       }


       /// <summary>
       /// 获取当前鼠标级数
       /// </summary>
       public static int GetMouseSpeed()
       {
           // Reads the setting back through SystemInformation.MouseSpeed, which uses the same 1 to
           // 20 scale that SetMouseSpeed writes.
           return SystemInformation.MouseSpeed;
       }

       #endregion


       #region 设置鼠标加速值

       /// <summary>
       /// 设置鼠标加速
       /// </summary>
       public static void SetMouseThreshold(uint[] data)
       {
           // data must hold the three values that SPI_SETMOUSE expects, the two thresholds and the
           // acceleration, and is passed by address through the array overload.
           SystemParametersInfo(SPI_SETMOUSE, 0, data, SPI_SETWHEELSCROLLLINES);
       }
       /// <summary>
       /// 获取当前鼠标加速值
       /// </summary>
       public static uint[] GetMouseThreshold()
       {

           // Three slots because SPI_GETMOUSE writes three values; the bool result is not checked,
           // so if the call fails the caller receives all zeros.
           uint[] datad = new uint[3];
           SystemParametersInfo(SPI_GETMOUSE, 0, datad, SPI_SETWHEELSCROLLLINES);
           return datad;
       }

       #endregion


       #region 设置鼠标滚轮速度

       /// <summary>
       /// 设置鼠标滚轮
       /// </summary>
       public static void SetMouseWheelSpeed(UInt32 speed)
       {
           // Here the line count goes in uiParam and pvParam is 0, the reverse of SetMouseSpeed;
           // for example, speed 3 makes one wheel notch scroll three lines.
           SystemParametersInfo(SPI_SETWHEELSCROLLLINES, speed, 0, SPI_SETWHEELSCROLLLINES);
       }


       /// <summary>
       /// 获取当前鼠标滚轮
       /// </summary>
       public static int GetMouseWheelSpeed()
       {
           // Reads the current lines-per-notch setting from SystemInformation rather than through
           // SystemParametersInfo.
           return SystemInformation.MouseWheelScrollLines;
       }

        #endregion


       #region 背景裁剪

       /// <summary>
        /// 裁剪背景图片的一部分
        /// </summary>
        /// <param name="ImgUri">背景图片的相对路径</param>
        public static BitmapSource GetPartImage(string ImgUri, int X, int Y, int Width, int Height)
        {
            // ImgUri is parsed with UriKind.Relative before BitmapFrame.Create loads the image
            // from it.
            BitmapFrame image = BitmapFrame.Create(new Uri(ImgUri, UriKind.Relative));
            // X, Y, Width and Height are pixel values in the source image; for example, (10, 20,
            // 14, 14) returns the 14 by 14 block whose top-left corner is at column 10, row 20.
            return new CroppedBitmap(image, new Int32Rect(X, Y, Width, Height));
        }

       #endregion


       #region 键码转换函数

       /// <summary>
        /// PC键码转为键盘键码
        /// </summary>
        public static string KeyValueToStr(KeyEventArgs e)
        {

            // Stays null when the key is not in the table below, so callers get null for keys the
            // table lacks, such as F13.
            string str = null;
            // ToString("x2") gives at least two lowercase hex digits, and ToUpper makes them match
            // the uppercase case labels; for example, Enter with KeyValue 13 becomes "0d", then
            // "0D", and maps to "Return".
            string key = e.KeyValue.ToString("x2").ToUpper();   //将键值转为十六进制大写字母
            switch (key)
            {
                // Left and right modifiers have separate codes, so each side gets its own name
                // here and later its own bit in PCKeyToUSBKey.
                case "A2": str = "Left Ctrl"; break;
                case "A0": str = "Left Shift"; break;
                case "A4": str = "Left Alt"; break;
                case "5B": str = "Left GUI"; break;       //windows win+
                case "A3": str = "Right Ctrl"; break;
                case "A1": str = "Right Shift"; break;
                case "A5": str = "Right Alt"; break;
                case "5C": str = "Right GUI"; break;

                // Letters and main-row digits use their character codes; for example, "41" is 65,
                // the code of A, and "30" is 48, the code of 0.
                case "41": str = "A"; break;
                case "42": str = "B"; break;
                case "43": str = "C"; break;
                case "44": str = "D"; break;
                case "45": str = "E"; break;
                case "46": str = "F"; break;
                case "47": str = "G"; break;
                case "48": str = "H"; break;
                case "49": str = "I"; break;
                case "4A": str = "J"; break;
                case "4B": str = "K"; break;
                case "4C": str = "L"; break;
                case "4D": str = "M"; break;
                case "4E": str = "N"; break;
                case "4F": str = "O"; break;
                case "50": str = "P"; break;
                case "51": str = "Q"; break;
                case "52": str = "R"; break;
                case "53": str = "S"; break;
                case "54": str = "T"; break;
                case "55": str = "U"; break;
                case "56": str = "V"; break;
                case "57": str = "W"; break;
                case "58": str = "X"; break;
                case "59": str = "Y"; break;
                case "5A": str = "Z"; break;
                case "31": str = "1"; break;
                case "32": str = "2"; break;
                case "33": str = "3"; break;
                case "34": str = "4"; break;
                case "35": str = "5"; break;
                case "36": str = "6"; break;
                case "37": str = "7"; break;
                case "38": str = "8"; break;
                case "39": str = "9"; break;
                case "30": str = "0"; break;
                case "0D": str = "Return"; break;
                case "1B": str = "ESC"; break;
                case "08": str = "BackSpace"; break;
                case "09": str = "Tab"; break;
                case "20": str = "Space"; break;
                // Main-keyboard punctuation; these exact strings are what PCKeyToUSBKey matches
                // on, so renaming one here breaks that lookup unless both change together.
                case "BD": str = "-"; break;
                case "BB": str = "="; break;
                case "DB": str = "["; break;
                case "DD": str = "]"; break;
                case "DC": str = "|"; break;
                case "BA": str = ";"; break;
                case "DE": str = "'"; break;
                case "C0": str = "`"; break;
                case "BC": str = ","; break;
                case "BE": str = "."; break;
                case "BF": str = "?"; break;
                case "14": str = "Caps Lock"; break;
                case "70": str = "F1"; break;
                case "71": str = "F2"; break;
                case "72": str = "F3"; break;
                case "73": str = "F4"; break;
                case "74": str = "F5"; break;
                case "75": str = "F6"; break;
                case "76": str = "F7"; break;
                case "77": str = "F8"; break;
                case "78": str = "F9"; break;
                case "79": str = "F10"; break;
                case "7A": str = "F11"; break;
                case "7B": str = "F12"; break;
                case "2C": str = "Print Screen"; break;
                case "91": str = "Scroll Lock"; break;
                case "13": str = "Pause"; break;
                case "2D": str = "Insert"; break;
                case "24": str = "Home"; break;
                case "21": str = "Page Up"; break;
                // The name is spelled "Delect", and the same spelling appears in PCKeyToUSBKey and
                // USBKeyToStr, so all three must change together.
                case "2E": str = "Delect"; break;
                case "23": str = "End"; break;
                case "22": str = "Page Down"; break;
                case "27": str = "Right Arrow"; break;
                case "25": str = "Left Arrow"; break;
                case "28": str = "Down Arrow"; break;
                case "26": str = "Up Arrow"; break;
                case "90": str = "Num Lock"; break;
                case "6A": str = "*"; break;
                // Keypad minus yields "-" just like the main-row "BD" case, so after PCKeyToUSBKey
                // both keys give 0x2D; keypad "." below shares 0x37 with the main-row "." in the
                // same way.
                case "6D": str = "-"; break;
                case "6B": str = "+"; break;
                // Keypad digits get the distinct names Pad0 to Pad9, so they do not collide with
                // the main-row digit names.
                case "61": str = "Pad1"; break;
                case "62": str = "Pad2"; break;
                case "63": str = "Pad3"; break;
                case "64": str = "Pad4"; break;
                case "65": str = "Pad5"; break;
                case "66": str = "Pad6"; break;
                case "67": str = "Pad7"; break;
                case "68": str = "Pad8"; break;
                case "69": str = "Pad9"; break;
                case "60": str = "Pad0"; break;
                case "6E": str = "."; break;
                case "5D": str = "App"; break;
            }
            return str;
        }

        /// <summary>
        /// PC键码转为键盘键码
        /// </summary>
        public static UInt16 PCKeyToUSBKey(string str)
        {
            // Starts at 0, which is also the result for any name not listed, null included,
            // because there is no default case and switching on a null string matches nothing.
            UInt16 index = 0;
            string result = str;
            switch (str)
            {
                // Modifiers are single bits in the high byte, 0x0100 through 0x8000, while every
                // other key fits in the low byte; for example, "Left Shift" gives 0x0200 and "A"
                // gives 0x04.
                case "Left Ctrl": index = 0x0100; break;
                case "Left Shift": index = 0x0200; break;
                case "Left Alt": index = 0x0400; break;
                case "Left GUI": index = 0x0800; break;
                case "Right Ctrl": index = 0x1000; break;
                case "Right Shift": index = 0x2000; break;
                case "Right Alt": index = 0x4000; break;
                case "Right GUI": index = 0x8000; break;
                // Letters run upward from 0x04 in alphabet order, so "Z" is 0x04 + 25 = 0x1D.
                case "A": index = 0x04; break;
                case "B": index = 0x05; break;
                case "C": index = 0x06; break;
                case "D": index = 0x07; break;
                case "E": index = 0x08; break;
                case "F": index = 0x09; break;
                case "G": index = 0x0A; break;
                case "H": index = 0x0B; break;
                case "I": index = 0x0C; break;
                case "J": index = 0x0D; break;
                case "K": index = 0x0E; break;
                case "L": index = 0x0F; break;
                case "M": index = 0x10; break;
                case "N": index = 0x11; break;
                case "O": index = 0x12; break;
                case "P": index = 0x13; break;
                case "Q": index = 0x14; break;
                case "R": index = 0x15; break;
                case "S": index = 0x16; break;
                case "T": index = 0x17; break;
                case "U": index = 0x18; break;
                case "V": index = 0x19; break;
                case "W": index = 0x1A; break;
                case "X": index = 0x1B; break;
                case "Y": index = 0x1C; break;
                case "Z": index = 0x1D; break;
                // Digits start with "1" at 0x1E, and "0" comes last at 0x27 rather than first.
                case "1": index = 0x1E; break;
                case "2": index = 0x1F; break;
                case "3": index = 0x20; break;
                case "4": index = 0x21; break;
                case "5": index = 0x22; break;
                case "6": index = 0x23; break;
                case "7": index = 0x24; break;
                case "8": index = 0x25; break;
                case "9": index = 0x26; break;
                case "0": index = 0x27; break;
                case "Return": index = 0x28; break;
                case "ESC": index = 0x29; break;
                case "BackSpace": index = 0x2A; break;
                case "Tab": index = 0x2B; break;
                case "Space": index = 0x2C; break;
                case "-": index = 0x2D; break;
                case "=": index = 0x2E; break;
                case "[": index = 0x2F; break;
                case "]": index = 0x30; break;
                case "|": index = 0x31; break;
                // No name maps to 0x32, so the codes skip from 0x31 to 0x33 here.
                case ";": index = 0x33; break;
                case "'": index = 0x34; break;
                case "`": index = 0x35; break;
                case ",": index = 0x36; break;
                case ".": index = 0x37; break;
                case "?": index = 0x38; break;
                case "Caps Lock": index = 0x39; break;
                case "F1": index = 0x3A; break;
                case "F2": index = 0x3B; break;
                case "F3": index = 0x3C; break;
                case "F4": index = 0x3D; break;
                case "F5": index = 0x3E; break;
                case "F6": index = 0x3F; break;
                case "F7": index = 0x40; break;
                case "F8": index = 0x41; break;
                case "F9": index = 0x42; break;
                case "F10": index = 0x43; break;
                case "F11": index = 0x44; break;
                case "F12": index = 0x45; break;
                case "Print Screen": index = 0x46; break;
                case "Scroll Lock": index = 0x47; break;
                case "Pause": index = 0x48; break;
                case "Insert": index = 0x49; break;
                case "Home": index = 0x4A; break;
                case "Page Up": index = 0x4B; break;
                case "Delect": index = 0x4C; break;
                case "End": index = 0x4D; break;
                case "Page Down": index = 0x4E; break;
                case "Right Arrow": index = 0x4F; break;
                case "Left Arrow": index = 0x50; break;
                case "Down Arrow": index = 0x51; break;
                case "Up Arrow": index = 0x52; break;
                case "Num Lock": index = 0x53; break;
                // 0x54, 0x56 and 0x58 are never produced: "*" and "+" take 0x55 and 0x57, and the
                // keypad "-" was already matched above as 0x2D.
                case "*": index = 0x55; break;
                case "+": index = 0x57; break;
                // Keypad digits follow the main-row pattern, with "Pad1" at 0x59 through "Pad9" at
                // 0x61 and "Pad0" last at 0x62.
                case "Pad1": index = 0x59; break;
                case "Pad2": index = 0x5A; break;
                case "Pad3": index = 0x5B; break;
                case "Pad4": index = 0x5C; break;
                case "Pad5": index = 0x5D; break;
                case "Pad6": index = 0x5E; break;
                case "Pad7": index = 0x5F; break;
                case "Pad8": index = 0x60; break;
                case "Pad9": index = 0x61; break;
                case "Pad0": index = 0x62; break;
                // "App" at 0x65 is the only code above 0x62; nothing maps to 0x63 or 0x64.
                case "App": index = 0x65; break;
            }
            return index;
        }

       /// <summary>
       /// 设备返回值转为键盘键码
       /// </summary>
        public static string USBKeyToStr(UInt16 data)
        {
            // Mirrors PCKeyToUSBKey case for case, so for every name that PCKeyToUSBKey accepts,
            // USBKeyToStr(PCKeyToUSBKey(name)) gives the same name back.
            string str = null;
            switch (data)
            {
                // 0x0000 returns null explicitly, the same result as any unlisted value.
                case 0x0000: str = null; break;
                // Only exact values match, so a code that combines a modifier bit with a key, such
                // as 0x0104, is not a case and returns null.
                case 0x0100: str = "Left Ctrl"; break;
                case 0x0200: str = "Left Shift"; break;
                case 0x0400: str = "Left Alt"; break;
                case 0x0800: str = "Left GUI"; break;
                case 0x1000: str = "Right Ctrl"; break;
                case 0x2000: str = "Right Shift"; break;
                case 0x4000: str = "Right Alt"; break;
                case 0x8000: str = "Right GUI"; break;
                case 0x04: str = "A"; break;
                case 0x05: str = "B"; break;
                case 0x06: str = "C"; break;
                case 0x07: str = "D"; break;
                case 0x08: str = "E"; break;
                case 0x09: str = "F"; break;
                case 0x0A: str = "G"; break;
                case 0x0B: str = "H"; break;
                case 0x0C: str = "I"; break;
                case 0x0D: str = "J"; break;
                case 0x0E: str = "K"; break;
                case 0x0F: str = "L"; break;
                case 0x10: str = "M"; break;
                case 0x11: str = "N"; break;
                case 0x12: str = "O"; break;
                case 0x13: str = "P"; break;
                case 0x14: str = "Q"; break;
                case 0x15: str = "R"; break;
                case 0x16: str = "S"; break;
                case 0x17: str = "T"; break;
                case 0x18: str = "U"; break;
                case 0x19: str = "V"; break;
                case 0x1A: str = "W"; break;
                case 0x1B: str = "X"; break;
                case 0x1C: str = "Y"; break;
                case 0x1D: str = "Z"; break;
                case 0x1E: str = "1"; break;
                case 0x1F: str = "2"; break;
                case 0x20: str = "3"; break;
                case 0x21: str = "4"; break;
                case 0x22: str = "5"; break;
                case 0x23: str = "6"; break;
                case 0x24: str = "7"; break;
                case 0x25: str = "8"; break;
                case 0x26: str = "9"; break;
                case 0x27: str = "0"; break;
                case 0x28: str = "Return"; break;
                case 0x29: str = "ESC"; break;
                case 0x2A: str = "BackSpace"; break;
                case 0x2B: str = "Tab"; break;
                case 0x2C: str = "Space"; break;
                case 0x2D: str = "-"; break;
                case 0x2E: str = "="; break;
                case 0x2F: str = "["; break;
                case 0x30: str = "]"; break;
                case 0x31: str = "|"; break;
                case 0x33: str = ";"; break;
                case 0x34: str = "'"; break;
                case 0x35: str = "`"; break;
                case 0x36: str = ","; break;
                case 0x37: str = "."; break;
                case 0x38: str = "?"; break;
                case 0x39: str = "Caps Lock"; break;
                case 0x3A: str = "F1"; break;
                case 0x3B: str = "F2"; break;
                case 0x3C: str = "F3"; break;
                case 0x3D: str = "F4"; break;
                case 0x3E: str = "F5"; break;
                case 0x3F: str = "F6"; break;
                case 0x40: str = "F7"; break;
                case 0x41: str = "F8"; break;
                case 0x42: str = "F9"; break;
                case 0x43: str = "F10"; break;
                case 0x44: str = "F11"; break;
                case 0x45: str = "F12"; break;
                case 0x46: str = "Print Screen"; break;
                case 0x47: str = "Scroll Lock"; break;
                case 0x48: str = "Pause"; break;
                case 0x49: str = "Insert"; break;
                case 0x4A: str = "Home"; break;
                case 0x4B: str = "Page Up"; break;
                case 0x4C: str = "Delect"; break;
                case 0x4D: str = "End"; break;
                case 0x4E: str = "Page Down"; break;
                case 0x4F: str = "Right Arrow"; break;
                case 0x50: str = "Left Arrow"; break;
                case 0x51: str = "Down Arrow"; break;
                case 0x52: str = "Up Arrow"; break;
                case 0x53: str = "Num Lock"; break;
                case 0x55: str = "*"; break;
                case 0x57: str = "+"; break;
                case 0x59: str = "Pad1"; break;
                case 0x5A: str = "Pad2"; break;
                case 0x5B: str = "Pad3"; break;
                case 0x5C: str = "Pad4"; break;
                case 0x5D: str = "Pad5"; break;
                case 0x5E: str = "Pad6"; break;
                case 0x5F: str = "Pad7"; break;
                case 0x60: str = "Pad8"; break;
                case 0x61: str = "Pad9"; break;
                case 0x62: str = "Pad0"; break;
                case 0x65: str = "App"; break;
            }
            return str;
        }
       #endregion

       #region 写参数到文件，以及从文件中读取参数

       /// <summary>
        /// 写数据到文件
        /// </summary>
        public static void WriteDataToFile(byte[] data)
        {
            // Nothing is written unless the user confirms the dialog; on cancel the method returns
            // without any message.
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();  //创建可保存对话框
            // The start folder is the macro subfolder of the process's current directory, which
            // can differ from the program's own folder if the working directory changes.
            sfd.InitialDirectory = Directory.GetCurrentDirectory() + "\\macro";
            sfd.Filter = GlobalVariable.MacroLoadAndSaveFileType;  //文件类型
            // With AddExtension set, the dialog appends the filter's extension when the typed name
            // has none.
            sfd.AddExtension = true;                          //自动添加后缀名
            sfd.Title = GlobalVariable.MacroLoadAndSaveWriteFileTitle;     //文件标题

            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                // An IOException is swallowed without any message, while other exceptions, such as
                // UnauthorizedAccessException, propagate to the caller.
                try
                {
                    // FileMode.Create replaces any existing file of that name, so saving over a
                    // file discards its old contents and leaves exactly data.Length bytes.
                    FileStream fileStream = new FileStream(sfd.FileName, FileMode.Create);  //创建写入文件
                    fileStream.Write(data, 0, data.Length);    //写入数据
                    fileStream.Flush();                             //提交数据
                    fileStream.Close();                             //关闭文件
                }
                catch (IOException) { }
            }
        }


       /// <summary>
        /// 从文件读数据
        /// </summary>
        public static byte[] ReadDataFromFile()
        {
            // Fixed 256-byte buffer: the caller always gets 256 bytes, and any bytes not filled by
            // the read stay zero, so a cancelled dialog or a failed open returns all zeros.
            byte[] data = new byte[256];

            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.InitialDirectory = Directory.GetCurrentDirectory() + "\\macro";
            ofd.Filter = GlobalVariable.MacroLoadAndSaveFileType;  //文件类型
            ofd.AddExtension = true;                        //自动添加后缀名
            ofd.Title = GlobalVariable.MacroLoadAndSaveReadFileTitle;     //文件标题
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // FileMode.Open requires an existing file; a missing one raises
                    // FileNotFoundException, which is an IOException, so the catch below ignores
                    // it.
                    FileStream fileStream = new FileStream(ofd.FileName, FileMode.Open);  //创建读取文件

                    // The path is stored as soon as the file opens and before the read, so
                    // GlobalVariable.filePath is updated even if Read then fails.
                    GlobalVariable.filePath = fileStream.Name;

                    // A single Read call is made, so at most 256 bytes are taken and anything
                    // longer in the file is ignored.
                    fileStream.Read(data, 0, data.Length);      //读取数据
                    fileStream.Close();                         //关闭文件
                }
                catch (IOException) { }
            }
            // A cancelled dialog leaves GlobalVariable.filePath unchanged, which is the only thing
            // that tells that case apart from a file of zeros.
            return data;
        }

       #endregion
    }
}
