/*
 * Checks the conversion between macro step strings in GlobalVariable.macroKeyPressStr and 256-byte
 * rows of GlobalVariable.MacroData: ArrayDataToMacroData encodes a slot's steps, and
 * ArrayDataToListBox turns bytes back into steps. Both use shared static arrays indexed by slot,
 * and each test encodes and decodes in its own slots. The last test checks that key names map back
 * to their codes.
 */
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using DRARINIX;
using Xunit;

namespace Tests
{
    public class MacroDataProcessTests
    {
        /// <summary>
        /// Runs before the first test in the class, so mouse steps are encoded and decoded with
        /// these captions.
        /// </summary>
        static MacroDataProcessTests()
        {
            // The mouse-event captions are read from the UI INI at start-up.
            GlobalVariable.macroKeyPressMouseLeftDown = "L down";
            GlobalVariable.macroKeyPressMouseLeftUp = "L up";
            GlobalVariable.macroKeyPressMousRightDown = "R down";
            GlobalVariable.macroKeyPressMousRightUp = "R up";
            GlobalVariable.macroKeyPressMouseWheelDown = "M down";
            GlobalVariable.macroKeyPressMouseWheelUp = "M up";
        }

        /// <summary>
        /// Steps past the given ones are nulled so leftovers in the slot are not encoded.
        /// </summary>
        static byte[] Encode(int slot, params string[] steps)
        {
            for (int i = 0; i < 256; i++)
                GlobalVariable.macroKeyPressStr[slot, i] = i < steps.Length ? steps[i] : null;
            MacroDataProcess.ArrayDataToMacroData(slot);
            return Enumerable.Range(0, 256).Select(i => GlobalVariable.MacroData[slot, i]).ToArray();
        }

        static string Here([CallerFilePath] string path = "") => path;

        [Fact]
        public void RecordedStepsBecomeRecordsAndLoadBackAsSteps()
        {
            // Seven steps give four five-byte records: each delay joins the key step before it, 30
            // and 20 ms making 50.
            byte[] data = Encode(17, "wn.pngLeft Shift", "ck.png120 ms", "wn.pngA", "ck.png30 ms", "ck.png20 ms", "up.pngA", "up.pngLeft Shift");
            // op, value (modifier bits | HID usage), delay; adjacent delays merge, the last step gets 0
            Assert.Equal(new byte[] { 0x80, 0x02, 0x00, 0, 120, 0x80, 0, 0x04, 0, 50, 0x08, 0, 0x04, 0, 0, 0x08, 0x02, 0x00, 0, 0 }, data.Take(20));
            Assert.All(data.Skip(20), b => Assert.Equal(0, b));

            for (int i = 0; i < 256; i++)
                GlobalVariable.macroKeyPressStr[18, i] = null;
            // Decoded into a cleared slot: the merged delay returns as one 50 ms step and zero
            // delays give no step.
            MacroDataProcess.ArrayDataToListBox(18, data);
            Assert.Equal(new[] { "wn.pngLeft Shift", "ck.png120 ms", "wn.pngA", "ck.png50 ms", "up.pngA", "up.pngLeft Shift", null },
                Enumerable.Range(0, 7).Select(i => GlobalVariable.macroKeyPressStr[18, i]));
        }

        [Fact]
        public void FourthAndFifthButtonStepsLoadBackAsSteps()
        {
            string[] steps = { "se.png" + GlobalVariable.macroKeyPressMouse4KeyDown, "ck.png10 ms", "se.png" + GlobalVariable.macroKeyPressMouse4KeyUp, "ck.png10 ms",
                "se.png" + GlobalVariable.macroKeyPressMouse5KeyDown, "ck.png10 ms", "se.png" + GlobalVariable.macroKeyPressMouse5KeyUp, null };
            // Encoded in slot 16, decoded into 15; the trailing null checks that nothing follows
            // the seventh step.
            byte[] data = Encode(16, steps);

            for (int i = 0; i < 256; i++)
                GlobalVariable.macroKeyPressStr[15, i] = null;
            MacroDataProcess.ArrayDataToListBox(15, data);
            Assert.Equal(steps, Enumerable.Range(0, 8).Select(i => GlobalVariable.macroKeyPressStr[15, i]));
        }

        // The middle-click insert needs a WPF window to run, so its rows are read from the handler
        // itself and encoded as the handler does.
        [Fact]
        public void InsertedMiddleClickPressesThenReleasesTheMiddleButton()
        {
            // The path starts from this file's own location via CallerFilePath, not the working
            // directory.
            string src = File.ReadAllText(Path.Combine(Path.GetDirectoryName(Here()), "..", "001_DRARINIX", "src", "DRARINIX", "MainWindow.MacroEditing.cs"));
            int start = src.IndexOf("void CTBkInsertMouseMiddleKey_MouseLeftButtonDown");
            // If the handler or the ItemData marker is missing, an IndexOf gives -1 and the next
            // call throws, failing the test.
            string insert = src.Substring(start, src.IndexOf("#region ----ItemData----", start) - start);
            // A quoted Name gets the ck.png prefix; a GlobalVariable field name is read by
            // reflection and gets se.png.
            string[] rows = Regex.Matches(insert, @"Name = (?:""(.+?)""|GlobalVariable\.(\w+))").Cast<Match>()
                .Select(m => m.Groups[1].Success ? "ck.png" + m.Groups[1].Value : "se.png" + typeof(GlobalVariable).GetField(m.Groups[2].Value).GetValue(null))
                .ToArray();

            // leading delay, middle down, middle up (button mask 4)
            Assert.Equal(new byte[] { 0x82, 0, 0, 0, 10, 0x81, 0, 4, 0, 10, 0x01, 0, 4, 0, 0, 0 }, Encode(19, rows).Take(16));
        }

        [Fact]
        public void EveryKeyNameFromALoadEncodesBackToItsKey()
        {
            // Covers every 16-bit code; a name given to two codes fails here, as it encodes back
            // to only one.
            for (int code = 0; code <= 0xFFFF; code++)
            {
                string name = PublicFunction.USBKeyToStr((ushort)code);
                if (name != null)
                    Assert.Equal(code, PublicFunction.PCKeyToUSBKey(name));
            }
        }
    }
}
