/*
 * Holds the program's shared settings as static members of one class. It covers the selected
 * report rate and lighting mode, DPI slot values and steps, and key-function codes. It also holds
 * the macro buffers and limits, localized display strings and ARGB colour bytes for each page. The
 * class runs no logic of its own. Each member is a const or a static field that other code reads
 * and assigns directly, so together they act as process-wide state. Consts are fixed codes and
 * limits. Static fields start at the defaults written here, mostly 0, false or null, and change
 * only when a caller assigns them.
 */
using System;

namespace DRARINIX
{
    /// <summary>
    /// All members are static or const, so they are reached through the type name, as
    /// GlobalVariable.Rate500 is in the initializers below. A value written by one caller is seen
    /// by every later reader. The class declares no locking, so the order in which callers write
    /// and read these fields decides what each reader sees.
    /// </summary>
    class GlobalVariable
    {
        /// <summary>
        /// 设置回报率
        /// </summary>
        public static bool isRateChoice = false;
        /// <summary>
        /// Report-rate codes run 0x01 to 0x04 in the order 125, 250, 500 and 1000. isRateChoice is
        /// a separate flag and holds no rate code.
        /// </summary>
        public const Byte Rate125 = 0x01;
        public const Byte Rate250 = 0x02;
        public const Byte Rate500 = 0x03;
        public const Byte Rate1000 = 0x04;
        /// <summary>
        /// Starts at Rate500, so the stored code is 0x03 until a caller assigns another. Being
        /// static, that choice is shared by every reader for the rest of the process.
        /// </summary>
        public static Byte RateData = GlobalVariable.Rate500;

        /// <summary>
        /// 设置RGB
        /// </summary>
        ///
        public static Byte RGBMode = GlobalVariable.RGBModeIsOpen;           //RGB灯光模式
        /// <summary>
        /// Mode codes run from 0x00 to 0x05. RGBMode above starts at this 0x00 value, not at
        /// RGBModeIsClose.
        /// </summary>
        public const Byte RGBModeIsOpen = 0x00;                              //呼吸灯模式
        /// <summary>
        /// Mode codes are consecutive, each one more than the previous, so a further code after
        /// RGBModeIs768ColorCycle would be 0x06. They are a different set from the lighting bytes
        /// SingleBreath to Show768Color further down, which are multiples of 0x20 instead.
        /// </summary>
        public const Byte RGBModeIsClose = 0x01;                             //关
        public const Byte RGBModeIsAlwaysOn = 0x02;                          //常亮
        public const Byte RGBModeIs6ColorCycle = 0x03;                       //6色循环
        public const Byte RGBModeIs12ColorCycle = 0x04;                      //12色循环
        public const Byte RGBModeIs768ColorCycle = 0x05;                     //768色循环

        //DPI
        public static Byte DPI1Color = 0;
        /// <summary>
        /// Four per-slot bytes, one for each DPI slot, all starting at 0. Each is a separate field
        /// rather than an array, so code that walks the slots has to name all four.
        /// </summary>
        public static Byte DPI2Color = 0;
        public static Byte DPI3Color = 0;
        public static Byte DPI4Color = 0;

        /// <summary>
        ///redo DPI
        /// </summary>
        /// 
        public static Byte ReDPI1 = 0;
        /// <summary>
        /// A second set of four per-slot bytes, kept apart from DPI1Color to DPI4Color. All start
        /// at 0, and nothing in this class copies one set into the other.
        /// </summary>
        public static Byte ReDPI2 = 0;
        public static Byte ReDPI3 = 0;
        public static Byte ReDPI4 = 0;


        /// <summary>
        /// 选择键、macro键
        /// </summary>
        /// 
        public static Byte CPIKeyFunc = GlobalVariable.CPIKeyAsCPISW;          //当前CPI键功能
        /// <summary>
        /// Starts at 0, which equals none of the choiceKey1 to choiceKey5 codes below, so a fresh
        /// value matches no key until one of the five codes 1 to 5 is stored.
        /// </summary>
        public static Byte choiceKeyFlag = 0;
        public const Byte choiceKey1 = 1;
        public const Byte choiceKey2 = 2;
        public const Byte choiceKey3 = 3;
        public const Byte choiceKey4 = 4;
        public const Byte choiceKey5 = 5;
        /// <summary>
        /// Sets the first dimension of isNewMacro, macroNameStr, macroKeyPressStr, ListBoxItemData,
        /// MacroData, MacroType and LoopCount, so valid macro indexes run 0 to 19.
        /// </summary>
        public const int MaxMacroCount = 20;
        /// <summary>
        /// Only RecordDelayFlag is true at start. Nothing in this class keeps the three delay flags
        /// mutually exclusive, so that rests on whatever code sets them.
        /// </summary>
        public static Boolean RecordDelayFlag = true;
        public static Boolean DefaultDelayFlag = false;
        public static Boolean NonDelayFlag = false;
        /// <summary>
        /// The length in brackets and the number of initializer elements must match, or C# will not
        /// compile. Growing MaxMacroCount therefore means extending this list of 20 false values,
        /// and the same holds for macroNameStr, MacroType and LoopCount.
        /// </summary>
        public static bool[] isNewMacro = new bool[MaxMacroCount] {false, false , false, false, false, false, false, false ,
            false , false , false , false , false , false , false , false , false , false , false , false};
        /// <summary>
        /// Each default name is "Macro n", with n one more than the index: index 0 holds "Macro 1"
        /// and index 19 holds "Macro 20". The array is static and not readonly, so replacing an
        /// entry renames that macro for the whole process.
        /// </summary>
        public static string[] macroNameStr = new string[MaxMacroCount] {"Macro 1","Macro 2","Macro 3","Macro 4","Macro 5",
        "Macro 6","Macro 7","Macro 8","Macro 9","Macro 10","Macro 11","Macro 12","Macro 13","Macro 14","Macro 15","Macro 16",
            "Macro 17","Macro 18","Macro 19","Macro 20"
        };
        /// <summary>
        /// Key-function codes fill 0xE0 to 0xFC, with 0xEB and 0xF4 left unassigned, 27 codes in
        /// all. Back is 0xE0 and Front 0xE1, so numeric order differs from declaration order.
        /// CPIKeyFunc above starts at CPIKeyAsCPISW, 0xE8.
        /// </summary>
        public const Byte CPIKeyAsFront = 0xE1;
        public const Byte CPIKeyAsBack = 0xE0;
        public const Byte CPIKeyAsCtrl = 0xE2;
        public const Byte CPIKeyAsWin = 0xE3;
        public const Byte CPIKeyAsBrowse = 0xE4;
        public const Byte CPIKeyAsDoubleClick = 0xE5;
        public const Byte CPIKeyAsSniper = 0xE6;
        public const Byte CPIKeyAsRGB = 0xE7;
        public const Byte CPIKeyAsCPISW = 0xE8;
        public const Byte CPIKeyASCPIPlus = 0xE9;
        public const Byte CPIKeyAsCPIMinus = 0xEA;
        /// <summary>
        /// The media-control codes from here to CPIKeyAsVolumeDown run 0xEC to 0xF3 without a gap.
        /// </summary>
        public const Byte CPIKeyAsPalyOrPause = 0xEC;
        public const Byte CPIKeyAsVolumeOff = 0xED;
        public const Byte CPIKeyAsUpMusic = 0xEE;
        public const Byte CPIKeyAsDownMusic = 0xEF;
        public const Byte CPIKeyAsStop = 0xF0;
        public const Byte CPIKeyAsOpenMedia = 0xF1;
        public const Byte CPIKeyAsVolumeUp = 0xF2;
        public const Byte CPIKeyAsVolumeDown = 0xF3;
        /// <summary>
        /// After the unused 0xF4 the codes resume at 0xF5 and run without gaps to 0xFC.
        /// </summary>
        public const Byte CPIKeyAsShowDest = 0xF5;
        public const Byte CPIKeyAsCopy = 0xF6;
        public const Byte CPIKeyAsPaste = 0xF7;
        public const Byte CPIKeyAsPageUp = 0xF8;
        public const Byte CPIKeyAsPageDown = 0xF9;
        public const Byte CPIKeyAsMyComputer = 0xFA;
        public const Byte CPIKeyAsCalculator = 0xFB;
        public const Byte CPIKeyAsCloseWindow = 0xFC;
        /// <summary>
        /// Sensor gear values step by 0x20: each is the zero-based gear index shifted left by five
        /// bits. Gear 3 gives 2 &lt;&lt; 5 = 0x40 and gear 4 gives 3 &lt;&lt; 5 = 0x60, so the low
        /// five bits of all four are zero.
        /// </summary>
        public const Byte SensorCPI1Gear = 0x00;
        public const Byte SensorCPI2Gear = 0x20;
        public const Byte SensorCPI3Gear = 0x40;
        public const Byte SensorCPI4Gear = 0x60;
        /// <summary>
        /// These lighting bytes are all multiples of 0x20 and use only the top three bits: AlwayOn
        /// 0x00, SingleBreath 0x40, Show6Color 0x60, Show12Color 0x80, Show768Color 0xA0 and
        /// CloseRGB 0xE0. They are typed int although each fits in a byte.
        /// </summary>
        public const int SingleBreath = 0x40;
        public const int CloseRGB = 0xE0;
        public const int AlwayOn = 0x00;
        public const int Show6Color = 0x60;
        public const int Show12Color = 0x80;
        public const int Show768Color = 0xA0;
        /// <summary>
        /// Four per-slot defaults given as raw ints. Nothing in this class derives them from the
        /// gear or lighting constants above, so each one is changed as a whole value.
        /// </summary>
        public const int SensorColorAndDPI1Default = 0x03;
        public const int SensorColorAndDPI2Default = 0x85;
        public const int SensorColorAndDPI3Default = 0x4B;
        public const int SensorColorAndDPI4Default = 0xAF;
        /// <summary>
        /// Holds 200 (0x00C8) at start, the same as the step between the DPIDataStr strings below.
        /// </summary>
        public static int DPIGearData = 0x00C8;    //200
        /// <summary>
        /// One flag for each of the four DPI arrows, followed by three flags for mouse speed,
        /// double-click and wheel speed. All seven start at 0x00.
        /// </summary>
        public static Byte DPIArrow1MouseUpFlag = 0x00;
        public static Byte DPIArrow2MouseUpFlag = 0x00;
        public static Byte DPIArrow3MouseUpFlag = 0x00;
        public static Byte DPIArrow4MouseUpFlag = 0x00;
        public static Byte MouseMoveSpeedUpFlag = 0x00;
        public static Byte DoubleClickUpFlag = 0x00;
        public static Byte WheelSpeedUpFlag = 0x00;
        
        /// <summary>
        /// Step codes for arrow 1 run 1 to 16 (0x01 to 0x10). The four sets DPIArrow1Up to
        /// DPIArrow4Up hold identical values, so a step value alone does not show which arrow it
        /// came from.
        /// </summary>
        public const byte DPIArrow1Up1 = 0x01;
        public const byte DPIArrow1Up2 = 0x02;
        public const byte DPIArrow1Up3 = 0x03;
        public const byte DPIArrow1Up4 = 0x04;
        public const byte DPIArrow1Up5 = 0x05;
        public const byte DPIArrow1Up6 = 0x06;
        public const byte DPIArrow1Up7 = 0x07;
        public const byte DPIArrow1Up8 = 0x08;
        public const byte DPIArrow1Up9 = 0x09;
        public const byte DPIArrow1Up10 = 0x0A;
        public const byte DPIArrow1Up11 = 0x0B;
        public const byte DPIArrow1Up12 = 0x0C;
        public const byte DPIArrow1Up13 = 0x0D;
        public const byte DPIArrow1Up14 = 0x0E;
        public const byte DPIArrow1Up15 = 0x0F;
        public const byte DPIArrow1Up16 = 0x10;

        /// <summary>
        /// Same 1 to 16 values as the arrow 1 set.
        /// </summary>
        public const byte DPIArrow2Up1 = 0x01;
        public const byte DPIArrow2Up2 = 0x02;
        public const byte DPIArrow2Up3 = 0x03;
        public const byte DPIArrow2Up4 = 0x04;
        public const byte DPIArrow2Up5 = 0x05;
        public const byte DPIArrow2Up6 = 0x06;
        public const byte DPIArrow2Up7 = 0x07;
        public const byte DPIArrow2Up8 = 0x08;
        public const byte DPIArrow2Up9 = 0x09;
        public const byte DPIArrow2Up10 = 0x0A;
        public const byte DPIArrow2Up11 = 0x0B;
        public const byte DPIArrow2Up12 = 0x0C;
        public const byte DPIArrow2Up13 = 0x0D;
        public const byte DPIArrow2Up14 = 0x0E;
        public const byte DPIArrow2Up15 = 0x0F;
        public const byte DPIArrow2Up16 = 0x10;

        public const byte DPIArrow3Up1 = 0x01;
        public const byte DPIArrow3Up2 = 0x02;
        public const byte DPIArrow3Up3 = 0x03;
        public const byte DPIArrow3Up4 = 0x04;
        public const byte DPIArrow3Up5 = 0x05;
        public const byte DPIArrow3Up6 = 0x06;
        public const byte DPIArrow3Up7 = 0x07;
        public const byte DPIArrow3Up8 = 0x08;
        public const byte DPIArrow3Up9 = 0x09;
        public const byte DPIArrow3Up10 = 0x0A;
        public const byte DPIArrow3Up11 = 0x0B;
        public const byte DPIArrow3Up12 = 0x0C;
        public const byte DPIArrow3Up13 = 0x0D;
        public const byte DPIArrow3Up14 = 0x0E;
        public const byte DPIArrow3Up15 = 0x0F;
        public const byte DPIArrow3Up16 = 0x10;

        public const byte DPIArrow4Up1 = 0x01;
        public const byte DPIArrow4Up2 = 0x02;
        public const byte DPIArrow4Up3 = 0x03;
        public const byte DPIArrow4Up4 = 0x04;
        public const byte DPIArrow4Up5 = 0x05;
        public const byte DPIArrow4Up6 = 0x06;
        public const byte DPIArrow4Up7 = 0x07;
        public const byte DPIArrow4Up8 = 0x08;
        public const byte DPIArrow4Up9 = 0x09;
        public const byte DPIArrow4Up10 = 0x0A;
        public const byte DPIArrow4Up11 = 0x0B;
        public const byte DPIArrow4Up12 = 0x0C;
        public const byte DPIArrow4Up13 = 0x0D;
        public const byte DPIArrow4Up14 = 0x0E;
        public const byte DPIArrow4Up15 = 0x0F;
        public const byte DPIArrow4Up16 = 0x10;
        /// <summary>
        /// Seventeen display strings from "0" to "3200" in steps of 200; the suffix of each name is
        /// its text, so DPIDataStr1600 is "1600". As const strings their values are compiled into
        /// callers, so code in another assembly keeps the old text until rebuilt.
        /// </summary>
        public const string DPIDataStr0 = "0";
        public const string DPIDataStr200 = "200";
        public const string DPIDataStr400 = "400";
        public const string DPIDataStr600 = "600";
        public const string DPIDataStr800 = "800";
        public const string DPIDataStr1000 = "1000";
        public const string DPIDataStr1200 = "1200";
        public const string DPIDataStr1400 = "1400";
        public const string DPIDataStr1600 = "1600";
        public const string DPIDataStr1800 = "1800";
        public const string DPIDataStr2000 = "2000";
        public const string DPIDataStr2200 = "2200";
        public const string DPIDataStr2400 = "2400";
        public const string DPIDataStr2600 = "2600";
        public const string DPIDataStr2800 = "2800";
        public const string DPIDataStr3000 = "3000";
        public const string DPIDataStr3200 = "3200";
        /// <summary>
        /// Slot codes 1 to 4 for choosing a DPI slot. ChoiceDPIGearFlag starts at 0, which matches
        /// none of them.
        /// </summary>
        public const Byte ChoiceDPI1 = 0x01;
        public const Byte ChoiceDPI2 = 0x02;
        public const Byte ChoiceDPI3 = 0x03;
        public const Byte ChoiceDPI4 = 0x04;
        public static Byte ChoiceDPIGearFlag = 0;
        /// <summary>
        /// Image file names for macro list entries: key up, key down, delay and mouse.
        /// macroClockImageName is a separate name from macroKeyPressClock.
        /// </summary>
        public const string macroKeyPressUp = "up.png";
        public const string macroKeyPressDown = "wn.png";
        public const string macroKeyPressClock = "ck.png";
        public const string macroKeyPressMouse = "se.png";
        public const string macroClockImageName = "clock.png";
        /// <summary>
        /// Side-button event labels in Chinese: button 4 pressed, button 4 released, button 5
        /// pressed and button 5 released. Unlike the mouse event labels further down, these are
        /// fixed consts.
        /// </summary>
        public const string macroKeyPressMouse4KeyDown = @"4键按下";
        public const string macroKeyPressMouse4KeyUp = @"4键抬起";
        public const string macroKeyPressMouse5KeyDown = @"5键按下";
        public const string macroKeyPressMouse5KeyUp = @"5键盘抬起";
        /// <summary>
        /// Default-delay limits are 10 to 255 and are held twice, as a string and as an int.
        /// Editing one copy of a limit without the other lets the two disagree.
        /// </summary>
        public const string maxInputDefaultDelayStr = @"255";
        public const string minInputDefaultDelayStr = @"10";
        public const int maxInputDefaultDelayInt = 255;
        public const int minInputDefaultDelayInt = 10;
        /// <summary>
        /// Cycle-count bounds run from "1" to "255". Only the upper bound has an int twin,
        /// maxInputCycleCountInt.
        /// </summary>
        public const string maxInputCycleCountStr = @"255";
        public const string minInputCycleCountStr = @"1";
        public const int maxInputCycleCountInt = 255;
        /// <summary>
        /// Second dimension of macroKeyPressStr and MacroData, so each macro row has 256 slots with
        /// indexes 0 to 255. ListBoxItemData uses 512 instead, twice this size.
        /// </summary>
        public const int MaxMacroKeyCount = 256;
        /// <summary>
        /// Delay-mode codes 1 to 3 and play-mode codes 0 to 1 are separate value sets that overlap.
        /// 0x01 is MacroRecordDelayMode in one set and MacroOnceClickMode in the other, so the
        /// field holding a byte decides how it is read.
        /// </summary>
        public const Byte MacroRecordDelayMode = 0x01;
        public const Byte MacroDefaultDelayMode = 0x02;
        public const Byte MacroNonDelayMode = 0x03;
        public const Byte MacroCountMode = 0x00;
        public const Byte MacroOnceClickMode = 0x01;
        /// <summary>
        /// Entry limits per macro: 99 in delay modes and 50 in the non-delay mode. Both sit well
        /// inside the 256 slots each macro row provides.
        /// </summary>
        public const byte MaxDelayMacroKeyCount = 99;
        public const byte MaxNonDelayMacroKeyCount = 50;
        /// <summary>
        /// List-entry tags 0xF1 to 0xF5 are kept apart from the event flags below. They share
        /// numbers with CPIKeyAsOpenMedia, CPIKeyAsVolumeUp, CPIKeyAsVolumeDown and
        /// CPIKeyAsShowDest, so a tag means something only in the array it came from.
        /// </summary>
        public const Byte ListBoxKeyboardDownFlag = 0xF1;
        public const Byte ListBoxKeyboardUpFlag = 0xF2;
        public const Byte ListBoxMacroDelayFlag = 0xF3;
        public const Byte ListBoxMouseDownFlag = 0xF4;
        public const Byte ListBoxMouseUpFlag = 0xF5;
        /// <summary>
        /// The key-down, mouse-down and delay flags (0x80, 0x81, 0x82) all have bit 7 set, while
        /// the two up flags (0x08 and 0x01) do not. Testing bit 7 therefore separates presses and
        /// delays from releases.
        /// </summary>
        public const Byte KeyboardDownFlag = 0x80;
        public const Byte KeyboardUpFlag = 0x08;
        public const Byte MacroDelayFlag = 0x82;
        public const Byte MouseDownFlag = 0x81;
        public const Byte MouseUpFlag = 0x01;
        /// <summary>
        /// Mouse button values are single bits in the button layout of a USB HID mouse report, so
        /// several can be OR-ed into one byte. Left plus right gives 0x03, all five give 0x1F, and
        /// MouseReserveKey 0x00 sets no bit.
        /// </summary>
        public const Byte MouseLeftKey = 0x01;
        public const Byte MouseRightKey = 0x02;
        public const Byte MouseWheelKey = 0x04;
        public const Byte Mouse4Key = 0x08;
        public const Byte Mouse5Key = 0x10;
        public const Byte MouseReserveKey = 0x00;
        public const Byte NonKey = 0x00;
        /// <summary>
        /// Modifier values are one bit each, in the order of the USB HID keyboard modifier byte, so
        /// they combine by OR. LeftCtrl | LeftShift is 0x03 and RightCtrl | RightAlt is 0x50;
        /// NonKey (0x00) sets none.
        /// </summary>
        public const Byte LeftCtrl = 0x01;
        public const Byte LeftShift = 0x02;
        public const Byte leftAlt = 0x04;
        public const Byte LeftGUI = 0x08;
        public const Byte RightCtrl = 0x10;
        public const Byte RightShift = 0x20;
        public const Byte RightAlt = 0x40;
        public const Byte RightGUI = 0x80;
        /// <summary>
        /// Key codes follow the USB HID keyboard usage IDs. Letters run 0x04 to 0x1D in alphabet
        /// order, so a letter's code is 0x04 plus its position from A; for example, M is 0x04 + 12
        /// = 0x10.
        /// </summary>
        public const Byte KeyboardA = 0x04;
        public const Byte KeyboardB = 0x05;
        public const Byte KeyboardC = 0x06;
        public const Byte KeyboardD = 0x07;
        public const Byte KeyboardE = 0x08;
        public const Byte KeyboardF = 0x09;
        public const Byte KeyboardG = 0x0A;
        public const Byte KeyboardH = 0x0B;
        public const Byte KeyboardI = 0x0C;
        public const Byte KeyboardJ = 0x0D;
        public const Byte KeyboardK = 0x0E;
        public const Byte KeyboardL = 0x0F;
        public const Byte KeyboardM = 0x10;
        public const Byte KeyboardN = 0x11;
        public const Byte KeyboardO = 0x12;
        public const Byte KeyboardP = 0x13;
        public const Byte KeyboardQ = 0x14;
        public const Byte KeyboardR = 0x15;
        public const Byte KeyboardS = 0x16;
        public const Byte KeyboardT = 0x17;
        public const Byte KeyboardU = 0x18;
        public const Byte KeyboardV = 0x19;
        public const Byte KeyboardW = 0x1A;
        public const Byte KeyboardX = 0x1B;
        public const Byte KeyboardY = 0X1C;
        public const Byte KeyboardZ = 0x1D;
        /// <summary>
        /// Digits start at 1 and end with 0: Keyboard1 is 0x1E and Keyboard0 is 0x27. Digit d from
        /// 1 to 9 maps to 0x1D + d, so 5 gives 0x22.
        /// </summary>
        public const Byte Keyboard1 = 0x1E;
        public const Byte Keyboard2 = 0x1F;
        public const Byte Keyboard3 = 0x20;
        public const Byte Keyboard4 = 0x21;
        public const Byte Keyboard5 = 0x22;
        public const Byte Keyboard6 = 0x23;
        public const Byte Keyboard7 = 0x24;
        public const Byte Keyboard8 = 0x25;
        public const Byte Keyboard9 = 0x26;
        public const Byte Keyboard0 = 0x27;
        public const Byte KeyboardReturn = 0x28;
        public const Byte KeyboardESC = 0x29;
        public const Byte KeyboardBackSpace = 0x2A;
        public const Byte KeyboardTab = 0x2B;
        public const Byte KeyboardSpace = 0x2C;
        public const Byte KeyboardDash = 0x2D;
        public const Byte KeyboardEqual = 0x2E;
        public const Byte KeyboardLBracket = 0x2F;
        public const Byte KeyboardRBracket = 0x30;
        public const Byte KeyboardBackSlash = 0x31;
        public const Byte KeyboardNumber = 0x32;
        public const Byte KeyboardSemicolon = 0x33;
        public const Byte KeyboardQuote = 0x34;
        public const Byte KeyboardGrave = 0x35;
        public const Byte KeyboardComma = 0x36;
        public const Byte KeyboardDot = 0x37;
        public const Byte KeyboardSlash = 0x38;
        public const Byte KeyboardCapsLock = 0x39;
        /// <summary>
        /// F1 to F12 are consecutive from 0x3A, so Fn is 0x39 + n; F12 is 0x39 + 12 = 0x45.
        /// </summary>
        public const Byte KeyboardF1 = 0x3A;
        public const Byte KeyboardF2 = 0x3B;
        public const Byte KeyboardF3 = 0x3C;
        public const Byte KeyboardF4 = 0x3D;
        public const Byte KeyboardF5 = 0x3E;
        public const Byte KeyboardF6 = 0x3F;
        public const Byte KeyboardF7 = 0x40;
        public const Byte KeyboardF8 = 0x41;
        public const Byte KeyboardF9 = 0x42;
        public const Byte KeyboardF10 = 0x43;
        public const Byte KeyboardF11 = 0x44;
        public const Byte KeyboardF12 = 0x45;
        public const Byte KeyboardPrintScreen = 0x46;
        public const Byte KeyboardScrollLock = 0x47;
        public const Byte KeyboardPause = 0x48;
        public const Byte KeyboardInsert = 0x49;
        public const Byte KeyboardHome = 0x4A;
        public const Byte KeyboardPageUp = 0x4B;
        public const Byte KeyboardDelect = 0x4C;
        public const Byte KeyboardEnd = 0x4D;
        public const Byte KeyboardPageDown = 0x4E;
        public const Byte KeyboardRightArrow = 0x4F;
        public const Byte KeyboardLeftArrow = 0x50;
        public const Byte KeyboardDownArrow = 0x51;
        public const Byte KeyboardUpArrow = 0x52;
        public const Byte KeyboardNumLock = 0x53;
        /// <summary>
        /// Keypad1 to Keypad9 are 0x59 to 0x61, and Keypad0 follows at 0x62, the same 1-to-9-then-0
        /// order as the top-row digits.
        /// </summary>
        public const Byte KeypadSlash = 0x54;
        public const Byte KeypadAsterisk = 0x55;
        public const Byte KeypadMinus = 0x56;
        public const Byte KeypadPlus = 0x57;
        public const Byte KeypadEnter = 0x58;
        public const Byte Keypad1 = 0x59;
        public const Byte Keypad2 = 0x5A;
        public const Byte Keypad3 = 0x5B;
        public const Byte Keypad4 = 0x5C;
        public const Byte Keypad5 = 0x5D;
        public const Byte Keypad6 = 0x5E;
        public const Byte Keypad7 = 0x5F;
        public const Byte Keypad8 = 0x60;
        public const Byte Keypad9 = 0x61;
        public const Byte Keypad0 = 0x62;
        public const Byte KeypadDot = 0x63;
        public const Byte KeypadBackSlash = 0x64;
        public const Byte KeypadApp = 0x65;
        public const Byte KeypadPower = 0x66;
        public const Byte KeypadEqual = 0x67;
        /// <summary>
        /// KeyboardReserve and NonKey share 0x00, so a zero key byte cannot show which of the two
        /// was meant.
        /// </summary>
        public const Byte KeyboardReserve = 0x00;
        /// <summary>
        /// Six button labels: left, right, middle, back, forward and CPI.
        /// </summary>
        public static string[] KeyStr = new string[] { "左键", "右键", "中键", "后退", "前进", "CPI" };
        /// <summary>
        /// Twelve top-level labels: left, right, middle, forward, back, double-click, single key,
        /// fire key, Windows, key combination, multimedia and macro. Forward and back sit in the
        /// opposite order to KeyStr, so index 3 names back in KeyStr but forward here.
        /// </summary>
        public static string[] ParentMenu = new string[] { "左键", "右键", "中键", "前进", "后退", "双击", "单键", "火力键", "Windows", "组合键", "多媒体", "宏定义" };
        /// <summary>
        /// WindowsMenu has nine editing commands: cut, copy, paste, undo, select all, find, new,
        /// print and save. GroupMenu has five window actions and MediaMenu seven playback actions:
        /// play/pause, stop, previous, next, volume up, volume down and mute.
        /// </summary>
        public static string[] WindowsMenu = new string[] { "剪切", "复制", "粘贴", "撤销", "全选", "查找", "新建", "打印", "保存" };
        public static string[] GroupMenu = new string[] { "切换窗口", "关闭窗口", "我的电脑", "运行", "显示桌面" };
        public static string[] MediaMenu = new string[] { "播放/暂停", "停止", "上一首", "下一首", "音量+", "音量-", "静音" };

        /// <summary>
        /// A second menu set with nine, nine and two entries. Many labels match CPIKeyAs codes
        /// above, such as Ctrl, Win, copy, paste, page up, page down and close window. This class
        /// defines no mapping from a menu position to a code.
        /// </summary>
        public static string[] Parent6KeyMenu = new string[] { "前进", "后退", "双击", "RGB开关", "打开浏览器", "打开计算器", "CPI", "Windows", "Media" };
        public static string[] Windows6KeyMenu = new string[] { "Ctrl", "Win", "复制", "粘贴", "上一页", "下一页", "显示桌面", "我的电脑", "关闭窗口" };
        public static string[] CPI6KeyMenu = new string[] { "狙击键", "CPI LOOP" };
        /// <summary>
        /// Each string field declared here with = null, in this block and the later ones, is never
        /// assigned inside this class. Reading one before some caller sets it returns null.
        /// </summary>
        public static string leftKey = null;
        public static string KeepOneLeftKey = null;
        public static string KeepOneLeftKeyOK = null;
        public static string ShowChoiceOneMacro = null;
        public static string ShowNewOneMacro = null;
        public static string ShowCanNotInsertLeftMacro = null;
        public static string ShowCanNotInsertRightMacro = null;
        public static string ShowCannotInsertMiddleMacro = null;
        public static string ShowMacroFull = null;
        public static string ShowMacroNotPaste = null;
        public static string ShowKeyIsSingleKey = null;
        public static string ShowKeyIsFrieKey = null;
        public static string ShowKeyIsMacroKey = null;
        public static string ShowMacroStr = null;
        public static string ShowMacroLeftKeyDown = null;
        public static string ShowMacroLeftKeyUp = null;
        public static string ShowMacroRightKeyDown = null;
        public static string ShowMacroRightKeyUp = null;
        public static string ShowMacroMiddleKeyDown = null;
        public static string ShowMacroMiddleKeyUp = null;

        /// <summary>
        ///窗体ListBox高度
        /// </summary>
        /// 
        public static int[] CListboxMacroListHeight = new int[] { 20, 36, 52, 68, 84, 100, 115, 131, 147, 163, 179, 195, 210, 226, 242, 258, 274, 290, 305, 321 };
        /// <summary>
        /// 宏定义编辑区
        /// </summary>
        public static string[,] macroKeyPressStr = new string[MaxMacroCount, MaxMacroKeyCount];
        /// <summary>
        /// Holds 20 by 512 UInt16 entries, 10240 in total, with twice as many columns per macro as
        /// macroKeyPressStr and MacroData. The height table just above also has 20 entries, rising
        /// by 15 or 16 per step from 20 to 321.
        /// </summary>
        public static UInt16[,] ListBoxItemData = new UInt16[MaxMacroCount, 512];
        /// <summary>
        /// Holds 20 by 256 bytes, and row i belongs to macro i. Macro 0's first slot is
        /// MacroData[0, 0] and its last is MacroData[0, 255]; an index of 256 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static Byte[,] MacroData = new Byte[MaxMacroCount, MaxMacroKeyCount];
        public static Byte MacroRenameOrTime = 0;
        /// <summary>
        /// Every macro starts at MacroCountMode (0x00). The initializer names that const 20 times,
        /// so its length must track MaxMacroCount just as isNewMacro does.
        /// </summary>
        public static Byte[] MacroType = new Byte[MaxMacroCount] {MacroCountMode, MacroCountMode, MacroCountMode, MacroCountMode, MacroCountMode,
                     MacroCountMode, MacroCountMode, MacroCountMode, MacroCountMode, MacroCountMode, MacroCountMode, MacroCountMode,
                     MacroCountMode, MacroCountMode, MacroCountMode, MacroCountMode, MacroCountMode, MacroCountMode, MacroCountMode ,
                     MacroCountMode
                 };
        /// <summary>
        /// Loop counts are stored as text, one "1" per macro, equal to minInputCycleCountStr. A
        /// caller needing a number has to parse the string, and the 1 to 255 cycle bounds above are
        /// not applied here.
        /// </summary>
        public static string[] LoopCount = new string[MaxMacroCount] {  "1","1","1","1","1",
                     "1","1","1","1","1","1","1",
                     "1","1","1","1","1","1","1" ,
                     "1"
                 };
        /// <summary>
        /// These flags start false. ChoiceTbxSelect starts at 0, which matches neither
        /// isDefaultDelayTbx (1) nor isCycleCountTbx (2).
        /// </summary>
        public static bool KeyUpFlag = false;
        public static bool isNotify = false;
        public static byte ChoiceTbxSelect = 0;
        public const byte isDefaultDelayTbx = 1;
        public const byte isCycleCountTbx = 2;
        public static bool isInitPageB = false;
        //PageA:DPI设置
        public static Byte PageABC = 0;
        /// <summary>
        /// 读取系统鼠标参数
        /// </summary>
        public static int GetMouseSpeed = 0;
        /// <summary>
        /// The three Get fields start at 0 and mix types: mouse and wheel speed are int, while
        /// double-click speed is uint.
        /// </summary>
        public static uint GetDoubleClickSpeed = 0;
        public static int GetWheelSpeed = 0;
        /// <summary>
        /// The three tables below each have 11 entries, for positions 0 to 10. Mouse speeds are 1,
        /// then 2 to 20 in steps of 2, so position 5 gives 10.
        /// </summary>
        public static uint[] SystemMouseSpeed = new uint[11] { 1, 2, 4, 6, 8, 10, 12, 14, 16, 18, 20 };
        /// <summary>
        /// Double-click values fall by 70 per position, reaching 900 - 70 * 10 = 200 at index 10,
        /// so a higher index gives a shorter time. Unlike its two neighbours this table is int
        /// rather than uint.
        /// </summary>
        public static int[] SystemDoubleClickSpeed = new int[11]{900,830,760,690,620,550,480,410,
                                                        340,270,200};
        /// <summary>
        /// Wheel values are position plus one, so position 5 gives 6 and position 10 gives 11.
        /// </summary>
        public static uint[] SystemWheelSpeed = new uint[11] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
        /// <summary>
        /// Reset and macro-selection flags, all starting false.
        /// </summary>
        public static bool isReset = false;
        public static bool isResetUp = false;
        public static bool IsChoiceMacroSelect = false;
        /// <summary>
        /// 定义Driver和logo及公共描述
        /// </summary>
        public static string ShowDriverName = null;
        public static string ShowLogoName = null;
        public static string PageAMouseSetStr = null;
        public static string PageBMousePerformanceStr = null;
        public static string PageCMouseMacroStr = null;
        public static string PageDMouseAdvanceStr = null;
        public static string ShowPageADescriptionStr = null;
        public static string ShowPageBDescriptionStr = null;
        public static string ShowChoiceRateStr = null;
        public static string ShowRate125Str = null;
        public static string ShowRate250Str = null;
        public static string ShowRate500Str = null;
        public static string ShowRate1000Str = null;
        public static string ShowPageBRGBStr = null;
        public static string ShowPageBDPIGearStr = null;
        public static string ShowPageBDPIDataStr = null;
        public static string ShowPageCDescriptionStr = null;
        public static string ShowPageCMacroKeyStr = null;
        public static string ShowPageCMacroTotalDelayStr = null;
        public static string ShowPageCMacroTotalItemStr = null;
        public static string ShowPageCMacroDelayModeStr = null;
        public static string ShowPageCMacroCycleCountStr = null;
        public static string ShowPageCMacroInsertMouseEventStr = null;
        public static string ShowSingleKeyMenuStr = null;
        public static string ShowSingleKeyKeyStr = null;
        public static string ShowSingleKeyMenuOKStr = null;
        public static string ShowSingleKeyMenuCancelStr = null;
        public static string ShowFireKeyMenuStr = null;
        public static string ShowFireKeyKeyStr = null;
        public static string ShowFireKeySpeedStr = null;
        public static string ShowFireKeyCountStr = null;
        public static string ShowFireKeyMenuOKStr = null;
        public static string ShowFireKeyMenuCancelStr = null;
        public static string ShowMacroKeyStr = null;
        public static string ShowMacroMenuOkStr = null;
        public static string ShowMacroMenuCancelStr = null;
        public static string ShowChoiceRGBModeStr = null;
        public static string ShowOpenRGBStr = null;
        public static string ShowCloseRGBStr = null;
        public static string ShowAlwaysOnRGBStr = null;
        public static string Show6ColorCycleRGBStr = null;
        public static string Show12ColorCycleRGBStr = null;
        public static string Show768ColorCycleRGBStr = null;
        public static string ShowChoiceDPI1Str = null;
        public static string ShowChoiceDPI2Str = null;
        public static string ShowChoiceDPI3Str = null;
        public static string ShowChoiceDPI4Str = null;
        public static string NewBuildMacroStr = null;
        public static string DeleteMacroStr = null;
        public static string RenameMacroStr = null;
        public static string LoadMacroStr = null;
        public static string SaveMacroStr = null;
        public static string StartRecordMacroStr = null;
        public static string StopRecordMacroStr = null;
        public static string MacroChoiceRecordDelayModeStr = null;
        public static string MacroChoiceDefaultDelayModeStr = null;
        public static string MacroChoiceNonDelayModeStr = null;
        public static string MacroItemUpMoveStr = null;
        public static string MacroDeleteItemStr = null;
        public static string MacroItemDownMoveStr = null;
        public static string MacroMoreChoiceStr = null;
        public static string MacroInsertMouseLeftKeyStr = null;
        public static string MacroInsertMouseRightKeyStr = null;
        public static string MacroInsertMouseMiddleKeyStr = null;
        public static string MacroInsertMacroItem = null;
        public static string MacroCopyMacroItem = null;
        public static string MacroCutMacroItem = null;
        public static string MacroPasteMacroItem = null;
        public static string RenameOrUpdateTimeMenuOKStr = null;
        public static string RenameOrUpdateTimeMenuCancelStr = null;
        public static string MacroLoadAndSaveFileType = null;
        public static string MacroLoadAndSaveWriteFileTitle = null;
        public static string MacroLoadAndSaveReadFileTitle = null;
        /// <summary>
        /// 定义PageH公共描述
        /// </summary>
        public static string ShowWarnNameStr = null;
        public static string ShowWarnDescritpionStr = null;
        /// <summary>
        /// Both address strings start null like the labels around them, so this class fixes no
        /// link.
        /// </summary>
        public static string DownloadDriverUrl = null;
        public static string SupportOnlineUrl = null;
        public static string ShowPageHDescriptionStr = null;
        public static string ShowPageHSetItemStr = null;
        public static string ShowPageHMouseMoveSpeedStr = null;
        public static string ShowPageHDoubleClickSpeedStr = null;
        public static string ShowPageHWeelSpeedStr = null;
        public static string ShowPageHResetStr = null;
        public static string ShowPageHDownDrivernStr = null;
        public static string ShowPageHSupportStr = null;
        /// <summary>
        /// Mouse-button event labels for the macro list start null, unlike the fixed Chinese
        /// side-button labels near the macro image names.
        /// </summary>
        public static string macroKeyPressMouseLeftDown = null;
        public static string macroKeyPressMouseLeftUp = null;
        public static string macroKeyPressMousRightDown = null;
        public static string macroKeyPressMousRightUp = null;
        public static string macroKeyPressMouseWheelDown = null;
        public static string macroKeyPressMouseWheelUp = null;
        /// <summary>
        /// 定义文件夹路径
        /// </summary>
        /// 
        public static string filePath;
        /// <summary>
        /// 定义VID。PID
        /// </summary>
        /// 
        public const int vid = 0x093A;
        /// <summary>
        /// vid and pid form the USB vendor and product ID pair. Both values fit in 16 bits although
        /// they are typed int.
        /// </summary>
        public const int pid = 0X2533;
        /// <summary>
        /// Timer intervals are stored as double. rTimerDelay is the shortest at 200 and
        /// CheckServiceTimerDelay the longest at 300000, 1500 times as long.
        /// </summary>
        public const double rTimerDelay = 200;
        public const double nTimerDelay = 3000;
        public const double uTimerDelay = 2000;
        public const double xTimerDelay = 1000;
        public const double mTimerDelay = 10000;
        public const double dTimerDelay = 4000;
        public const double CheckServiceTimerDelay = 300000;
        /// <summary>
        /// WHITE COLOR
        /// </summary>
        public static Byte DefaultWhiteColorA = 0;
        /// <summary>
        /// From here to the end, colours are kept as separate A, R, G and B bytes in groups of
        /// four, all starting at 0. A colour built from 0, 0, 0, 0 has alpha 0 and is fully
        /// transparent, so anything drawn with an unassigned group does not show.
        /// </summary>
        public static Byte DefaultWhiteColorR = 0;
        public static Byte DefaultWhiteColorG = 0;
        public static Byte DefaultWhiteColorB = 0;
        /// <summary>
        /// Each Change or Disable group has the same four-byte shape as its base group. No code
        /// here links them, so each group is assigned as a whole by its caller.
        /// </summary>
        public static Byte ChangeDefaultWhiteColorA = 0;
        public static Byte ChangeDefaultWhiteColorR = 0;
        public static Byte ChangeDefaultWhiteColorG = 0;
        public static Byte ChangeDefaultWhiteColorB = 0;
        public static Byte DisableDefaultForegroundA = 0;
        public static Byte DisableDefaultForegroundR = 0;
        public static Byte DisableDefaultForegroundG = 0;
        public static Byte DisableDefaultForegroundB = 0;
        /// <summary>
        /// SingleKeyMenu
        /// </summary>
        public static Byte SingleKeyMenuColorA = 0;
        /// <summary>
        /// Single-key menu colours come in five groups (base, Change foreground, Display, Show menu
        /// and Show key), twenty bytes in all.
        /// </summary>
        public static Byte SingleKeyMenuColorR = 0;
        public static Byte SingleKeyMenuColorG = 0;
        public static Byte SingleKeyMenuColorB = 0;
        public static Byte ChangeSingleKeyMenuForegroundA = 0;
        public static Byte ChangeSingleKeyMenuForegroundR = 0;
        public static Byte ChangeSingleKeyMenuForegroundG = 0;
        public static Byte ChangeSingleKeyMenuForegroundB = 0;
        public static Byte DisplaySingleKeyMenuColorA = 0;
        public static Byte DisplaySingleKeyMenuColorR = 0;
        public static Byte DisplaySingleKeyMenuColorG = 0;
        public static Byte DisplaySingleKeyMenuColorB = 0;
        public static Byte ShowSingleKeyMenuColorA = 0;
        public static Byte ShowSingleKeyMenuColorR = 0;
        public static Byte ShowSingleKeyMenuColorG = 0;
        public static Byte ShowSingleKeyMenuColorB = 0;
        public static Byte ShowSingleKeyKeyColorA = 0;
        public static Byte ShowSingleKeyKeyColorR = 0;
        public static Byte ShowSingleKeyKeyColorG = 0;
        public static Byte ShowSingleKeyKeyColorB = 0;
        /// <summary>
        /// FireKeyMenu
        /// </summary>
        public static Byte FireKeyMenuColorA = 0;
        /// <summary>
        /// The fire-key menu uses the same five-group, twenty-byte layout as the single-key menu.
        /// The two sets are separate fields, so assigning one menu's colours does not change the
        /// other's.
        /// </summary>
        public static Byte FireKeyMenuColorR = 0;
        public static Byte FireKeyMenuColorG = 0;
        public static Byte FireKeyMenuColorB = 0;
        public static Byte ChangeFireKeyMenuForegroundA = 0;
        public static Byte ChangeFireKeyMenuForegroundR = 0;
        public static Byte ChangeFireKeyMenuForegroundG = 0;
        public static Byte ChangeFireKeyMenuForegroundB = 0;
        public static Byte DisplayFireKeyMenuColorA = 0;
        public static Byte DisplayFireKeyMenuColorR = 0;
        public static Byte DisplayFireKeyMenuColorG = 0;
        public static Byte DisplayFireKeyMenuColorB = 0;
        public static Byte ShowFireKeyMenuColorA = 0;
        public static Byte ShowFireKeyMenuColorR = 0;
        public static Byte ShowFireKeyMenuColorG = 0;
        public static Byte ShowFireKeyMenuColorB = 0;
        public static Byte ShowFireKeyKeyColorA = 0;
        public static Byte ShowFireKeyKeyColorR = 0;
        public static Byte ShowFireKeyKeyColorG = 0;
        public static Byte ShowFireKeyKeyColorB = 0;

        /// <summary>
        /// MacroKeyMenu
        /// </summary>
        public static Byte MacroKeyMenuColorA = 0;
        /// <summary>
        /// The macro-key menu differs from the other two menus: it has a
        /// DisplayChangeMacroForeground group in place of a Show menu group, still five groups of
        /// four.
        /// </summary>
        public static Byte MacroKeyMenuColorR = 0;
        public static Byte MacroKeyMenuColorG = 0;
        public static Byte MacroKeyMenuColorB = 0;
        public static Byte ChangeMacroKeyMenuForegroundA = 0;
        public static Byte ChangeMacroKeyMenuForegroundR = 0;
        public static Byte ChangeMacroKeyMenuForegroundG = 0;
        public static Byte ChangeMacroKeyMenuForegroundB = 0;
        public static Byte DisplayMacroKeyMenuColorA = 0;
        public static Byte DisplayMacroKeyMenuColorR = 0;
        public static Byte DisplayMacroKeyMenuColorG = 0;
        public static Byte DisplayMacroKeyMenuColorB = 0;
        public static Byte DisplayChangeMacroForegroundA = 0;
        public static Byte DisplayChangeMacroForegroundR = 0;
        public static Byte DisplayChangeMacroForegroundG = 0;
        public static Byte DisplayChangeMacroForegroundB = 0;
        public static Byte ShowMacroKeyColorA = 0;
        public static Byte ShowMacroKeyColorR = 0;
        public static Byte ShowMacroKeyColorG = 0;
        public static Byte ShowMacroKeyColorB = 0;
        /// <summary>
        /// KeySetMacroMenuListBox
        /// </summary>
        public static Byte KeySetMacroMenuListBoxBackgroundColorA = 0;
        /// <summary>
        /// This list box colour set holds background, border brush and foreground groups.
        /// ChoiceMacroListBox and ChoiceStartMacroListBox further down repeat the same three-part
        /// layout.
        /// </summary>
        public static Byte KeySetMacroMenuListBoxBackgroundColorR = 0;
        public static Byte KeySetMacroMenuListBoxBackgroundColorG = 0;
        public static Byte KeySetMacroMenuListBoxBackgroundColorB = 0;
        public static Byte KeySetMacroMenuListBoxBorderBrushColorA = 0;
        public static Byte KeySetMacroMenuListBoxBorderBrushColorR = 0;
        public static Byte KeySetMacroMenuListBoxBorderBrushColorG = 0;
        public static Byte KeySetMacroMenuListBoxBorderBrushColorB = 0;
        public static Byte KeySetMacroMenuListBoxForegroundColorA = 0;
        public static Byte KeySetMacroMenuListBoxForegroundColorR = 0;
        public static Byte KeySetMacroMenuListBoxForegroundColorG = 0;
        public static Byte KeySetMacroMenuListBoxForegroundColorB = 0;
        /// <summary>
        /// PageA：代表鼠标-DPI
        /// </summary>
        public static Byte PageACurrnetKeyFunctionColorA = 0;
        /// <summary>
        /// Page A key-function colours form six groups: normal, changed and disabled text, plus the
        /// chosen item's foreground and its changed foreground and background.
        /// </summary>
        public static Byte PageACurrnetKeyFunctionColorR = 0;
        public static Byte PageACurrnetKeyFunctionColorG = 0;
        public static Byte PageACurrnetKeyFunctionColorB = 0;
        public static Byte ChangePageACurrnetKeyFunctionColorA = 0;
        public static Byte ChangePageACurrnetKeyFunctionColorR = 0;
        public static Byte ChangePageACurrnetKeyFunctionColorG = 0;
        public static Byte ChangePageACurrnetKeyFunctionColorB = 0;
        public static Byte DisablePageACurrnetKeyFunctionColorA = 0;
        public static Byte DisablePageACurrnetKeyFunctionColorR = 0;
        public static Byte DisablePageACurrnetKeyFunctionColorG = 0;
        public static Byte DisablePageACurrnetKeyFunctionColorB = 0;
        public static Byte PageAChoiceKeyFunctionForegroundColorA = 0;
        public static Byte PageAChoiceKeyFunctionForegroundColorR = 0;
        public static Byte PageAChoiceKeyFunctionForegroundColorG = 0;
        public static Byte PageAChoiceKeyFunctionForegroundColorB = 0;
        public static Byte ChangePageAChoiceKeyFunctionForegroundColorA = 0;
        public static Byte ChangePageAChoiceKeyFunctionForegroundColorR = 0;
        public static Byte ChangePageAChoiceKeyFunctionForegroundColorG = 0;
        public static Byte ChangePageAChoiceKeyFunctionForegroundColorB = 0;
        public static Byte ChangePageAChoiceKeyFunctionBackgroundColorA = 0;
        public static Byte ChangePageAChoiceKeyFunctionBackgroundColorR = 0;
        public static Byte ChangePageAChoiceKeyFunctionBackgroundColorG = 0;
        public static Byte ChangePageAChoiceKeyFunctionBackgroundColorB = 0;
        /// <summary>
        /// PageB：代表鼠标-性能
        /// </summary>
        public static Byte PageBChoiceRGBModeColorA = 0;
        /// <summary>
        /// Most Page B base groups have a Change group of the same name, such as
        /// PageBChoiceRateColor and ChangePageBChoiceRateColor. The DPI display pairs with a
        /// Current group instead.
        /// </summary>
        public static Byte PageBChoiceRGBModeColorR = 0;
        public static Byte PageBChoiceRGBModeColorG = 0;
        public static Byte PageBChoiceRGBModeColorB = 0;
        public static Byte ChangePageBChoiceRGBModeColorA = 0;
        public static Byte ChangePageBChoiceRGBModeColorR = 0;
        public static Byte ChangePageBChoiceRGBModeColorG = 0;
        public static Byte ChangePageBChoiceRGBModeColorB = 0;
        public static Byte PageBRGBOpenOrCloseColorA = 0;
        public static Byte PageBRGBOpenOrCloseColorR = 0;
        public static Byte PageBRGBOpenOrCloseColorG = 0;
        public static Byte PageBRGBOpenOrCloseColorB = 0;
        public static Byte ChangePageBRGBOpenOrCloseColorA = 0;
        public static Byte ChangePageBRGBOpenOrCloseColorR = 0;
        public static Byte ChangePageBRGBOpenOrCloseColorG = 0;
        public static Byte ChangePageBRGBOpenOrCloseColorB = 0;
        public static Byte ChangePageBRGBOpenOrCloseBackgroundColorA = 0;
        public static Byte ChangePageBRGBOpenOrCloseBackgroundColorR = 0;
        public static Byte ChangePageBRGBOpenOrCloseBackgroundColorG = 0;
        public static Byte ChangePageBRGBOpenOrCloseBackgroundColorB = 0;
        /// <summary>
        /// PageBShowChoiceRateColor has no matching Change group, so it keeps one colour.
        /// </summary>
        public static Byte PageBShowChoiceRateColorA = 0;
        public static Byte PageBShowChoiceRateColorR = 0;
        public static Byte PageBShowChoiceRateColorG = 0;
        public static Byte PageBShowChoiceRateColorB = 0;
        public static Byte PageBChoiceRateColorA = 0;
        public static Byte PageBChoiceRateColorR = 0;
        public static Byte PageBChoiceRateColorG = 0;
        public static Byte PageBChoiceRateColorB = 0;
        public static Byte ChangePageBChoiceRateColorA = 0;
        public static Byte ChangePageBChoiceRateColorR = 0;
        public static Byte ChangePageBChoiceRateColorG = 0;
        public static Byte ChangePageBChoiceRateColorB = 0;
        public static Byte PageBChoiceDPIGearColorA = 0;
        public static Byte PageBChoiceDPIGearColorR = 0;
        public static Byte PageBChoiceDPIGearColorG = 0;
        public static Byte PageBChoiceDPIGearColorB = 0;
        public static Byte ChangePageBChoiceDPIGearColorA = 0;
        public static Byte ChangePageBChoiceDPIGearColorR = 0;
        public static Byte ChangePageBChoiceDPIGearColorG = 0;
        public static Byte ChangePageBChoiceDPIGearColorB = 0;
        public static Byte PageBDisplayDPIDataColorA = 0;
        public static Byte PageBDisplayDPIDataColorR = 0;
        public static Byte PageBDisplayDPIDataColorG = 0;
        public static Byte PageBDisplayDPIDataColorB = 0;
        public static Byte CurrentPageBDisplayDPIDataColorA = 0;
        public static Byte CurrentPageBDisplayDPIDataColorR = 0;
        public static Byte CurrentPageBDisplayDPIDataColorG = 0;
        public static Byte CurrentPageBDisplayDPIDataColorB = 0;
        /// <summary>
        /// PageC：代表鼠标-宏
        /// </summary>
        public static Byte PageCChoiceMacroColorA = 0;
        /// <summary>
        /// Page C macro selection, macro buttons, start/stop and item handling each have base,
        /// Change and Disable groups, giving three colour states apiece.
        /// </summary>
        public static Byte PageCChoiceMacroColorR = 0;
        public static Byte PageCChoiceMacroColorG = 0;
        public static Byte PageCChoiceMacroColorB = 0;
        public static Byte ChangePageCChoiceMacroColorA = 0;
        public static Byte ChangePageCChoiceMacroColorR = 0;
        public static Byte ChangePageCChoiceMacroColorG = 0;
        public static Byte ChangePageCChoiceMacroColorB = 0;
        public static Byte DisablePageCChoiceMacroColorA = 0;
        public static Byte DisablePageCChoiceMacroColorR = 0;
        public static Byte DisablePageCChoiceMacroColorG = 0;
        public static Byte DisablePageCChoiceMacroColorB = 0;
        public static Byte ChoiceMacroListBoxBackgroundColorA = 0;
        public static Byte ChoiceMacroListBoxBackgroundColorR = 0;
        public static Byte ChoiceMacroListBoxBackgroundColorG = 0;
        public static Byte ChoiceMacroListBoxBackgroundColorB = 0;
        public static Byte ChoiceMacroListBoxBorderBrushColorA = 0;
        public static Byte ChoiceMacroListBoxBorderBrushColorR = 0;
        public static Byte ChoiceMacroListBoxBorderBrushColorG = 0;
        public static Byte ChoiceMacroListBoxBorderBrushColorB = 0;
        public static Byte ChoiceMacroListBoxForegroundColorA = 0;
        public static Byte ChoiceMacroListBoxForegroundColorR = 0;
        public static Byte ChoiceMacroListBoxForegroundColorG = 0;
        public static Byte ChoiceMacroListBoxForegroundColorB = 0;
        /// <summary>
        /// This group of twelve bytes mirrors ChoiceMacroListBox above, with background, border
        /// brush and foreground.
        /// </summary>
        public static Byte ChoiceStartMacroListBoxBackgroundColorA = 0;
        public static Byte ChoiceStartMacroListBoxBackgroundColorR = 0;
        public static Byte ChoiceStartMacroListBoxBackgroundColorG = 0;
        public static Byte ChoiceStartMacroListBoxBackgroundColorB = 0;
        public static Byte ChoiceStartMacroListBoxBorderBrushColorA = 0;
        public static Byte ChoiceStartMacroListBoxBorderBrushColorR = 0;
        public static Byte ChoiceStartMacroListBoxBorderBrushColorG = 0;
        public static Byte ChoiceStartMacroListBoxBorderBrushColorB = 0;
        public static Byte ChoiceStartMacroListBoxForegroundColorA = 0;
        public static Byte ChoiceStartMacroListBoxForegroundColorR = 0;
        public static Byte ChoiceStartMacroListBoxForegroundColorG = 0;
        public static Byte ChoiceStartMacroListBoxForegroundColorB = 0;
        public static Byte PageCMacroColorA = 0;
        public static Byte PageCMacroColorR = 0;
        public static Byte PageCMacroColorG = 0;
        public static Byte PageCMacroColorB = 0;
        public static Byte ChangePageCMacroColorA = 0;
        public static Byte ChangePageCMacroColorR = 0;
        public static Byte ChangePageCMacroColorG = 0;
        public static Byte ChangePageCMacroColorB = 0;
        public static Byte DisablePageCMacroColorA = 0;
        public static Byte DisablePageCMacroColorR = 0;
        public static Byte DisablePageCMacroColorG = 0;
        public static Byte DisablePageCMacroColorB = 0;
        public static Byte PageCMacroTotalDelayAndItemColorA = 0;
        public static Byte PageCMacroTotalDelayAndItemColorR = 0;
        public static Byte PageCMacroTotalDelayAndItemColorG = 0;
        public static Byte PageCMacroTotalDelayAndItemColorB = 0;
        public static Byte PageCStartOrStopMacroColorA = 0;
        public static Byte PageCStartOrStopMacroColorR = 0;
        public static Byte PageCStartOrStopMacroColorG = 0;
        public static Byte PageCStartOrStopMacroColorB = 0;
        public static Byte ChangePageCStartOrStopMacroColorA = 0;
        public static Byte ChangePageCStartOrStopMacroColorR = 0;
        public static Byte ChangePageCStartOrStopMacroColorG = 0;
        public static Byte ChangePageCStartOrStopMacroColorB = 0;
        public static Byte DisablePageCStartOrStopMacroColorA = 0;
        public static Byte DisablePageCStartOrStopMacroColorR = 0;
        public static Byte DisablePageCStartOrStopMacroColorG = 0;
        public static Byte DisablePageCStartOrStopMacroColorB = 0;
        /// <summary>
        /// The delay-mode colours have only base and Change groups, with no Disable group.
        /// </summary>
        public static Byte PageCSMacroModeColorA = 0;
        public static Byte PageCSMacroModeColorR = 0;
        public static Byte PageCSMacroModeColorG = 0;
        public static Byte PageCSMacroModeColorB = 0;
        public static Byte ChangePageCSMacroModeColorA = 0;
        public static Byte ChangePageCSMacroModeColorR = 0;
        public static Byte ChangePageCSMacroModeColorG = 0;
        public static Byte ChangePageCSMacroModeColorB = 0;
        public static Byte PageCMacroDefaultDelayAndCycleCountColorA = 0;
        public static Byte PageCMacroDefaultDelayAndCycleCountColorR = 0;
        public static Byte PageCMacroDefaultDelayAndCycleCountColorG = 0;
        public static Byte PageCMacroDefaultDelayAndCycleCountColorB = 0;
        public static Byte PageCMacroItemHandleColorA = 0;
        public static Byte PageCMacroItemHandleColorR = 0;
        public static Byte PageCMacroItemHandleColorG = 0;
        public static Byte PageCMacroItemHandleColorB = 0;
        public static Byte ChangePageCMacroItemHandleColorA = 0;
        public static Byte ChangePageCMacroItemHandleColorR = 0;
        public static Byte ChangePageCMacroItemHandleColorG = 0;
        public static Byte ChangePageCMacroItemHandleColorB = 0;
        public static Byte DisablePageCMacroItemHandleColorA = 0;
        public static Byte DisablePageCMacroItemHandleColorR = 0;
        public static Byte DisablePageCMacroItemHandleColorG = 0;
        public static Byte DisablePageCMacroItemHandleColorB = 0;
        /// <summary>
        /// InsertMouseKeyAsMacro
        /// </summary>
        public static Byte InsertMouseKeyAsMacroForegroundColorA = 0;
        /// <summary>
        /// The insert-mouse and more-handle menus each have a foreground group plus changed
        /// foreground and background groups, twelve bytes apiece. The rename or delay dialog
        /// further down uses base, Change and Display groups instead.
        /// </summary>
        public static Byte InsertMouseKeyAsMacroForegroundColorR = 0;
        public static Byte InsertMouseKeyAsMacroForegroundColorG = 0;
        public static Byte InsertMouseKeyAsMacroForegroundColorB = 0;
        public static Byte ChangeInsertMouseKeyAsMacroForegroundColorA = 0;
        public static Byte ChangeInsertMouseKeyAsMacroForegroundColorR = 0;
        public static Byte ChangeInsertMouseKeyAsMacroForegroundColorG = 0;
        public static Byte ChangeInsertMouseKeyAsMacroForegroundColorB = 0;
        public static Byte ChangeInsertMouseKeyAsMacroBackgroundColorA = 0;
        public static Byte ChangeInsertMouseKeyAsMacroBackgroundColorR = 0;
        public static Byte ChangeInsertMouseKeyAsMacroBackgroundColorG = 0;
        public static Byte ChangeInsertMouseKeyAsMacroBackgroundColorB = 0;
        public static Byte MacroMoreHandleForegroundColorA = 0;
        public static Byte MacroMoreHandleForegroundColorR = 0;
        public static Byte MacroMoreHandleForegroundColorG = 0;
        public static Byte MacroMoreHandleForegroundColorB = 0;
        public static Byte ChangeMacroMoreHandleForegroundColorA = 0;
        public static Byte ChangeMacroMoreHandleForegroundColorR = 0;
        public static Byte ChangeMacroMoreHandleForegroundColorG = 0;
        public static Byte ChangeMacroMoreHandleForegroundColorB = 0;
        public static Byte ChangeMacroMoreHandleBackgroundColorA = 0;
        public static Byte ChangeMacroMoreHandleBackgroundColorR = 0;
        public static Byte ChangeMacroMoreHandleBackgroundColorG = 0;
        public static Byte ChangeMacroMoreHandleBackgroundColorB = 0;
        public static Byte RenameMacroOrUpdateDelayColorA = 0;
        public static Byte RenameMacroOrUpdateDelayColorR = 0;
        public static Byte RenameMacroOrUpdateDelayColorG = 0;
        public static Byte RenameMacroOrUpdateDelayColorB = 0;
        public static Byte ChangeRenameMacroOrUpdateDelayColorA = 0;
        public static Byte ChangeRenameMacroOrUpdateDelayColorR = 0;
        public static Byte ChangeRenameMacroOrUpdateDelayColorG = 0;
        public static Byte ChangeRenameMacroOrUpdateDelayColorB = 0;
        public static Byte DisplayRenameMacroOrUpdateDelayColorA = 0;
        public static Byte DisplayRenameMacroOrUpdateDelayColorR = 0;
        public static Byte DisplayRenameMacroOrUpdateDelayColorG = 0;
        public static Byte DisplayRenameMacroOrUpdateDelayColorB = 0;
        /// <summary>
        /// 定义描述颜色
        /// </summary>
        /// 
        public static Byte ShowDriverNameColorA = 0;
        /// <summary>
        /// Description colours come one group per label, named after the matching Show and Str
        /// string fields, such as ShowPageBRGBColor beside ShowPageBRGBStr.
        /// </summary>
        public static Byte ShowDriverNameColorR = 0;
        public static Byte ShowDriverNameColorG = 0;
        public static Byte ShowDriverNameColorB = 0;
        public static Byte ShowLogoNameColorA = 0;
        public static Byte ShowLogoNameColorR = 0;
        public static Byte ShowLogoNameColorG = 0;
        public static Byte ShowLogoNameColorB = 0;
        public static Byte ShowPageADescriptionColorA = 0;
        public static Byte ShowPageADescriptionColorR = 0;
        public static Byte ShowPageADescriptionColorG = 0;
        public static Byte ShowPageADescriptionColorB = 0;
        public static Byte ShowPageBDescriptionColorA = 0;
        public static Byte ShowPageBDescriptionColorR = 0;
        public static Byte ShowPageBDescriptionColorG = 0;
        public static Byte ShowPageBDescriptionColorB = 0;
        public static Byte ShowPageBRGBColorA = 0;
        public static Byte ShowPageBRGBColorR = 0;
        public static Byte ShowPageBRGBColorG = 0;
        public static Byte ShowPageBRGBColorB = 0;
        public static Byte ShowPageBDPIGearColorA = 0;
        public static Byte ShowPageBDPIGearColorR = 0;
        public static Byte ShowPageBDPIGearColorG = 0;
        public static Byte ShowPageBDPIGearColorB = 0;
        public static Byte ShowPageBDPIDataColorA = 0;
        public static Byte ShowPageBDPIDataColorR = 0;
        public static Byte ShowPageBDPIDataColorG = 0;
        public static Byte ShowPageBDPIDataColorB = 0;
        public static Byte ShowPageCDescriptionColorA = 0;
        public static Byte ShowPageCDescriptionColorR = 0;
        public static Byte ShowPageCDescriptionColorG = 0;
        public static Byte ShowPageCDescriptionColorB = 0;
        public static Byte ShowPageCMacroKeyColorA = 0;
        public static Byte ShowPageCMacroKeyColorR = 0;
        public static Byte ShowPageCMacroKeyColorG = 0;
        public static Byte ShowPageCMacroKeyColorB = 0;
        public static Byte ShowPageCMacroTotalDelayColorA = 0;
        public static Byte ShowPageCMacroTotalDelayColorR = 0;
        public static Byte ShowPageCMacroTotalDelayColorG = 0;
        public static Byte ShowPageCMacroTotalDelayColorB = 0;
        public static Byte ShowPageCMacroTotalItemColorA = 0;
        public static Byte ShowPageCMacroTotalItemColorR = 0;
        public static Byte ShowPageCMacroTotalItemColorG = 0;
        public static Byte ShowPageCMacroTotalItemColorB = 0;
        public static Byte ShowPageCMacroDelayModeColorA = 0;
        public static Byte ShowPageCMacroDelayModeColorR = 0;
        public static Byte ShowPageCMacroDelayModeColorG = 0;
        public static Byte ShowPageCMacroDelayModeColorB = 0;
        public static Byte ShowPageCMacroCycleCountColorA = 0;
        public static Byte ShowPageCMacroCycleCountColorR = 0;
        public static Byte ShowPageCMacroCycleCountColorG = 0;
        public static Byte ShowPageCMacroCycleCountColorB = 0;
        public static Byte ShowPageCMacroInsertMouseEventColorA = 0;
        public static Byte ShowPageCMacroInsertMouseEventColorR = 0;
        public static Byte ShowPageCMacroInsertMouseEventColorG = 0;
        public static Byte ShowPageCMacroInsertMouseEventColorB = 0;
        public static Byte ShowWarmNameColorA = 0;
        public static Byte ShowWarmNameColorR = 0;
        public static Byte ShowWarmNameColorG = 0;
        public static Byte ShowWarmNameColorB = 0;
        public static Byte ShowWarmDescriptionColorA = 0;
        public static Byte ShowWarmDescriptionColorR = 0;
        public static Byte ShowWarmDescriptionColorG = 0;
        public static Byte ShowWarmDescriptionColorB = 0;
        public static Byte ShowPageHDescriptionColorA = 0;
        public static Byte ShowPageHDescriptionColorR = 0;
        public static Byte ShowPageHDescriptionColorG = 0;
        public static Byte ShowPageHDescriptionColorB = 0;
        public static Byte ShowPageHSetItemColorA = 0;
        public static Byte ShowPageHSetItemColorR = 0;
        public static Byte ShowPageHSetItemColorG = 0;
        public static Byte ShowPageHSetItemColorB = 0;
        public static Byte ShowPageHMouseMoveSpeedColorA = 0;
        public static Byte ShowPageHMouseMoveSpeedColorR = 0;
        public static Byte ShowPageHMouseMoveSpeedColorG = 0;
        public static Byte ShowPageHMouseMoveSpeedColorB = 0;
        public static Byte ShowPageHDoubleClickSpeedColorA = 0;
        public static Byte ShowPageHDoubleClickSpeedColorR = 0;
        public static Byte ShowPageHDoubleClickSpeedColorG = 0;
        public static Byte ShowPageHDoubleClickSpeedColorB = 0;
        public static Byte ShowPageHWhellSpeedColorA = 0;
        public static Byte ShowPageHWhellSpeedColorR = 0;
        public static Byte ShowPageHWhellSpeedColorG = 0;
        public static Byte ShowPageHWhellSpeedColorB = 0;
        /// <summary>
        /// The download-and-support label is the only description colour with a Change group, so it
        /// is the only one here with a second colour.
        /// </summary>
        public static Byte ShowPageHDownAndSupportColorA = 0;
        public static Byte ShowPageHDownAndSupportColorR = 0;
        public static Byte ShowPageHDownAndSupportColorG = 0;
        public static Byte ShowPageHDownAndSupportColorB = 0;
        /// <summary>
        /// Final colour group of the class; like every group before it, it stays 0, 0, 0, 0 until
        /// assigned.
        /// </summary>
        public static Byte ChangeShowPageHDownAndSupportColorA = 0;
        public static Byte ChangeShowPageHDownAndSupportColorR = 0;
        public static Byte ChangeShowPageHDownAndSupportColorG = 0;
        public static Byte ChangeShowPageHDownAndSupportColorB = 0;
        
    }
}
