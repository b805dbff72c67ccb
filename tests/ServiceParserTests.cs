/*
 * Checks that GlobalFunc parses comma-separated hex strings into the static MouseConfig and macro
 * structures, and that it rejects a field that is not hex.
 */
using System;
using System.Linq;
using MouseService;
using Xunit;

namespace Tests
{
    public class ServiceParserTests
    {
        static string Fields(params int[] values)
        {
            // Each value becomes two uppercase hex digits followed by a comma; for example,
            // Fields(2, 0x3D) gives "02,3D,".
            return string.Concat(values.Select(v => v.ToString("X2") + ","));
        }

        [Fact]
        public void ConfigAndMacroStringsFillTheServiceStructures()
        {
            // Function values count up from 0 to 11 and data values count down from 255 to 208, so
            // any field parsed into the wrong place shows up.
            int[] function = Enumerable.Range(0, 12).ToArray();
            int[] data = Enumerable.Range(0, 48).Select(i => 255 - i).ToArray();
            GlobalFunc.CfgDataStringToStruct(Fields(2, 0x3D) + Fields(function) + Fields(data));

            Assert.Equal(2, MouseConfig.start);
            Assert.Equal(0x3D, MouseConfig.len);
            Assert.Equal(function.Select(v => (byte)v), MouseConfig.function);
            Assert.Equal(data.Select(v => (byte)v), MouseConfig.data);

            int[] macro = Enumerable.Range(0, 256).Select(i => i % 7).ToArray();
            // num is read as hex: "10" is macro 16
            GlobalFunc.Key1MacroDataStringToStruct("04,10,00,00,01,03," + Fields(macro));

            Assert.Equal(16, MouseMacroData1.num);
            Assert.Equal(3, MouseMacroData1.count);
            Assert.Equal(macro.Select(v => (byte)v), MouseMacroData1.data1);
        }

        [Fact]
        public void FieldThatIsNotHexIsRefused()
        {
            // The first function field "G1" is not hex, so parsing stops with a FormatException.
            string config = Fields(2, 0x3D) + "G1," + Fields(new int[59]);
            Assert.Throws<FormatException>(() => GlobalFunc.CfgDataStringToStruct(config));
            Assert.Throws<FormatException>(() => GlobalFunc.Key2MacroDataStringToStruct("04,zz," + Fields(new int[260])));
        }
    }
}
