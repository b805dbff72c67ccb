using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.ServiceProcess;
using System.Windows.Threading;
using System.IO;

namespace DRARINIX
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Loads every configurable label, image path, colour byte and caption from IniFile.INI.
        /// The values go into this window's named controls and into the static members of
        /// GlobalVariable and Position, overwriting whatever those held. Nothing is caught here and
        /// the steps run strictly in order. If a colour value fails to parse, the exception leaves
        /// ReadIni at that point: every field assigned before it holds the new value, and every
        /// field after it keeps its old one. The named controls are fields filled in when the XAML
        /// is loaded, so calling this before that load would reach null fields.
        /// </summary>
        private void ReadIni()
        {
            //Configure1
            //1.Ini Data
            //1.1.KeyStr
            ATBkKey1.Text = IniFile.INI.ReadIni("Configure1", "key1");
            // The global is copied from the control rather than read again from the file, so it
            // always holds exactly the text the control holds right after the assignment. Slot 0
            // pairs with key1; in this block the key number is always the slot index plus one.
            GlobalVariable.KeyStr[0] = ATBkKey1.Text;

            // Each slot index is written literally, so moving this pair up or down still puts key2
            // in slot 1; only editing the index moves it.
            ATBkKey2.Text = IniFile.INI.ReadIni("Configure1", "key2");
            GlobalVariable.KeyStr[1] = ATBkKey2.Text;

            // Slot 2 is written after slots 0 and 1 already hold new text. If anything on the key3
            // line throws, those two slots stay updated and slots 2 to 5 keep their old values.
            ATBkKey3.Text = IniFile.INI.ReadIni("Configure1", "key3");
            GlobalVariable.KeyStr[2] = ATBkKey3.Text;

            // The five ATBkKey controls map one to one onto slots 0 to 4. Slot 5 is filled from
            // ATBkCPIKey below instead.
            ATBkKey4.Text = IniFile.INI.ReadIni("Configure1", "key4");
            GlobalVariable.KeyStr[3] = ATBkKey4.Text;

            // key5 is the last numbered ATBkKey control, and slot 4 is the last slot filled from
            // one.
            ATBkKey5.Text = IniFile.INI.ReadIni("Configure1", "key5");
            GlobalVariable.KeyStr[4] = ATBkKey5.Text;

            // key6 is shown in ATBkCPIKey rather than a numbered ATBkKey control, but it follows
            // the same read-then-copy order as the five keys above.
            ATBkCPIKey.Text = IniFile.INI.ReadIni("Configure1", "key6");
            // Index 5 is written, so KeyStr must have at least six slots, or this line throws
            // IndexOutOfRangeException before any image path is read.
            GlobalVariable.KeyStr[5] = ATBkCPIKey.Text;

            //2.Image File Path
            Position.imageA1 = IniFile.INI.ReadIni("Configure2", "imageA1Path");
            // Like imageA1 above, each path is stored exactly as read. Nothing here checks that
            // the file exists or that the text is a valid path, so a bad entry only shows up where
            // the path is later used. The key string, not the property name, is what has to match
            // the file.
            Position.imageAMin = IniFile.INI.ReadIni("Configure2", "imageAMinPath");
            // The A, B, C and H groups each read separate 1, Min and Close keys. No path in a
            // group is built from another.
            Position.imageAClose = IniFile.INI.ReadIni("Configure2", "imageAClosePath");
            // The B group starts here with the same 1, Min and Close pattern. No B path is derived
            // from an A path.
            Position.imageB1 = IniFile.INI.ReadIni("Configure2", "imageB1Path");
            Position.imageBMin = IniFile.INI.ReadIni("Configure2", "imageBMinPath");
            Position.imageBClose = IniFile.INI.ReadIni("Configure2", "imageBClosePath");
            // The C group repeats the pattern. imageC1 is read from its own key and is not built
            // from imageA1 or imageB1.
            Position.imageC1 = IniFile.INI.ReadIni("Configure2", "imageC1Path");
            Position.imageCMin = IniFile.INI.ReadIni("Configure2", "imageCMinPath");
            Position.imageCClose = IniFile.INI.ReadIni("Configure2", "imageCClosePath");
            // imageDLog has no Min or Close partner in this block. DImageWarnPath further down is
            // the only other D-prefixed image read here.
            Position.imageDLog = IniFile.INI.ReadIni("Configure2", "imageDLogPath");
            // imageBProgress is read apart from its group, after imageDLog. Each line writes only
            // its own member, so this order has no effect on the values stored.
            Position.imageBProgress = IniFile.INI.ReadIni("Configure2", "imageBProgressPath");
            // The key "HImagePath" does not follow the property-name-plus-"Path" pattern of its
            // neighbours; the file must use this exact text.
            Position.imageH1 = IniFile.INI.ReadIni("Configure2", "HImagePath");
            // The space after "INI." is legal C# and changes nothing; the call is the same as on
            // the other lines.
            Position.imageHMin =IniFile.INI. ReadIni("Configure2", "imageHMinPath");
            Position.imageHClose =IniFile.INI. ReadIni("Configure2", "imageHClosePath");
            // imageHArrow has no counterpart in the A, B or C groups and is filled only from this
            // key.
            Position.imageHArrow =IniFile.INI. ReadIni("Configure2", "imageHArrowPath");
            // From here several properties already end in "Path" and use their own name unchanged
            // as the key.
            Position.imageAMainMenuPath = IniFile.INI.ReadIni("Configure2", "imageAMainMenuPath");
            // Each menu image has its own key. None of the Windows, Group or Media paths is
            // derived from the main-menu path above.
            Position.imageAWindowsMenuPath = IniFile.INI.ReadIni("Configure2", "imageAWindowsMenuPath");
            Position.imageAGroupMenuPath =IniFile.INI. ReadIni("Configure2", "imageAGroupMenuPath");
            Position.imageAMediaMenuPath =IniFile.INI. ReadIni("Configure2", "imageAMediaMenuPath");
            // The A6Key set reads Main, Windows, Media and CPI paths but no Group path. None of
            // them is filled from the first menu set, so setting imageAMainMenuPath leaves
            // imageA6KeyMainMenuPath unchanged.
            Position.imageA6KeyMainMenuPath =IniFile.INI. ReadIni("Configure2", "imageA6KeyMainMenuPath");
            Position.imageA6KeyWindowsMenuPath = IniFile.INI.ReadIni("Configure2", "imageA6KeyWindowsMenuPath");
            Position.imageA6KeyMediaMenuPath = IniFile.INI.ReadIni("Configure2", "imageA6KeyMediaMenuPath");
            // Only the A6Key set reads a CPI menu path; the first menu set above has no CPI entry.
            Position.imageA6KeyCPIMenuPath =IniFile.INI. ReadIni("Configure2", "imageA6KeyCPIMenuPath");
            // This key uses "Single" while the next two keys and properties use "Signle"; each key
            // string must appear in the file exactly as written here.
            Position.AImageSingleKeyMenu = IniFile.INI.ReadIni("Configure2", "AImageSingleKeyMenuPath");
            Position.AImageSignleKeyMenuMin = IniFile.INI.ReadIni("Configure2", "AImageSignleKeyMenuMinPath");
            Position.AImageSignleKeyMenuClose =IniFile.INI. ReadIni("Configure2", "AImageSignleKeyMenuClosePath");
            // From here the single-key, fire-key and macro menu properties drop the "Path" suffix
            // while their keys keep it. The key is the property name plus "Path".
            Position.AImageFireKeyMenu =IniFile.INI. ReadIni("Configure2", "AImageFireKeyMenuPath");
            Position.AImageFireKeyMenuMin =IniFile.INI. ReadIni("Configure2", "AImageFireKeyMenuMinPath");
            Position.AImageFireKeyMenuClose = IniFile.INI.ReadIni("Configure2", "AImageFireKeyMenuClosePath");
            // The macro menu paths follow the same menu, Min and Close triple as the fire-key
            // paths above, each under its own key.
            Position.AImageMacroMenu =IniFile.INI. ReadIni("Configure2", "AImageMacroMenuPath");
            Position.AImageMacroMenuMin =IniFile.INI. ReadIni("Configure2", "AImageMacroMenuMinPath");
            Position.AImageMacroMenuClose = IniFile.INI.ReadIni("Configure2", "AImageMacroMenuClosePath");
            // BImageChoiceRGBModePath keeps "Path" in its property name, so here the property name
            // and the key are the same text.
            Position.BImageChoiceRGBModePath = IniFile.INI.ReadIni("Configure2", "BImageChoiceRGBModePath");
            // The four DPI choice images are read with one key each, DPI1 to DPI4. There is no
            // loop, so a fifth level would need its own line here.
            Position.BImageChoiceDPI1 = IniFile.INI.ReadIni("Configure2", "BImageChoiceDPI1Path");
            Position.BImageChoiceDPI2 = IniFile.INI.ReadIni("Configure2", "BImageChoiceDPI2Path");
            Position.BImageChoiceDPI3 = IniFile.INI.ReadIni("Configure2", "BImageChoiceDPI3Path");
            Position.BImageChoiceDPI4 = IniFile.INI.ReadIni("Configure2", "BImageChoiceDPI4Path");
            // The arrow paths pair by number with the DPI choice paths above, but each is still
            // read from its own key.
            Position.BImageDPI1Arrow = IniFile.INI.ReadIni("Configure2", "BImageDPI1ArrowPath");
            Position.BImageDPI2Arrow = IniFile.INI.ReadIni("Configure2", "BImageDPI2ArrowPath");
            Position.BImageDPI3Arrow = IniFile.INI.ReadIni("Configure2", "BImageDPI3ArrowPath");
            Position.BImageDPI4Arrow = IniFile.INI.ReadIni("Configure2", "BImageDPI4ArrowPath");
            // Property and key are identical text for the three delay-mode paths. Renaming the
            // property would not change the key the file must contain.
            Position.CImageChoiceRecordDelayPath =IniFile.INI. ReadIni("Configure2", "CImageChoiceRecordDelayPath");
            Position.CImageChoiceDefaultDelayPath =IniFile.INI. ReadIni("Configure2", "CImageChoiceDefaultDelayPath");
            Position.CImageChoiceNonDelayPath =IniFile.INI. ReadIni("Configure2", "CImageChoiceNonDelayPath");
            // The four MacroList icon paths read keys equal to their property names.
            Position.MacroListUpPath = IniFile.INI.ReadIni("Configure2", "MacroListUpPath");
            Position.MacroListDownPath = IniFile.INI.ReadIni("Configure2", "MacroListDownPath");
            Position.MacroListMousePath =IniFile.INI. ReadIni("Configure2", "MacroListMousePath");
            Position.MacroListClockPath = IniFile.INI.ReadIni("Configure2", "MacroListClockPath");
            Position.CImageInsertMouseEventMenuPath = IniFile.INI.ReadIni("Configure2", "CImageInsertMouseEventMenuPath");
            Position.CImageMoreChoiceMenuPath =IniFile.INI. ReadIni("Configure2", "CImageMoreChoiceMenuPath");
            Position.CImageRenameOrUpdateTimeMenuPath =IniFile.INI. ReadIni("Configure2", "CImageRenameOrUpdateTimeMenuPath");
            Position.CImageRenameOrUpdateTimeMenuMinPath = IniFile.INI.ReadIni("Configure2", "CImageRenameOrUpdateTimeMenuMinPath");
            // This key reads "CImageRenameOrUpdateTimeClosePath" with no "Menu", while the Min key
            // above has "MenuMin". Each must appear in the file as written.
            Position.CImageRenameOrUpdateTimeClosePath = IniFile.INI.ReadIni("Configure2", "CImageRenameOrUpdateTimeClosePath");
            // DImageWarnPath is stored as read, like every other path, with no check on the file
            // it names.
            Position.DImageWarnPath = IniFile.INI.ReadIni("Configure2", "DImageWarnPath");
            // The key starts with a lower-case "image" while the property starts with "Image";
            // keep the file's spelling identical to the key, including case.
            Position.ImageOneLeftKeyPath = IniFile.INI.ReadIni("Configure2", "imageOneLeftKeyPath");

            //3.Change Color
            string tmpColor = IniFile.INI.ReadIni("Configure3", "DefaultWhiteColorA");
            // Colours are stored as one byte per channel. NumberStyles.HexNumber accepts only hex
            // digits, upper or lower case, with optional whitespace around them: "FF" gives 255, "
            // 1a " gives 26, "00FF" gives 255. A "0x" or "#" prefix, a sign or an empty string
            // throws FormatException. A value above FF, such as "100" (256), throws
            // OverflowException, and a null string throws ArgumentNullException.
            GlobalVariable.DefaultWhiteColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // tmpColor is reused for every key and replaced before each parse, so a value never
            // carries over into the next channel. The four keys of one colour end in A, R, G and B
            // and are read in that order; A is the alpha channel of the ARGB order.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DefaultWhiteColorR");
            // The static byte is assigned only after Byte.Parse returns. A failed parse therefore
            // leaves this field exactly as it was, never half written.
            GlobalVariable.DefaultWhiteColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DefaultWhiteColorG");
            // If this G parse throws, A and R of DefaultWhite already hold new bytes while G and B
            // keep the old ones.
            GlobalVariable.DefaultWhiteColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DefaultWhiteColorB");
            // Only after this line do all four DefaultWhite bytes come from the same load.
            GlobalVariable.DefaultWhiteColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // ChangeDefaultWhiteColor is its own set of four keys, and nothing here derives it
            // from DefaultWhiteColor. Both sets must be in the file even if their values match.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeDefaultWhiteColorA");
            GlobalVariable.ChangeDefaultWhiteColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: with A, R, G and B all "F0", each byte is 240.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeDefaultWhiteColorR");
            GlobalVariable.ChangeDefaultWhiteColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeDefaultWhiteColorG");
            GlobalVariable.ChangeDefaultWhiteColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeDefaultWhiteColorB");
            // Once B is read, the Change set is complete. A failure in any later set does not undo
            // these four bytes.
            GlobalVariable.ChangeDefaultWhiteColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);


            // A one-digit value is accepted: "F" gives 15, not 255. Write each channel with two
            // digits to get the intended byte.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisableDefaultForegroundA");
            GlobalVariable.DisableDefaultForegroundA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // These keys end in "Foreground" plus the channel letter, with no "Color".
            // "DisableDefaultForegroundColorR" is not the key looked up.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisableDefaultForegroundR");
            GlobalVariable.DisableDefaultForegroundR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: A="FF", R="80", G="80", B="80" gives 255, 128, 128, 128.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisableDefaultForegroundG");
            GlobalVariable.DisableDefaultForegroundG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisableDefaultForegroundB");
            GlobalVariable.DisableDefaultForegroundB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Values are always read as hex, even when they look decimal. "99" gives 153, and
            // "255" is read as 0x255 = 597, which throws OverflowException.
            tmpColor = IniFile.INI.ReadIni("Configure3", "SingleKeyMenuColorA");
            GlobalVariable.SingleKeyMenuColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // A trailing "h", as in "FFh", is not taken as a hex suffix and throws
            // FormatException.
            tmpColor = IniFile.INI.ReadIni("Configure3", "SingleKeyMenuColorR");
            GlobalVariable.SingleKeyMenuColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "SingleKeyMenuColorG");
            GlobalVariable.SingleKeyMenuColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "SingleKeyMenuColorB");
            GlobalVariable.SingleKeyMenuColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // If R fails to parse here, the A byte of this colour is already updated while R, G
            // and B keep their old values, so a colour can end up half loaded.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeSingleKeyMenuForegroundA");
            GlobalVariable.ChangeSingleKeyMenuForegroundA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeSingleKeyMenuForegroundR");
            GlobalVariable.ChangeSingleKeyMenuForegroundR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Like DisableDefaultForeground, these keys use "Foreground" without "Color".
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeSingleKeyMenuForegroundG");
            GlobalVariable.ChangeSingleKeyMenuForegroundG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeSingleKeyMenuForegroundB");
            GlobalVariable.ChangeSingleKeyMenuForegroundB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Lower-case digits work the same as upper case: "c8" and "C8" both give 200.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplaySingleKeyMenuColorA");
            GlobalVariable.DisplaySingleKeyMenuColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "9C" gives 156 and "0F" gives 15.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplaySingleKeyMenuColorR");
            GlobalVariable.DisplaySingleKeyMenuColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplaySingleKeyMenuColorG");
            GlobalVariable.DisplaySingleKeyMenuColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplaySingleKeyMenuColorB");
            GlobalVariable.DisplaySingleKeyMenuColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Only leading and trailing whitespace is allowed. "1 E" with an inner space throws
            // FormatException, while " 1E" gives 30.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowSingleKeyMenuColorA");
            GlobalVariable.ShowSingleKeyMenuColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // A tab before or after the digits is trimmed like a space, so a leading tab followed
            // by "FF" still gives 255.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowSingleKeyMenuColorR");
            GlobalVariable.ShowSingleKeyMenuColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowSingleKeyMenuColorG");
            GlobalVariable.ShowSingleKeyMenuColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowSingleKeyMenuColorB");
            GlobalVariable.ShowSingleKeyMenuColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // HexNumber allows no sign, so "-1" throws FormatException rather than wrapping round
            // to 255.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowSingleKeyKeyColorA");
            GlobalVariable.ShowSingleKeyKeyColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // The key names repeat "Key", as in "ShowSingleKeyKeyColor". This set is separate from
            // ShowSingleKeyMenuColor above.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowSingleKeyKeyColorR");
            GlobalVariable.ShowSingleKeyKeyColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowSingleKeyKeyColorG");
            GlobalVariable.ShowSingleKeyKeyColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowSingleKeyKeyColorB");
            GlobalVariable.ShowSingleKeyKeyColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Leading zeros are fine as long as the value fits in a byte: "0C8" gives 200 and
            // "000A" gives 10.
            tmpColor = IniFile.INI.ReadIni("Configure3", "FireKeyMenuColorA");
            GlobalVariable.FireKeyMenuColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // A decimal point is not allowed, so "7F.0" throws FormatException.
            tmpColor = IniFile.INI.ReadIni("Configure3", "FireKeyMenuColorR");
            GlobalVariable.FireKeyMenuColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "FireKeyMenuColorG");
            GlobalVariable.FireKeyMenuColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "FireKeyMenuColorB");
            GlobalVariable.FireKeyMenuColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // The alpha byte parses under the same rules as the colour bytes: "00" gives 0 and
            // "FF" gives 255. A bad A value stops the load just as a bad R, G or B would.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeFireKeyMenuForegroundA");
            GlobalVariable.ChangeFireKeyMenuForegroundA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Again the key uses "Foreground" with no "Color", matching
            // ChangeSingleKeyMenuForeground.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeFireKeyMenuForegroundR");
            GlobalVariable.ChangeFireKeyMenuForegroundR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeFireKeyMenuForegroundG");
            GlobalVariable.ChangeFireKeyMenuForegroundG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeFireKeyMenuForegroundB");
            GlobalVariable.ChangeFireKeyMenuForegroundB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // These calls only ask section Configure3, so a key placed under any other section is
            // not the one read here.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayFireKeyMenuColorA");
            GlobalVariable.DisplayFireKeyMenuColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // The five fire-key sets (menu, Change, Display, Show menu, Show key) mirror the five
            // single-key sets key for key. None is copied from its single-key twin, so each needs
            // its own entries.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayFireKeyMenuColorR");
            GlobalVariable.DisplayFireKeyMenuColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayFireKeyMenuColorG");
            GlobalVariable.DisplayFireKeyMenuColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayFireKeyMenuColorB");
            GlobalVariable.DisplayFireKeyMenuColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Worked example: A=FF, R=1E, G=90, B=FF yields the bytes 255, 30, 144, 255.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowFireKeyMenuColorA");
            GlobalVariable.ShowFireKeyMenuColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowFireKeyMenuColorR");
            GlobalVariable.ShowFireKeyMenuColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowFireKeyMenuColorG");
            GlobalVariable.ShowFireKeyMenuColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowFireKeyMenuColorB");
            GlobalVariable.ShowFireKeyMenuColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // The ShowFireKeyKey set is separate from the ShowFireKeyMenu set above, even where
            // the two hold the same colour; each needs its own four keys.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowFireKeyKeyColorA");
            GlobalVariable.ShowFireKeyKeyColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // A plus sign, as in "+1E", throws FormatException. HexNumber accepts no sign of
            // either kind.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowFireKeyKeyColorR");
            GlobalVariable.ShowFireKeyKeyColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowFireKeyKeyColorG");
            GlobalVariable.ShowFireKeyKeyColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowFireKeyKeyColorB");
            GlobalVariable.ShowFireKeyKeyColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // There is no fallback value. Byte.Parse either returns a byte or throws, so a bad
            // entry here stops the load instead of leaving a default in place.
            tmpColor = IniFile.INI.ReadIni("Configure3", "MacroKeyMenuColorA");
            GlobalVariable.MacroKeyMenuColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // The macro group has a DisplayChangeMacroForeground set and a single
            // ShowMacroKeyColor set instead of separate Show menu and Show key sets.
            tmpColor = IniFile.INI.ReadIni("Configure3", "MacroKeyMenuColorR");
            GlobalVariable.MacroKeyMenuColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "MacroKeyMenuColorG");
            GlobalVariable.MacroKeyMenuColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "MacroKeyMenuColorB");
            GlobalVariable.MacroKeyMenuColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "7F" gives 127, about half of the 0–255 range.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeMacroKeyMenuForegroundA");
            GlobalVariable.ChangeMacroKeyMenuForegroundA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // "Foreground" without "Color" again, as in the other Change...Foreground sets.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeMacroKeyMenuForegroundR");
            GlobalVariable.ChangeMacroKeyMenuForegroundR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeMacroKeyMenuForegroundG");
            GlobalVariable.ChangeMacroKeyMenuForegroundG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeMacroKeyMenuForegroundB");
            GlobalVariable.ChangeMacroKeyMenuForegroundB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // If the value comes back as an empty string, Byte.Parse throws FormatException, and
            // the Display set and everything after it stay as they were.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayMacroKeyMenuColorA");
            GlobalVariable.DisplayMacroKeyMenuColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "33" gives 51 and "CC" gives 204.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayMacroKeyMenuColorR");
            GlobalVariable.DisplayMacroKeyMenuColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayMacroKeyMenuColorG");
            GlobalVariable.DisplayMacroKeyMenuColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayMacroKeyMenuColorB");
            GlobalVariable.DisplayMacroKeyMenuColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // This name puts "Display" before "Change", unlike the Change-first names elsewhere;
            // the key text written here is what must appear in the file.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayChangeMacroForegroundA");
            GlobalVariable.DisplayChangeMacroForegroundA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Unlike the other Change sets, this key has neither "Key" nor "Menu": it reads
            // "DisplayChangeMacroForegroundR".
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayChangeMacroForegroundR");
            GlobalVariable.DisplayChangeMacroForegroundR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayChangeMacroForegroundG");
            GlobalVariable.DisplayChangeMacroForegroundG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayChangeMacroForegroundB");
            GlobalVariable.DisplayChangeMacroForegroundB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // The high digit comes first, so "3C" gives 60 while "C3" gives 195.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowMacroKeyColorA");
            GlobalVariable.ShowMacroKeyColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // ShowMacroKeyColor is not the same set as ShowPageCMacroKeyColor further down. Each
            // reads its own keys.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowMacroKeyColorR");
            GlobalVariable.ShowMacroKeyColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowMacroKeyColorG");
            GlobalVariable.ShowMacroKeyColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowMacroKeyColorB");
            GlobalVariable.ShowMacroKeyColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // The three list-box sets (background, border brush, foreground) are read one after
            // another. A failure in the background set leaves both later sets untouched.
            tmpColor = IniFile.INI.ReadIni("Configure3", "KeySetMacroMenuListBoxBackgroundColorA");
            GlobalVariable.KeySetMacroMenuListBoxBackgroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "1F" gives 31.
            tmpColor = IniFile.INI.ReadIni("Configure3", "KeySetMacroMenuListBoxBackgroundColorR");
            GlobalVariable.KeySetMacroMenuListBoxBackgroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "KeySetMacroMenuListBoxBackgroundColorG");
            GlobalVariable.KeySetMacroMenuListBoxBackgroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "KeySetMacroMenuListBoxBackgroundColorB");
            GlobalVariable.KeySetMacroMenuListBoxBackgroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // A "#" prefix, as used in XAML colour strings, throws FormatException here; only the
            // bare digits belong in the file.
            tmpColor = IniFile.INI.ReadIni("Configure3", "KeySetMacroMenuListBoxBorderBrushColorA");
            GlobalVariable.KeySetMacroMenuListBoxBorderBrushColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // The border keys contain "BorderBrush", not just "Border".
            // "KeySetMacroMenuListBoxBorderColorR" would not be read.
            tmpColor = IniFile.INI.ReadIni("Configure3", "KeySetMacroMenuListBoxBorderBrushColorR");
            GlobalVariable.KeySetMacroMenuListBoxBorderBrushColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "KeySetMacroMenuListBoxBorderBrushColorG");
            GlobalVariable.KeySetMacroMenuListBoxBorderBrushColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "KeySetMacroMenuListBoxBorderBrushColorB");
            GlobalVariable.KeySetMacroMenuListBoxBorderBrushColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Each channel is a separate key, so an eight-digit value such as "FF000000" placed in
            // one key overflows a byte and throws OverflowException.
            tmpColor = IniFile.INI.ReadIni("Configure3", "KeySetMacroMenuListBoxForegroundColorA");
            GlobalVariable.KeySetMacroMenuListBoxForegroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // A thousands separator is not allowed, so "1,0" throws FormatException.
            tmpColor = IniFile.INI.ReadIni("Configure3", "KeySetMacroMenuListBoxForegroundColorR");
            GlobalVariable.KeySetMacroMenuListBoxForegroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "KeySetMacroMenuListBoxForegroundColorG");
            GlobalVariable.KeySetMacroMenuListBoxForegroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "KeySetMacroMenuListBoxForegroundColorB");
            GlobalVariable.KeySetMacroMenuListBoxForegroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Both key and field read "Currnet", and the three PageA key-function sets that follow
            // use the same spelling; the file must match it exactly.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageACurrnetKeyFunctionColorA");
            GlobalVariable.PageACurrnetKeyFunctionColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "55" gives 85.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageACurrnetKeyFunctionColorR");
            GlobalVariable.PageACurrnetKeyFunctionColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageACurrnetKeyFunctionColorG");
            GlobalVariable.PageACurrnetKeyFunctionColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageACurrnetKeyFunctionColorB");
            GlobalVariable.PageACurrnetKeyFunctionColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "DC" gives 220 and "14" gives 20.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageACurrnetKeyFunctionColorA");
            GlobalVariable.ChangePageACurrnetKeyFunctionColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // The Change set keeps the "Currnet" spelling too.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageACurrnetKeyFunctionColorR");
            GlobalVariable.ChangePageACurrnetKeyFunctionColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageACurrnetKeyFunctionColorG");
            GlobalVariable.ChangePageACurrnetKeyFunctionColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageACurrnetKeyFunctionColorB");
            GlobalVariable.ChangePageACurrnetKeyFunctionColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // The Disable set is read like the others and is not computed from the normal or
            // Change colour, so its four keys must be present.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageACurrnetKeyFunctionColorA");
            GlobalVariable.DisablePageACurrnetKeyFunctionColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "D8" gives 216.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageACurrnetKeyFunctionColorR");
            GlobalVariable.DisablePageACurrnetKeyFunctionColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageACurrnetKeyFunctionColorG");
            GlobalVariable.DisablePageACurrnetKeyFunctionColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageACurrnetKeyFunctionColorB");
            GlobalVariable.DisablePageACurrnetKeyFunctionColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // This set and the two that follow are distinct keys. Changing this foreground key has
            // no effect on the ChangePageAChoiceKeyFunction foreground or background bytes.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageAChoiceKeyFunctionForegroundColorA");
            GlobalVariable.PageAChoiceKeyFunctionForegroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // These keys end in "ForegroundColor" plus the letter, unlike the earlier
            // Change...Foreground sets, which omit "Color".
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageAChoiceKeyFunctionForegroundColorR");
            GlobalVariable.PageAChoiceKeyFunctionForegroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageAChoiceKeyFunctionForegroundColorG");
            GlobalVariable.PageAChoiceKeyFunctionForegroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageAChoiceKeyFunctionForegroundColorB");
            GlobalVariable.PageAChoiceKeyFunctionForegroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // HexNumber does not accept a "0x" prefix, which throws FormatException; write "FF",
            // not "0xFF".
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageAChoiceKeyFunctionForegroundColorA");
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "B0" gives 176.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageAChoiceKeyFunctionForegroundColorR");
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageAChoiceKeyFunctionForegroundColorG");
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageAChoiceKeyFunctionForegroundColorB");
            GlobalVariable.ChangePageAChoiceKeyFunctionForegroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "F5" gives 245 and "B4" gives 180.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageAChoiceKeyFunctionBackgroundColorA");
            GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // If any byte of this Background set fails, the two foreground sets above are already
            // updated and stay so.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageAChoiceKeyFunctionBackgroundColorR");
            GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageAChoiceKeyFunctionBackgroundColorG");
            GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageAChoiceKeyFunctionBackgroundColorB");
            GlobalVariable.ChangePageAChoiceKeyFunctionBackgroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // The page B keys start here. Their order in the file does not matter, but the order
            // of these calls decides how far a failed load gets.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBChoiceRGBModeColorA");
            GlobalVariable.PageBChoiceRGBModeColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "2D" gives 45.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBChoiceRGBModeColorR");
            GlobalVariable.PageBChoiceRGBModeColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBChoiceRGBModeColorG");
            GlobalVariable.PageBChoiceRGBModeColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBChoiceRGBModeColorB");
            GlobalVariable.PageBChoiceRGBModeColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "4B" gives 75.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBChoiceRGBModeColorA");
            GlobalVariable.ChangePageBChoiceRGBModeColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // This set is read apart from PageBChoiceRGBModeColor. Equal values still need both
            // sets of keys.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBChoiceRGBModeColorR");
            GlobalVariable.ChangePageBChoiceRGBModeColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBChoiceRGBModeColorG");
            GlobalVariable.ChangePageBChoiceRGBModeColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBChoiceRGBModeColorB");
            GlobalVariable.ChangePageBChoiceRGBModeColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // PageBShowChoiceRate and PageBChoiceRate are two different sets; the first key
            // contains "Show" and is looked up with it.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBShowChoiceRateColorA");
            GlobalVariable.PageBShowChoiceRateColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "8B" gives 139.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBShowChoiceRateColorR");
            GlobalVariable.PageBShowChoiceRateColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBShowChoiceRateColorG");
            GlobalVariable.PageBShowChoiceRateColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBShowChoiceRateColorB");
            GlobalVariable.PageBShowChoiceRateColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "28" gives 40.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBChoiceRateColorA");
            GlobalVariable.PageBChoiceRateColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // This set sits between PageBShowChoiceRate and ChangePageBChoiceRate. A failure here
            // leaves the Show set updated and the Change set old.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBChoiceRateColorR");
            GlobalVariable.PageBChoiceRateColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBChoiceRateColorG");
            GlobalVariable.PageBChoiceRateColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBChoiceRateColorB");
            GlobalVariable.PageBChoiceRateColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);


            // A character outside 0–9 and A–F, as in "1G", throws FormatException.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBChoiceRateColorA");
            GlobalVariable.ChangePageBChoiceRateColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "4F" gives 79.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBChoiceRateColorR");
            GlobalVariable.ChangePageBChoiceRateColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBChoiceRateColorG");
            GlobalVariable.ChangePageBChoiceRateColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBChoiceRateColorB");
            GlobalVariable.ChangePageBChoiceRateColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);


            // Example: "96" gives 150 and "5A" gives 90.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBRGBOpenOrCloseColorA");
            GlobalVariable.PageBRGBOpenOrCloseColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // A three-digit value fits only up to "0FF": "0FF" gives 255, but "1FF" is 511 and
            // throws OverflowException.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBRGBOpenOrCloseColorR");
            GlobalVariable.PageBRGBOpenOrCloseColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBRGBOpenOrCloseColorG");
            GlobalVariable.PageBRGBOpenOrCloseColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBRGBOpenOrCloseColorB");
            GlobalVariable.PageBRGBOpenOrCloseColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);


            // Every byte value from 00 to FF is accepted. Nothing here checks that a Change colour
            // differs from its normal colour.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBRGBOpenOrCloseColorA");
            GlobalVariable.ChangePageBRGBOpenOrCloseColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "6B" gives 107.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBRGBOpenOrCloseColorR");
            GlobalVariable.ChangePageBRGBOpenOrCloseColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBRGBOpenOrCloseColorG");
            GlobalVariable.ChangePageBRGBOpenOrCloseColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBRGBOpenOrCloseColorB");
            GlobalVariable.ChangePageBRGBOpenOrCloseColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "D2" gives 210 and "32" gives 50.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBRGBOpenOrCloseBackgroundColorA");
            GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // These keys add "Background" before "Color". The Change set above has neither
            // "Background" nor "Foreground" in its keys.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBRGBOpenOrCloseBackgroundColorR");
            GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBRGBOpenOrCloseBackgroundColorG");
            GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBRGBOpenOrCloseBackgroundColorB");
            GlobalVariable.ChangePageBRGBOpenOrCloseBackgroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Byte is unsigned, so "80" gives 128, not -128, and the range is 0 to 255.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBChoiceDPIGearColorA");
            GlobalVariable.PageBChoiceDPIGearColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "A8" gives 168.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBChoiceDPIGearColorR");
            GlobalVariable.PageBChoiceDPIGearColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBChoiceDPIGearColorG");
            GlobalVariable.PageBChoiceDPIGearColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBChoiceDPIGearColorB");
            GlobalVariable.PageBChoiceDPIGearColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "0A" gives 10 and "CD" gives 205.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBChoiceDPIGearColorA");
            GlobalVariable.ChangePageBChoiceDPIGearColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // The Change set for the DPI gear is read on its own and is not computed from
            // PageBChoiceDPIGearColor.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBChoiceDPIGearColorR");
            GlobalVariable.ChangePageBChoiceDPIGearColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBChoiceDPIGearColorG");
            GlobalVariable.ChangePageBChoiceDPIGearColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageBChoiceDPIGearColorB");
            GlobalVariable.ChangePageBChoiceDPIGearColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);


            // PageBDisplayDPIData and CurrentPageBDisplayDPIData are separate sets; the Current
            // one has its own four keys and is not a copy.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBDisplayDPIDataColorA");
            GlobalVariable.PageBDisplayDPIDataColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "C4" gives 196.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBDisplayDPIDataColorR");
            GlobalVariable.PageBDisplayDPIDataColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBDisplayDPIDataColorG");
            GlobalVariable.PageBDisplayDPIDataColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageBDisplayDPIDataColorB");
            GlobalVariable.PageBDisplayDPIDataColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "78" gives 120 and "AA" gives 170.
            tmpColor = IniFile.INI.ReadIni("Configure3", "CurrentPageBDisplayDPIDataColorA");
            GlobalVariable.CurrentPageBDisplayDPIDataColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // The key starts with "Current", spelt in the usual way here, unlike the "Currnet"
            // page A keys.
            tmpColor = IniFile.INI.ReadIni("Configure3", "CurrentPageBDisplayDPIDataColorR");
            GlobalVariable.CurrentPageBDisplayDPIDataColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "CurrentPageBDisplayDPIDataColorG");
            GlobalVariable.CurrentPageBDisplayDPIDataColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "CurrentPageBDisplayDPIDataColorB");
            GlobalVariable.CurrentPageBDisplayDPIDataColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // The page C keys start here under the same parse rules, and any one of the sets below
            // can stop the rest of the load.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCChoiceMacroColorA");
            GlobalVariable.PageCChoiceMacroColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "19" gives 25.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCChoiceMacroColorR");
            GlobalVariable.PageCChoiceMacroColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCChoiceMacroColorG");
            GlobalVariable.PageCChoiceMacroColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCChoiceMacroColorB");
            GlobalVariable.PageCChoiceMacroColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);


            // Example: "EB" gives 235.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCChoiceMacroColorA");
            GlobalVariable.ChangePageCChoiceMacroColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // If this set fails, PageCChoiceMacroColor is already updated and the Disable set
            // below keeps its old values.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCChoiceMacroColorR");
            GlobalVariable.ChangePageCChoiceMacroColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCChoiceMacroColorG");
            GlobalVariable.ChangePageCChoiceMacroColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCChoiceMacroColorB");
            GlobalVariable.ChangePageCChoiceMacroColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // A colour of "FF" in every channel gives 255, 255, 255, 255. There is no single key
            // for a whole colour, so all four must be written.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCChoiceMacroColorA");
            GlobalVariable.DisablePageCChoiceMacroColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "66" gives 102.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCChoiceMacroColorR");
            GlobalVariable.DisablePageCChoiceMacroColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCChoiceMacroColorG");
            GlobalVariable.DisablePageCChoiceMacroColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCChoiceMacroColorB");
            GlobalVariable.DisablePageCChoiceMacroColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // This is the same background, border brush and foreground triple as the
            // KeySetMacroMenuListBox sets, but under different key names; neither triple is read
            // from the other.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceMacroListBoxBackgroundColorA");
            GlobalVariable.ChoiceMacroListBoxBackgroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "D4" gives 212.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceMacroListBoxBackgroundColorR");
            GlobalVariable.ChoiceMacroListBoxBackgroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceMacroListBoxBackgroundColorG");
            GlobalVariable.ChoiceMacroListBoxBackgroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceMacroListBoxBackgroundColorB");
            GlobalVariable.ChoiceMacroListBoxBackgroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "8C" gives 140.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceMacroListBoxBorderBrushColorA");
            GlobalVariable.ChoiceMacroListBoxBorderBrushColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // As in the KeySetMacroMenuListBox triple, the key contains "BorderBrush".
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceMacroListBoxBorderBrushColorR");
            GlobalVariable.ChoiceMacroListBoxBorderBrushColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceMacroListBoxBorderBrushColorG");
            GlobalVariable.ChoiceMacroListBoxBorderBrushColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceMacroListBoxBorderBrushColorB");
            GlobalVariable.ChoiceMacroListBoxBorderBrushColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "46" gives 70.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceMacroListBoxForegroundColorA");
            GlobalVariable.ChoiceMacroListBoxForegroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "3F" gives 63.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceMacroListBoxForegroundColorR");
            GlobalVariable.ChoiceMacroListBoxForegroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceMacroListBoxForegroundColorG");
            GlobalVariable.ChoiceMacroListBoxForegroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceMacroListBoxForegroundColorB");
            GlobalVariable.ChoiceMacroListBoxForegroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // ChoiceStartMacroListBox is a third independent list-box triple; matching values from
            // another triple still need their own keys.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceStartMacroListBoxBackgroundColorA");
            GlobalVariable.ChoiceStartMacroListBoxBackgroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "5F" gives 95.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceStartMacroListBoxBackgroundColorR");
            GlobalVariable.ChoiceStartMacroListBoxBackgroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceStartMacroListBoxBackgroundColorG");
            GlobalVariable.ChoiceStartMacroListBoxBackgroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceStartMacroListBoxBackgroundColorB");
            GlobalVariable.ChoiceStartMacroListBoxBackgroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "BE" gives 190.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceStartMacroListBoxBorderBrushColorA");
            GlobalVariable.ChoiceStartMacroListBoxBorderBrushColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // If this set fails, the background bytes of this triple are already new and the
            // foreground bytes are still old.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceStartMacroListBoxBorderBrushColorR");
            GlobalVariable.ChoiceStartMacroListBoxBorderBrushColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceStartMacroListBoxBorderBrushColorG");
            GlobalVariable.ChoiceStartMacroListBoxBorderBrushColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceStartMacroListBoxBorderBrushColorB");
            GlobalVariable.ChoiceStartMacroListBoxBorderBrushColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // A value of only whitespace, such as "  ", leaves no digits and throws
            // FormatException, the same as an empty string.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceStartMacroListBoxForegroundColorA");
            GlobalVariable.ChoiceStartMacroListBoxForegroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "BF" gives 191.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceStartMacroListBoxForegroundColorR");
            GlobalVariable.ChoiceStartMacroListBoxForegroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceStartMacroListBoxForegroundColorG");
            GlobalVariable.ChoiceStartMacroListBoxForegroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChoiceStartMacroListBoxForegroundColorB");
            GlobalVariable.ChoiceStartMacroListBoxForegroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "FA" gives 250.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroColorA");
            GlobalVariable.PageCMacroColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // PageCMacroColor heads a normal, Change and Disable trio, and each of the three is
            // read from its own keys.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroColorR");
            GlobalVariable.PageCMacroColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroColorG");
            GlobalVariable.PageCMacroColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroColorB");
            GlobalVariable.PageCMacroColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);


            // Example: "6E" gives 110.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCMacroColorA");
            GlobalVariable.ChangePageCMacroColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "DF" gives 223.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCMacroColorR");
            GlobalVariable.ChangePageCMacroColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCMacroColorG");
            GlobalVariable.ChangePageCMacroColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCMacroColorB");
            GlobalVariable.ChangePageCMacroColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // As with the other Disable sets, these four keys are read on their own and not
            // derived from PageCMacroColor.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCMacroColorA");
            GlobalVariable.DisablePageCMacroColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // A single "0" is a valid value and gives 0.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCMacroColorR");
            GlobalVariable.DisablePageCMacroColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCMacroColorG");
            GlobalVariable.DisablePageCMacroColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCMacroColorB");
            GlobalVariable.DisablePageCMacroColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "C8" gives 200 and "64" gives 100.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroTotalDelayAndItemColorA");
            GlobalVariable.PageCMacroTotalDelayAndItemColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "FE" gives 254.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroTotalDelayAndItemColorR");
            GlobalVariable.PageCMacroTotalDelayAndItemColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroTotalDelayAndItemColorG");
            GlobalVariable.PageCMacroTotalDelayAndItemColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroTotalDelayAndItemColorB");
            GlobalVariable.PageCMacroTotalDelayAndItemColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // PageCStartOrStopMacro starts a normal, Change and Disable trio; all twelve keys are
            // needed for the load to get past it.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCStartOrStopMacroColorA");
            GlobalVariable.PageCStartOrStopMacroColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "40" gives 64.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCStartOrStopMacroColorR");
            GlobalVariable.PageCStartOrStopMacroColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCStartOrStopMacroColorG");
            GlobalVariable.PageCStartOrStopMacroColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCStartOrStopMacroColorB");
            GlobalVariable.PageCStartOrStopMacroColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "A0" gives 160.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCStartOrStopMacroColorA");
            GlobalVariable.ChangePageCStartOrStopMacroColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // If this set fails, the normal StartOrStop bytes are already new and the Disable set
            // keeps its old values.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCStartOrStopMacroColorR");
            GlobalVariable.ChangePageCStartOrStopMacroColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCStartOrStopMacroColorG");
            GlobalVariable.ChangePageCStartOrStopMacroColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCStartOrStopMacroColorB");
            GlobalVariable.ChangePageCStartOrStopMacroColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "E6" gives 230 and "1E" gives 30.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCStartOrStopMacroColorA");
            GlobalVariable.DisablePageCStartOrStopMacroColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "01" gives 1, the same as "1".
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCStartOrStopMacroColorR");
            GlobalVariable.DisablePageCStartOrStopMacroColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCStartOrStopMacroColorG");
            GlobalVariable.DisablePageCStartOrStopMacroColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCStartOrStopMacroColorB");
            GlobalVariable.DisablePageCStartOrStopMacroColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // The key text "PageCSMacroMode" must appear in the file exactly as written, with the
            // "S" after "PageC".
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCSMacroModeColorA");
            GlobalVariable.PageCSMacroModeColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "C0" gives 192.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCSMacroModeColorR");
            GlobalVariable.PageCSMacroModeColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCSMacroModeColorG");
            GlobalVariable.PageCSMacroModeColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCSMacroModeColorB");
            GlobalVariable.PageCSMacroModeColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);


            // Example: "14" gives 20 and "EB" gives 235.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCSMacroModeColorA");
            GlobalVariable.ChangePageCSMacroModeColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // The Change set keeps the "PageCS" prefix as well, so "ChangePageCMacroModeColorR"
            // would not be read.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCSMacroModeColorR");
            GlobalVariable.ChangePageCSMacroModeColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCSMacroModeColorG");
            GlobalVariable.ChangePageCSMacroModeColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCSMacroModeColorB");
            GlobalVariable.ChangePageCSMacroModeColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // One colour set covers both the default delay and the cycle count, as the name says;
            // nothing here reads separate keys for the two.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroDefaultDelayAndCycleCountColorA");
            GlobalVariable.PageCMacroDefaultDelayAndCycleCountColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "A5" gives 165.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroDefaultDelayAndCycleCountColorR");
            GlobalVariable.PageCMacroDefaultDelayAndCycleCountColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroDefaultDelayAndCycleCountColorG");
            GlobalVariable.PageCMacroDefaultDelayAndCycleCountColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroDefaultDelayAndCycleCountColorB");
            GlobalVariable.PageCMacroDefaultDelayAndCycleCountColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Item-handle colours come as a normal, Change and Disable trio, each read on its own.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroItemHandleColorA");
            GlobalVariable.PageCMacroItemHandleColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "20" gives 32.
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroItemHandleColorR");
            GlobalVariable.PageCMacroItemHandleColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroItemHandleColorG");
            GlobalVariable.PageCMacroItemHandleColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "PageCMacroItemHandleColorB");
            GlobalVariable.PageCMacroItemHandleColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);


            // Example: "5A" gives 90.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCMacroItemHandleColorA");
            GlobalVariable.ChangePageCMacroItemHandleColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // A failure in this Change set leaves the normal item-handle set new and the Disable
            // set old.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCMacroItemHandleColorR");
            GlobalVariable.ChangePageCMacroItemHandleColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCMacroItemHandleColorG");
            GlobalVariable.ChangePageCMacroItemHandleColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangePageCMacroItemHandleColorB");
            GlobalVariable.ChangePageCMacroItemHandleColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);


            // Example: "B4" gives 180.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCMacroItemHandleColorA");
            GlobalVariable.DisablePageCMacroItemHandleColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "09" gives 9.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCMacroItemHandleColorR");
            GlobalVariable.DisablePageCMacroItemHandleColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCMacroItemHandleColorG");
            GlobalVariable.DisablePageCMacroItemHandleColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisablePageCMacroItemHandleColorB");
            GlobalVariable.DisablePageCMacroItemHandleColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Like the page A choice sets, the insert-mouse-key sets come as foreground, Change
            // foreground and Change background.
            tmpColor = IniFile.INI.ReadIni("Configure3", "InsertMouseKeyAsMacroForegroundColorA");
            GlobalVariable.InsertMouseKeyAsMacroForegroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // These keys use "ForegroundColor", like the page A choice sets, not the bare
            // "Foreground" of the earlier Change sets.
            tmpColor = IniFile.INI.ReadIni("Configure3", "InsertMouseKeyAsMacroForegroundColorR");
            GlobalVariable.InsertMouseKeyAsMacroForegroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "InsertMouseKeyAsMacroForegroundColorG");
            GlobalVariable.InsertMouseKeyAsMacroForegroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "InsertMouseKeyAsMacroForegroundColorB");
            GlobalVariable.InsertMouseKeyAsMacroForegroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "F5" gives 245.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeInsertMouseKeyAsMacroForegroundColorA");
            GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "10" gives 16, not 10.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeInsertMouseKeyAsMacroForegroundColorR");
            GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeInsertMouseKeyAsMacroForegroundColorG");
            GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeInsertMouseKeyAsMacroForegroundColorB");
            GlobalVariable.ChangeInsertMouseKeyAsMacroForegroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // The background byte set is independent of the two foreground sets above, so a
            // failure here leaves those already updated.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeInsertMouseKeyAsMacroBackgroundColorA");
            GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "FE" gives 254.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeInsertMouseKeyAsMacroBackgroundColorR");
            GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeInsertMouseKeyAsMacroBackgroundColorG");
            GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeInsertMouseKeyAsMacroBackgroundColorB");
            GlobalVariable.ChangeInsertMouseKeyAsMacroBackgroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // The MacroMoreHandle sets repeat the foreground, Change foreground and Change
            // background pattern under their own keys.
            tmpColor = IniFile.INI.ReadIni("Configure3", "MacroMoreHandleForegroundColorA");
            GlobalVariable.MacroMoreHandleForegroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "F0" gives 240.
            tmpColor = IniFile.INI.ReadIni("Configure3", "MacroMoreHandleForegroundColorR");
            GlobalVariable.MacroMoreHandleForegroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "MacroMoreHandleForegroundColorG");
            GlobalVariable.MacroMoreHandleForegroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "MacroMoreHandleForegroundColorB");
            GlobalVariable.MacroMoreHandleForegroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "32" gives 50.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeMacroMoreHandleForegroundColorA");
            GlobalVariable.ChangeMacroMoreHandleForegroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // This set is read apart from MacroMoreHandleForegroundColor. The same value in both
            // still needs both sets of keys.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeMacroMoreHandleForegroundColorR");
            GlobalVariable.ChangeMacroMoreHandleForegroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeMacroMoreHandleForegroundColorG");
            GlobalVariable.ChangeMacroMoreHandleForegroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeMacroMoreHandleForegroundColorB");
            GlobalVariable.ChangeMacroMoreHandleForegroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "D2" gives 210.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeMacroMoreHandleBackgroundColorA");
            GlobalVariable.ChangeMacroMoreHandleBackgroundColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // If this Background set fails, both MacroMoreHandle foreground sets above are already
            // updated.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeMacroMoreHandleBackgroundColorR");
            GlobalVariable.ChangeMacroMoreHandleBackgroundColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeMacroMoreHandleBackgroundColorG");
            GlobalVariable.ChangeMacroMoreHandleBackgroundColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeMacroMoreHandleBackgroundColorB");
            GlobalVariable.ChangeMacroMoreHandleBackgroundColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Rename-macro and update-delay colours share one trio of sets: normal, Change and
            // Display.
            tmpColor = IniFile.INI.ReadIni("Configure3", "RenameMacroOrUpdateDelayColorA");
            GlobalVariable.RenameMacroOrUpdateDelayColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "E0" gives 224.
            tmpColor = IniFile.INI.ReadIni("Configure3", "RenameMacroOrUpdateDelayColorR");
            GlobalVariable.RenameMacroOrUpdateDelayColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "RenameMacroOrUpdateDelayColorG");
            GlobalVariable.RenameMacroOrUpdateDelayColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "RenameMacroOrUpdateDelayColorB");
            GlobalVariable.RenameMacroOrUpdateDelayColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "96" gives 150.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeRenameMacroOrUpdateDelayColorA");
            GlobalVariable.ChangeRenameMacroOrUpdateDelayColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // This trio ends with a Display set, not a Disable set like the page C trios above.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeRenameMacroOrUpdateDelayColorR");
            GlobalVariable.ChangeRenameMacroOrUpdateDelayColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeRenameMacroOrUpdateDelayColorG");
            GlobalVariable.ChangeRenameMacroOrUpdateDelayColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeRenameMacroOrUpdateDelayColorB");
            GlobalVariable.ChangeRenameMacroOrUpdateDelayColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "4B" gives 75.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayRenameMacroOrUpdateDelayColorA");
            GlobalVariable.DisplayRenameMacroOrUpdateDelayColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "4C" gives 76.
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayRenameMacroOrUpdateDelayColorR");
            GlobalVariable.DisplayRenameMacroOrUpdateDelayColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayRenameMacroOrUpdateDelayColorG");
            GlobalVariable.DisplayRenameMacroOrUpdateDelayColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "DisplayRenameMacroOrUpdateDelayColorB");
            GlobalVariable.DisplayRenameMacroOrUpdateDelayColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "7F" gives 127. These per-text colour sets pair by name with captions read
            // in the Configure4 block below.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowDriverNameColorA");
            GlobalVariable.ShowDriverNameColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "8F" gives 143.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowDriverNameColorR");
            GlobalVariable.ShowDriverNameColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowDriverNameColorG");
            GlobalVariable.ShowDriverNameColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowDriverNameColorB");
            GlobalVariable.ShowDriverNameColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "28" gives 40.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowLogoNameColorA");
            GlobalVariable.ShowLogoNameColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // The colour comes from "ShowLogoNameColor..." in Configure3, and the text from
            // "ShowLogoName" in Configure4. Each section is asked separately.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowLogoNameColorR");
            GlobalVariable.ShowLogoNameColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowLogoNameColorG");
            GlobalVariable.ShowLogoNameColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowLogoNameColorB");
            GlobalVariable.ShowLogoNameColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "CD" gives 205.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageADescriptionColorA");
            GlobalVariable.ShowPageADescriptionColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "3A" gives 58.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageADescriptionColorR");
            GlobalVariable.ShowPageADescriptionColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageADescriptionColorG");
            GlobalVariable.ShowPageADescriptionColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageADescriptionColorB");
            GlobalVariable.ShowPageADescriptionColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "0A" gives 10.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBDescriptionColorA");
            GlobalVariable.ShowPageBDescriptionColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "6F" gives 111.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBDescriptionColorR");
            GlobalVariable.ShowPageBDescriptionColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBDescriptionColorG");
            GlobalVariable.ShowPageBDescriptionColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBDescriptionColorB");
            GlobalVariable.ShowPageBDescriptionColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "AA" gives 170.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBRGBColorA");
            GlobalVariable.ShowPageBRGBColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "9E" gives 158.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBRGBColorR");
            GlobalVariable.ShowPageBRGBColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBRGBColorG");
            GlobalVariable.ShowPageBRGBColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBRGBColorB");
            GlobalVariable.ShowPageBRGBColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "78" gives 120.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBDPIGearColorA");
            GlobalVariable.ShowPageBDPIGearColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // ShowPageBDPIGear is separate from PageBChoiceDPIGear and its Change set above, and
            // none of the three is read from another.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBDPIGearColorR");
            GlobalVariable.ShowPageBDPIGearColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBDPIGearColorG");
            GlobalVariable.ShowPageBDPIGearColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBDPIGearColorB");
            GlobalVariable.ShowPageBDPIGearColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // ShowPageBDPIData is a separate set from PageBDisplayDPIData and
            // CurrentPageBDisplayDPIData above, with its own four keys.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBDPIDataColorA");
            GlobalVariable.ShowPageBDPIDataColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "B9" gives 185.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBDPIDataColorR");
            GlobalVariable.ShowPageBDPIDataColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBDPIDataColorG");
            GlobalVariable.ShowPageBDPIDataColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageBDPIDataColorB");
            GlobalVariable.ShowPageBDPIDataColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "DC" gives 220.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCDescriptionColorA");
            GlobalVariable.ShowPageCDescriptionColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "D0" gives 208.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCDescriptionColorR");
            GlobalVariable.ShowPageCDescriptionColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCDescriptionColorG");
            GlobalVariable.ShowPageCDescriptionColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCDescriptionColorB");
            GlobalVariable.ShowPageCDescriptionColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "8C" gives 140.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroKeyColorA");
            GlobalVariable.ShowPageCMacroKeyColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // This set is separate from ShowMacroKeyColor earlier. The two keys differ by "PageC".
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroKeyColorR");
            GlobalVariable.ShowPageCMacroKeyColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroKeyColorG");
            GlobalVariable.ShowPageCMacroKeyColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroKeyColorB");
            GlobalVariable.ShowPageCMacroKeyColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // ShowPageCMacroTotalDelay and ShowPageCMacroTotalItem each have their own sets, apart
            // from the combined PageCMacroTotalDelayAndItem set above.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroTotalDelayColorA");
            GlobalVariable.ShowPageCMacroTotalDelayColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "E8" gives 232.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroTotalDelayColorR");
            GlobalVariable.ShowPageCMacroTotalDelayColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroTotalDelayColorG");
            GlobalVariable.ShowPageCMacroTotalDelayColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroTotalDelayColorB");
            GlobalVariable.ShowPageCMacroTotalDelayColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "46" gives 70.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroTotalItemColorA");
            GlobalVariable.ShowPageCMacroTotalItemColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "17" gives 23.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroTotalItemColorR");
            GlobalVariable.ShowPageCMacroTotalItemColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroTotalItemColorG");
            GlobalVariable.ShowPageCMacroTotalItemColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroTotalItemColorB");
            GlobalVariable.ShowPageCMacroTotalItemColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "BE" gives 190.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroDelayModeColorA");
            GlobalVariable.ShowPageCMacroDelayModeColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "5C" gives 92.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroDelayModeColorR");
            GlobalVariable.ShowPageCMacroDelayModeColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroDelayModeColorG");
            GlobalVariable.ShowPageCMacroDelayModeColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroDelayModeColorB");
            GlobalVariable.ShowPageCMacroDelayModeColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // ShowPageCMacroCycleCount is read apart from the combined
            // PageCMacroDefaultDelayAndCycleCount set above.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroCycleCountColorA");
            GlobalVariable.ShowPageCMacroCycleCountColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "A1" gives 161.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroCycleCountColorR");
            GlobalVariable.ShowPageCMacroCycleCountColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroCycleCountColorG");
            GlobalVariable.ShowPageCMacroCycleCountColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroCycleCountColorB");
            GlobalVariable.ShowPageCMacroCycleCountColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "6E" gives 110.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroInsertMouseEventColorA");
            GlobalVariable.ShowPageCMacroInsertMouseEventColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "C7" gives 199.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroInsertMouseEventColorR");
            GlobalVariable.ShowPageCMacroInsertMouseEventColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroInsertMouseEventColorG");
            GlobalVariable.ShowPageCMacroInsertMouseEventColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageCMacroInsertMouseEventColorB");
            GlobalVariable.ShowPageCMacroInsertMouseEventColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // These colour keys read "Warm" while the matching text keys in Configure4 read
            // "Warn"; each set is looked up with exactly the spelling written here.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowWarmNameColorA");
            GlobalVariable.ShowWarmNameColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "F3" gives 243.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowWarmNameColorR");
            GlobalVariable.ShowWarmNameColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowWarmNameColorG");
            GlobalVariable.ShowWarmNameColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowWarmNameColorB");
            GlobalVariable.ShowWarmNameColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "FA" gives 250.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowWarmDescriptionColorA");
            GlobalVariable.ShowWarmDescriptionColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // The colour key spells "Description" in the usual way, while its caption key in
            // Configure4 reads "Descritpion".
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowWarmDescriptionColorR");
            GlobalVariable.ShowWarmDescriptionColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowWarmDescriptionColorG");
            GlobalVariable.ShowWarmDescriptionColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowWarmDescriptionColorB");
            GlobalVariable.ShowWarmDescriptionColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // The page H keys start here; the same hex rules apply.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHDescriptionColorA");
            GlobalVariable.ShowPageHDescriptionColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "2A" gives 42.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHDescriptionColorR");
            GlobalVariable.ShowPageHDescriptionColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHDescriptionColorG");
            GlobalVariable.ShowPageHDescriptionColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHDescriptionColorB");
            GlobalVariable.ShowPageHDescriptionColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "C3" gives 195.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHSetItemColorA");
            GlobalVariable.ShowPageHSetItemColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "7D" gives 125.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHSetItemColorR");
            GlobalVariable.ShowPageHSetItemColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHSetItemColorG");
            GlobalVariable.ShowPageHSetItemColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHSetItemColorB");
            GlobalVariable.ShowPageHSetItemColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "3C" gives 60.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHMouseMoveSpeedColorA");
            GlobalVariable.ShowPageHMouseMoveSpeedColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "D9" gives 217.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHMouseMoveSpeedColorR");
            GlobalVariable.ShowPageHMouseMoveSpeedColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHMouseMoveSpeedColorG");
            GlobalVariable.ShowPageHMouseMoveSpeedColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHMouseMoveSpeedColorB");
            GlobalVariable.ShowPageHMouseMoveSpeedColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "E6" gives 230.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHDoubleClickSpeedColorA");
            GlobalVariable.ShowPageHDoubleClickSpeedColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "44" gives 68.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHDoubleClickSpeedColorR");
            GlobalVariable.ShowPageHDoubleClickSpeedColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHDoubleClickSpeedColorG");
            GlobalVariable.ShowPageHDoubleClickSpeedColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHDoubleClickSpeedColorB");
            GlobalVariable.ShowPageHDoubleClickSpeedColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // This colour key reads "Whell" while the matching caption key reads "Weel"; each must
            // appear in the file as written.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHWhellSpeedColorA");
            GlobalVariable.ShowPageHWhellSpeedColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "B2" gives 178.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHWhellSpeedColorR");
            GlobalVariable.ShowPageHWhellSpeedColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHWhellSpeedColorG");
            GlobalVariable.ShowPageHWhellSpeedColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHWhellSpeedColorB");
            GlobalVariable.ShowPageHWhellSpeedColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // Example: "A0" gives 160 and "64" gives 100.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHDownAndSupportColorA");
            GlobalVariable.ShowPageHDownAndSupportColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // One colour set covers both the download and support captions, which are read as two
            // separate keys in Configure4.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHDownAndSupportColorR");
            GlobalVariable.ShowPageHDownAndSupportColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHDownAndSupportColorG");
            GlobalVariable.ShowPageHDownAndSupportColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ShowPageHDownAndSupportColorB");
            GlobalVariable.ShowPageHDownAndSupportColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            // This is the last colour read. If it fails, every colour above is already updated but
            // the Configure4 texts below keep their old values.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeShowPageHDownAndSupportColorA");
            GlobalVariable.ChangeShowPageHDownAndSupportColorA = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            // Example: "8E" gives 142.
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeShowPageHDownAndSupportColorR");
            GlobalVariable.ChangeShowPageHDownAndSupportColorR = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeShowPageHDownAndSupportColorG");
            GlobalVariable.ChangeShowPageHDownAndSupportColorG = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);
            tmpColor = IniFile.INI.ReadIni("Configure3", "ChangeShowPageHDownAndSupportColorB");
            // When this line returns, every colour field holds a value from this load and the text
            // reads can begin.
            GlobalVariable.ChangeShowPageHDownAndSupportColorB = Byte.Parse(tmpColor, System.Globalization.NumberStyles.HexNumber);

            //4.Text
            GlobalVariable.ShowDriverName = IniFile.INI.ReadIni("Configure4", "ShowDriverName");
            // From here the values are plain strings from section Configure4, stored without
            // parsing. These lines do no conversion, so, unlike the colour block, the content of a
            // value cannot make them throw.
            GlobalVariable.ShowLogoName = IniFile.INI.ReadIni("Configure4", "ShowLogoName");
            // Most fields here read the key of the same name. The arrays and a few fields marked
            // below use other key text.
            GlobalVariable.ShowPageADescriptionStr = IniFile.INI.ReadIni("Configure4", "ShowPageADescriptionStr");
            GlobalVariable.PageAMouseSetStr = IniFile.INI.ReadIni("Configure4", "PageAMouseSetStr");
            GlobalVariable.PageBMousePerformanceStr = IniFile.INI.ReadIni("Configure4", "PageBMousePerformanceStr");
            // The field names page D, but the key reads "PageBMouseAdvanceStr"; the key text
            // written here is the one the file must contain.
            GlobalVariable.PageDMouseAdvanceStr = IniFile.INI.ReadIni("Configure4", "PageBMouseAdvanceStr");
            GlobalVariable.PageCMouseMacroStr = IniFile.INI.ReadIni("Configure4", "PageCMouseMacroStr");
            GlobalVariable.ShowSingleKeyMenuStr = IniFile.INI.ReadIni("Configure4", "ShowSingleKeyMenuStr");
            GlobalVariable.ShowSingleKeyKeyStr = IniFile.INI.ReadIni("Configure4", "ShowSingleKeyKeyStr");
            // The OK and Cancel captions are read per menu. The single-key captions are not shared
            // with the fire-key or macro menus.
            GlobalVariable.ShowSingleKeyMenuOKStr = IniFile.INI.ReadIni("Configure4", "ShowSingleKeyMenuOKStr");
            GlobalVariable.ShowSingleKeyMenuCancelStr = IniFile.INI.ReadIni("Configure4", "ShowSingleKeyMenuCancelStr");
            GlobalVariable.ShowFireKeyMenuStr = IniFile.INI.ReadIni("Configure4", "ShowFireKeyMenuStr");
            GlobalVariable.ShowFireKeyKeyStr = IniFile.INI.ReadIni("Configure4", "ShowFireKeyKeyStr");
            GlobalVariable.ShowFireKeySpeedStr = IniFile.INI.ReadIni("Configure4", "ShowFireKeySpeedStr");
            GlobalVariable.ShowFireKeyCountStr = IniFile.INI.ReadIni("Configure4", "ShowFireKeyCountStr");
            GlobalVariable.ShowFireKeyMenuOKStr = IniFile.INI.ReadIni("Configure4", "ShowFireKeyMenuOKStr");
            GlobalVariable.ShowFireKeyMenuCancelStr = IniFile.INI.ReadIni("Configure4", "ShowFireKeyMenuCancelStr");
            GlobalVariable.ShowMacroKeyStr = IniFile.INI.ReadIni("Configure4", "ShowMacroKeyStr");
            // This key uses "Ok", while the single-key and fire-key menus use "OK". Keep each
            // spelling as written.
            GlobalVariable.ShowMacroMenuOkStr = IniFile.INI.ReadIni("Configure4", "ShowMacroMenuOkStr");
            GlobalVariable.ShowMacroMenuCancelStr = IniFile.INI.ReadIni("Configure4", "ShowMacroMenuCancelStr");
            // Slots 0 to 11 are written, so ParentMenu needs at least twelve slots. Each caption's
            // slot is fixed by these lines, not by the order of keys in the file.
            GlobalVariable.ParentMenu[0] = IniFile.INI.ReadIni("Configure4", "ParentMenuLeftKey");
            // The indices here set the slot order, so inserting a caption means renumbering every
            // slot after it.
            GlobalVariable.ParentMenu[1] = IniFile.INI.ReadIni("Configure4", "ParentMenuRightKey");
            GlobalVariable.ParentMenu[2] = IniFile.INI.ReadIni("Configure4", "ParentMenuMiddleKey");
            GlobalVariable.ParentMenu[3] = IniFile.INI.ReadIni("Configure4", "ParentMenuBackKey");
            GlobalVariable.ParentMenu[4] = IniFile.INI.ReadIni("Configure4", "ParentMenuFrontKey");
            GlobalVariable.ParentMenu[5] = IniFile.INI.ReadIni("Configure4", "ParentMenuDoubleClick");
            GlobalVariable.ParentMenu[6] = IniFile.INI.ReadIni("Configure4", "ParentMenuSingleKey");
            GlobalVariable.ParentMenu[7] = IniFile.INI.ReadIni("Configure4", "ParentMenuFireKey");
            GlobalVariable.ParentMenu[8] = IniFile.INI.ReadIni("Configure4", "ParentMenuWindowsMenu");
            GlobalVariable.ParentMenu[9] = IniFile.INI.ReadIni("Configure4", "ParentMenuGroupMenu");
            // This slot is filled from its own key. The MediaMenu array below is read from other
            // keys and is not linked to this slot.
            GlobalVariable.ParentMenu[10] = IniFile.INI.ReadIni("Configure4", "ParentMenuMediaMenu");
            // Slot 11 is the last one written. If ParentMenu has exactly twelve slots, a new
            // caption needs a larger array.
            GlobalVariable.ParentMenu[11] = IniFile.INI.ReadIni("Configure4", "ParentMenuMacro");
            // Slots 0 to 8 are written, so WindowsMenu needs at least nine slots, or this block
            // throws IndexOutOfRangeException.
            GlobalVariable.WindowsMenu[0] = IniFile.INI.ReadIni("Configure4", "WindowsMenuCut");
            GlobalVariable.WindowsMenu[1] = IniFile.INI.ReadIni("Configure4", "WindowsMenuCopy");
            GlobalVariable.WindowsMenu[2] = IniFile.INI.ReadIni("Configure4", "WindowsMenuPaste");
            GlobalVariable.WindowsMenu[3] = IniFile.INI.ReadIni("Configure4", "WindowsMenuRevocation");
            GlobalVariable.WindowsMenu[4] = IniFile.INI.ReadIni("Configure4", "WindowsMenuChoiceAll");
            GlobalVariable.WindowsMenu[5] = IniFile.INI.ReadIni("Configure4", "WindowsMenuSearch");
            GlobalVariable.WindowsMenu[6] = IniFile.INI.ReadIni("Configure4", "WindowsMenuNewBuild");
            GlobalVariable.WindowsMenu[7] = IniFile.INI.ReadIni("Configure4", "WindowsMenuPrint");
            GlobalVariable.WindowsMenu[8] = IniFile.INI.ReadIni("Configure4", "WindowsMenuSave");
            // Slots 0 to 4 are written, so GroupMenu needs at least five slots.
            GlobalVariable.GroupMenu[0] = IniFile.INI.ReadIni("Configure4", "GroupMenuSwitchWindow");
            GlobalVariable.GroupMenu[1] = IniFile.INI.ReadIni("Configure4", "GroupMenuCloseWindow");
            GlobalVariable.GroupMenu[2] = IniFile.INI.ReadIni("Configure4", "GroupMenuMyComputer");
            GlobalVariable.GroupMenu[3] = IniFile.INI.ReadIni("Configure4", "GroupMenuRun");
            GlobalVariable.GroupMenu[4] = IniFile.INI.ReadIni("Configure4", "GroupMenuShowDesktop");
            // Slots 0 to 6 are written, so MediaMenu needs at least seven slots. The key
            // "MediaMenuPaly" must appear in the file exactly as written.
            GlobalVariable.MediaMenu[0] = IniFile.INI.ReadIni("Configure4", "MediaMenuPaly");
            GlobalVariable.MediaMenu[1] = IniFile.INI.ReadIni("Configure4", "MediaMenuStop");
            GlobalVariable.MediaMenu[2] = IniFile.INI.ReadIni("Configure4", "MediaMenuUpMusic");
            GlobalVariable.MediaMenu[3] = IniFile.INI.ReadIni("Configure4", "MediaMenuDownMusic");
            GlobalVariable.MediaMenu[4] = IniFile.INI.ReadIni("Configure4", "MediaMenuVolumePlus");
            GlobalVariable.MediaMenu[5] = IniFile.INI.ReadIni("Configure4", "MediaMenuVolumeMinus");
            GlobalVariable.MediaMenu[6] = IniFile.INI.ReadIni("Configure4", "MediaMenuVolumeOff");
            // Slots 0 to 8 are written, so Parent6KeyMenu needs at least nine slots. This list has
            // its own order and does not follow ParentMenu.
            GlobalVariable.Parent6KeyMenu[0] = IniFile.INI.ReadIni("Configure4", "Parent6KeyMenuFrontKey");
            // Front comes before Back here, the reverse of ParentMenu, where slot 3 is Back and
            // slot 4 is Front.
            GlobalVariable.Parent6KeyMenu[1] = IniFile.INI.ReadIni("Configure4", "Parent6KeyMenuBackKey");
            GlobalVariable.Parent6KeyMenu[2] = IniFile.INI.ReadIni("Configure4", "Parent6KeyMenuDoubleClickKey");
            GlobalVariable.Parent6KeyMenu[3] = IniFile.INI.ReadIni("Configure4", "Parent6KeyMenuRGBKey");
            GlobalVariable.Parent6KeyMenu[4] = IniFile.INI.ReadIni("Configure4", "Parent6KeyMenuBrowserKey");
            GlobalVariable.Parent6KeyMenu[5] = IniFile.INI.ReadIni("Configure4", "Parent6KeyMenuCalculatorClick");
            // The CPI caption takes slot 6 here. The CPI6KeyMenu array below holds its own
            // captions from separate keys.
            GlobalVariable.Parent6KeyMenu[6] = IniFile.INI.ReadIni("Configure4", "Parent6KeyMenuCPIKey");
            GlobalVariable.Parent6KeyMenu[7] = IniFile.INI.ReadIni("Configure4", "Parent6KeyMenuWindowsKey");
            GlobalVariable.Parent6KeyMenu[8] = IniFile.INI.ReadIni("Configure4", "Parent6KeyMenuMediaMenu");
            // Slots 0 to 8 are written, so Windows6KeyMenu needs at least nine slots.
            GlobalVariable.Windows6KeyMenu[0] = IniFile.INI.ReadIni("Configure4", "Windows6KeyMenuCtrl");
            GlobalVariable.Windows6KeyMenu[1] = IniFile.INI.ReadIni("Configure4", "Windows6KeyMenuWin");
            GlobalVariable.Windows6KeyMenu[2] = IniFile.INI.ReadIni("Configure4", "Windows6KeyMenuCopy");
            GlobalVariable.Windows6KeyMenu[3] = IniFile.INI.ReadIni("Configure4", "Windows6KeyMenuPaste");
            GlobalVariable.Windows6KeyMenu[4] = IniFile.INI.ReadIni("Configure4", "Windows6KeyMenuPageUp");
            GlobalVariable.Windows6KeyMenu[5] = IniFile.INI.ReadIni("Configure4", "Windows6KeyMenuPageDown");
            GlobalVariable.Windows6KeyMenu[6] = IniFile.INI.ReadIni("Configure4", "Windows6KeyMenuShowDest");
            GlobalVariable.Windows6KeyMenu[7] = IniFile.INI.ReadIni("Configure4", "Windows6KeyMenuMyComputer");
            GlobalVariable.Windows6KeyMenu[8] = IniFile.INI.ReadIni("Configure4", "Windows6KeyMenuCloseWindow");
            // Only slots 0 and 1 are written, so CPI6KeyMenu needs at least two slots.
            GlobalVariable.CPI6KeyMenu[0] = IniFile.INI.ReadIni("Configure4", "CPI6KeyMenuSniper");
            GlobalVariable.CPI6KeyMenu[1] = IniFile.INI.ReadIni("Configure4", "CPI6KeyMenuSW");
            // The RGB mode captions are text only; the numbers 6, 12 and 768 in the key names are
            // not parsed here.
            GlobalVariable.ShowChoiceRGBModeStr = IniFile.INI.ReadIni("Configure4", "ShowChoiceRGBModeStr");
            GlobalVariable.ShowOpenRGBStr = IniFile.INI.ReadIni("Configure4", "ShowOpenRGBStr");
            GlobalVariable.ShowCloseRGBStr = IniFile.INI.ReadIni("Configure4", "ShowCloseRGBStr");
            GlobalVariable.ShowAlwaysOnRGBStr = IniFile.INI.ReadIni("Configure4", "ShowAlwaysOnRGBStr");
            GlobalVariable.Show6ColorCycleRGBStr = IniFile.INI.ReadIni("Configure4", "Show6ColorCycleRGBStr");
            GlobalVariable.Show12ColorCycleRGBStr = IniFile.INI.ReadIni("Configure4", "Show12ColorCycleRGBStr");
            GlobalVariable.Show768ColorCycleRGBStr = IniFile.INI.ReadIni("Configure4", "Show768ColorCycleRGBStr");
            // The four DPI choice captions are stored separately; nothing here numbers or
            // generates them.
            GlobalVariable.ShowChoiceDPI1Str = IniFile.INI.ReadIni("Configure4", "ShowChoiceDPI1Str");
            GlobalVariable.ShowChoiceDPI2Str = IniFile.INI.ReadIni("Configure4", "ShowChoiceDPI2Str");
            GlobalVariable.ShowChoiceDPI3Str = IniFile.INI.ReadIni("Configure4", "ShowChoiceDPI3Str");
            GlobalVariable.ShowChoiceDPI4Str = IniFile.INI.ReadIni("Configure4", "ShowChoiceDPI4Str");
            GlobalVariable.ShowPageBDescriptionStr = IniFile.INI.ReadIni("Configure4", "ShowPageBDescriptionStr");
            GlobalVariable.ShowPageBRGBStr = IniFile.INI.ReadIni("Configure4", "ShowPageBRGBStr");
            GlobalVariable.ShowPageBDPIGearStr = IniFile.INI.ReadIni("Configure4", "ShowPageBDPIGearStr");
            GlobalVariable.ShowPageBDPIDataStr = IniFile.INI.ReadIni("Configure4", "ShowPageBDPIDataStr");
            GlobalVariable.ShowChoiceRateStr = IniFile.INI.ReadIni("Configure4", "ShowChoiceRateStr");
            // The rates 125, 250, 500 and 1000 appear only in the key names; the values read are
            // captions, not numbers.
            GlobalVariable.ShowRate125Str = IniFile.INI.ReadIni("Configure4", "ShowRate125Str");
            GlobalVariable.ShowRate250Str = IniFile.INI.ReadIni("Configure4", "ShowRate250Str");
            GlobalVariable.ShowRate500Str = IniFile.INI.ReadIni("Configure4", "ShowRate500Str");
            GlobalVariable.ShowRate1000Str = IniFile.INI.ReadIni("Configure4", "ShowRate1000Str");
            GlobalVariable.ShowPageCDescriptionStr = IniFile.INI.ReadIni("Configure4", "ShowPageCDescriptionStr");
            GlobalVariable.ShowPageCMacroKeyStr = IniFile.INI.ReadIni("Configure4", "ShowPageCMacroKeyStr");
            GlobalVariable.ShowPageCMacroTotalDelayStr = IniFile.INI.ReadIni("Configure4", "ShowPageCMacroTotalDelayStr");
            GlobalVariable.ShowPageCMacroTotalItemStr = IniFile.INI.ReadIni("Configure4", "ShowPageCMacroTotalItemStr");
            GlobalVariable.ShowPageCMacroDelayModeStr = IniFile.INI.ReadIni("Configure4", "ShowPageCMacroDelayModeStr");
            GlobalVariable.ShowPageCMacroCycleCountStr = IniFile.INI.ReadIni("Configure4", "ShowPageCMacroCycleCountStr");
            GlobalVariable.ShowPageCMacroInsertMouseEventStr = IniFile.INI.ReadIni("Configure4", "ShowPageCMacroInsertMouseEventStr");
            GlobalVariable.NewBuildMacroStr = IniFile.INI.ReadIni("Configure4", "NewBuildMacroStr");
            GlobalVariable.DeleteMacroStr = IniFile.INI.ReadIni("Configure4", "DeleteMacroStr");
            GlobalVariable.RenameMacroStr = IniFile.INI.ReadIni("Configure4", "RenameMacroStr");
            GlobalVariable.LoadMacroStr = IniFile.INI.ReadIni("Configure4", "LoadMacroStr");
            GlobalVariable.SaveMacroStr = IniFile.INI.ReadIni("Configure4", "SaveMacroStr");
            GlobalVariable.StartRecordMacroStr = IniFile.INI.ReadIni("Configure4", "StartRecordMacroStr");
            GlobalVariable.StopRecordMacroStr = IniFile.INI.ReadIni("Configure4", "StopRecordMacroStr");
            GlobalVariable.MacroChoiceRecordDelayModeStr = IniFile.INI.ReadIni("Configure4", "MacroChoiceRecordDelayModeStr");
            GlobalVariable.MacroChoiceDefaultDelayModeStr = IniFile.INI.ReadIni("Configure4", "MacroChoiceDefaultDelayModeStr");
            GlobalVariable.MacroChoiceNonDelayModeStr = IniFile.INI.ReadIni("Configure4", "MacroChoiceNonDelayModeStr");
            GlobalVariable.MacroItemUpMoveStr = IniFile.INI.ReadIni("Configure4", "MacroItemUpMoveStr");
            GlobalVariable.MacroDeleteItemStr = IniFile.INI.ReadIni("Configure4", "MacroDeleteItemStr");
            GlobalVariable.MacroItemDownMoveStr = IniFile.INI.ReadIni("Configure4", "MacroItemDownMoveStr");
            GlobalVariable.MacroMoreChoiceStr = IniFile.INI.ReadIni("Configure4", "MacroMoreChoiceStr");
            GlobalVariable.MacroInsertMouseLeftKeyStr = IniFile.INI.ReadIni("Configure4", "MacroInsertMouseLeftKeyStr");
            GlobalVariable.MacroInsertMouseRightKeyStr = IniFile.INI.ReadIni("Configure4", "MacroInsertMouseRightKeyStr");
            GlobalVariable.MacroInsertMouseMiddleKeyStr = IniFile.INI.ReadIni("Configure4", "MacroInsertMouseMiddleKeyStr");
            // From here the four macro item fields carry no "Str" suffix, and their keys match the
            // field names exactly.
            GlobalVariable.MacroInsertMacroItem = IniFile.INI.ReadIni("Configure4", "MacroInsertMacroItem");
            GlobalVariable.MacroCopyMacroItem = IniFile.INI.ReadIni("Configure4", "MacroCopyMacroItem");
            GlobalVariable.MacroCutMacroItem = IniFile.INI.ReadIni("Configure4", "MacroCutMacroItem");
            GlobalVariable.MacroPasteMacroItem = IniFile.INI.ReadIni("Configure4", "MacroPasteMacroItem");
            GlobalVariable.RenameOrUpdateTimeMenuOKStr = IniFile.INI.ReadIni("Configure4", "RenameOrUpdateTimeMenuOKStr");
            GlobalVariable.RenameOrUpdateTimeMenuCancelStr = IniFile.INI.ReadIni("Configure4", "RenameOrUpdateTimeMenuCancelStr");
            // The macro file type and the two dialog titles are read as plain text, with no check
            // on their format.
            GlobalVariable.MacroLoadAndSaveFileType = IniFile.INI.ReadIni("Configure4", "MacroLoadAndSaveFileType");
            GlobalVariable.MacroLoadAndSaveWriteFileTitle = IniFile.INI.ReadIni("Configure4", "MacroLoadAndSaveWriteFileTitle");
            GlobalVariable.MacroLoadAndSaveReadFileTitle = IniFile.INI.ReadIni("Configure4", "MacroLoadAndSaveReadFileTitle");
            // These text keys read "Warn" while the matching colour keys in Configure3 read
            // "Warm"; the two are looked up independently.
            GlobalVariable.ShowWarnNameStr = IniFile.INI.ReadIni("Configure4", "ShowWarnNameStr");
            // The key text "ShowWarnDescritpionStr" must appear in the file exactly as written.
            GlobalVariable.ShowWarnDescritpionStr = IniFile.INI.ReadIni("Configure4", "ShowWarnDescritpionStr");
            GlobalVariable.ShowPageHDescriptionStr = IniFile.INI.ReadIni("Configure4", "ShowPageHDescriptionStr");
            GlobalVariable.ShowPageHSetItemStr = IniFile.INI.ReadIni("Configure4", "ShowPageHSetItemStr");
            GlobalVariable.ShowPageHMouseMoveSpeedStr = IniFile.INI.ReadIni("Configure4", "ShowPageHMouseMoveSpeedStr");
            GlobalVariable.ShowPageHDoubleClickSpeedStr = IniFile.INI.ReadIni("Configure4", "ShowPageHDoubleClickSpeedStr");
            // This caption key reads "Weel", unlike the "Whell" colour key; each is matched as
            // written.
            GlobalVariable.ShowPageHWeelSpeedStr = IniFile.INI.ReadIni("Configure4", "ShowPageHWeelSpeedStr");
            GlobalVariable.ShowPageHResetStr = IniFile.INI.ReadIni("Configure4", "ShowPageHResetStr");
            // The key reads "ShowPageHDownDrivernStr", with "Drivern". The file must use that
            // text.
            GlobalVariable.ShowPageHDownDrivernStr = IniFile.INI.ReadIni("Configure4", "ShowPageHDownDrivernStr");
            GlobalVariable.ShowPageHSupportStr = IniFile.INI.ReadIni("Configure4", "ShowPageHSupportStr");
            // Both values are stored as plain text; nothing here checks that they are well-formed
            // addresses.
            GlobalVariable.DownloadDriverUrl = IniFile.INI.ReadIni("Configure4", "DownloadDriverUrl");
            GlobalVariable.SupportOnlineUrl = IniFile.INI.ReadIni("Configure4", "SupportOnlineUrl");
            // The field leftKey is filled from the key "ShowLeftKeyConst", so renaming the field
            // does not change the key looked up.
            GlobalVariable.leftKey = IniFile.INI.ReadIni("Configure4", "ShowLeftKeyConst");
            // These two fields drop the "Show" prefix that their keys keep: KeepOneLeftKey reads
            // "ShowKeepOneLeftKey".
            GlobalVariable.KeepOneLeftKey = IniFile.INI.ReadIni("Configure4", "ShowKeepOneLeftKey");
            GlobalVariable.KeepOneLeftKeyOK = IniFile.INI.ReadIni("Configure4", "ShowKeepOneLeftKeyOK");
            GlobalVariable.ShowChoiceOneMacro = IniFile.INI.ReadIni("Configure4", "ShowChoiceOneMacro");
            GlobalVariable.ShowNewOneMacro = IniFile.INI.ReadIni("Configure4", "ShowNewOneMacro");
            GlobalVariable.ShowCanNotInsertLeftMacro = IniFile.INI.ReadIni("Configure4", "ShowCanNotInsertLeftMacro");
            GlobalVariable.ShowCanNotInsertRightMacro = IniFile.INI.ReadIni("Configure4", "ShowCanNotInsertRightMacro");
            // This key has "Cannot" where the two keys above have "CanNot". Keep each spelling as
            // written.
            GlobalVariable.ShowCannotInsertMiddleMacro = IniFile.INI.ReadIni("Configure4", "ShowCannotInsertMiddleMacro");
            GlobalVariable.ShowMacroFull = IniFile.INI.ReadIni("Configure4", "ShowMacroFull");
            GlobalVariable.ShowMacroNotPaste = IniFile.INI.ReadIni("Configure4", "ShowMacroNotPaste");
            GlobalVariable.ShowKeyIsSingleKey = IniFile.INI.ReadIni("Configure4", "ShowKeyIsSingleKey");
            // The key text "ShowKeyIsFrieKey" must appear in the file exactly as written.
            GlobalVariable.ShowKeyIsFrieKey = IniFile.INI.ReadIni("Configure4", "ShowKeyIsFrieKey");
            GlobalVariable.ShowKeyIsMacroKey = IniFile.INI.ReadIni("Configure4", "ShowKeyIsMacroKey");
            GlobalVariable.ShowMacroStr = IniFile.INI.ReadIni("Configure4", "ShowMacroStr");
            GlobalVariable.ShowMacroLeftKeyDown = IniFile.INI.ReadIni("Configure4", "ShowMacroLeftKeyDown");
            // This copy must come after the read on the line above, or it would take the previous
            // text. Strings are immutable, so a later assignment to either field leaves the other
            // unchanged.
            GlobalVariable.macroKeyPressMouseLeftDown = GlobalVariable.ShowMacroLeftKeyDown;
            GlobalVariable.ShowMacroLeftKeyUp = IniFile.INI.ReadIni("Configure4", "ShowMacroLeftKeyUp");
            // Same read-then-copy order for the left-button release text.
            GlobalVariable.macroKeyPressMouseLeftUp = GlobalVariable.ShowMacroLeftKeyUp;
            GlobalVariable.ShowMacroRightKeyDown = IniFile.INI.ReadIni("Configure4", "ShowMacroRightKeyDown");
            // The right-button press text is copied into macroKeyPressMousRightDown after it is
            // read, so both fields start with the same caption.
            GlobalVariable.macroKeyPressMousRightDown = GlobalVariable.ShowMacroRightKeyDown;
            GlobalVariable.ShowMacroRightKeyUp = IniFile.INI.ReadIni("Configure4", "ShowMacroRightKeyUp");
            // Same read-then-copy order for the right-button release text.
            GlobalVariable.macroKeyPressMousRightUp = GlobalVariable.ShowMacroRightKeyUp;
            GlobalVariable.ShowMacroMiddleKeyDown = IniFile.INI.ReadIni("Configure4", "ShowMacroMiddleKeyDown");
            // The middle-key texts go into the Wheel-named macroKeyPress fields;
            // ShowMacroMiddleKeyDown feeds macroKeyPressMouseWheelDown.
            GlobalVariable.macroKeyPressMouseWheelDown = GlobalVariable.ShowMacroMiddleKeyDown;
            GlobalVariable.ShowMacroMiddleKeyUp = IniFile.INI.ReadIni("Configure4", "ShowMacroMiddleKeyUp");
            // Last copy. Like the others, it must follow its read, and it leaves ReadIni with
            // every macroKeyPress field equal to its Show counterpart.
            GlobalVariable.macroKeyPressMouseWheelUp = GlobalVariable.ShowMacroMiddleKeyUp;
        }
    }
}
