/*
 * Writes an INI file to a temporary path, loads it, reads, changes and extends it, saves it, and
 * loads it again into a second helper to check what was written.
 */
using System.IO;
using Draberix.Payment.Core.Helper;
using Xunit;

namespace Draberix.Tests.Payment
{
    public class IniFilesHelperTests
    {
        [Fact]
        public void Loads_reads_sets_and_saves_an_ini_file()
        {
            var path = Path.GetTempFileName();
            // The content mixes a comment line, a value that holds an equals sign and a key with
            // an empty value.
            File.WriteAllText(path, "; comment\r\n[SiTef]\r\nEnderecoIP=10.0.0.1\r\nurl=a=b\r\n[PinPad]\r\nMensagemPadrao=\r\n");
            var ini = new IniFilesHelper();
            ini.LoadIniFile(path);

            // Key and section lookups ignore case, and the value keeps everything after the first
            // equals sign.
            Assert.Equal("a=b", ini.GetValue("URL", "sitef"));
            // A key that is missing gives the supplied default.
            Assert.Equal("x", ini.GetValue("Porta", "PinPad", "x"));
            Assert.True(ini.SetValue("SiTef", "EnderecoIP", "127.0.0.1"));
            // The section and key are swapped here, and no section is called EnderecoIP, so
            // nothing is set.
            Assert.False(ini.SetValue("EnderecoIP", "SiTef", "127.0.0.1"));
            // Deleting a key from a section that does not exist returns false.
            Assert.False(ini.DeleteKey("Geral", "TransacoesHabilitadas"));
            Assert.True(ini.AddSection("Geral") && ini.AddKeys("Geral", "TransacoesHabilitadas", "26"));
            Assert.True(ini.SaveIniFile());

            var saved = new IniFilesHelper();
            saved.LoadIniFile(path);
            // The file is deleted right after the reload, before the assertions, so a failed check
            // does not leave it behind.
            File.Delete(path);
            // Sections come back in file order, with the added one last.
            Assert.Equal(new[] { "SiTef", "PinPad", "Geral" }, saved.GetSections());
            Assert.Equal("127.0.0.1", saved.GetValue("EnderecoIP", "SiTef"));
            Assert.Equal("26", saved.GetValue("TransacoesHabilitadas", "Geral"));
        }
    }
}
