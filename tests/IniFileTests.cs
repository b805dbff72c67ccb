using IniFile;
using Xunit;

namespace Tests
{
    public class IniFileTests
    {
        [Fact]
        public void SettingWrittenReadsBackAndServiceFileIsSeparate()
        {
            // As the close buttons save a key label, and a choice saves the service's word
            INI.WriteIni("Configure1", "key6", "Sniper");
            INI.WriteServiceIni("Configure1", "key6", "Cycles");
            INI.WriteIni("Configure9", "key1", "new section");

            Assert.Equal("Sniper", INI.ReadIni("Configure1", "key6"));
            Assert.Equal("new section", INI.ReadIni("Configure9", "key1"));
            Assert.Equal("", INI.ReadIni("Configure1", "NoSuchKey"));
        }
    }
}
