/*
 * Checks IniFile lookups: section and key names match whatever their case, a key is found only in
 * its own section (SYSTEM does not match SYSTEM1), and a missing key, section or file gives an
 * empty string.
 */
using System.IO;
using SolvoRio.UpdateManager.Application_Setting;
using Xunit;

namespace SolvoRio.UpdateManager.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void Reads_a_key_of_its_own_section_regardless_of_case_and_empty_when_missing()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "; system configuration\r\n[General]\r\nac = C-1\r\n\r\n[SYSTEM1]\r\nAC=other\r\n");
            IniFile ini = new IniFile(path);

            Assert.Equal("C-1", ini.IniReadValue("GENERAL", "AC"));
            Assert.Equal("other", ini.IniReadValue("system1", "ac"));
            Assert.Equal("", ini.IniReadValue("GENERAL", "SerialNo"));
            Assert.Equal("", ini.IniReadValue("SYSTEM", "AC"));
            Assert.Equal("", new IniFile(path + ".missing").IniReadValue("GENERAL", "AC"));
            File.Delete(path);
        }
    }
}
