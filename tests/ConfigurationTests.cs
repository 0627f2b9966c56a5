/*
 * Checks that the program configuration survives a round trip through its file store. One test
 * saves SMTP settings and one monitored client through Save and reads them back from
 * ProgramConfigurationFile field by field. The other writes an encrypted file and checks that the
 * password is absent from its raw bytes yet returns on decryption.
 */
using System.IO;
using System.Text;
using ProofOfLife.Classes;
using Xunit;

namespace ProofOfLife.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the folder exists before every test;
        /// Encrypted.config is written directly under it.
        /// </summary>
        public ConfigurationTests()
        {
            Directory.CreateDirectory(Program.LocalAppDataPath);
        }

        [Fact]
        public void SavedConfigurationIsReadBack()
        {
            var configuration = new ProgramConfiguration { SmtpServer = "mail.example.com", SmtpPort = 587, SmtpEncryption = SmtpEncryptionType.StartTls, RecipientEmail = "me@example.com" };
            configuration.MonitorClients.Add(new MonitorClient { Name = "127.0.0.1", FriendlyName = "Loopback", NotifyOffline = true });
            configuration.Save();

            var read = Program.DeserializeDataFromFile<ProgramConfiguration>(Program.ProgramConfigurationFile, false);

            Assert.Equal(("mail.example.com", 587, SmtpEncryptionType.StartTls, "me@example.com"), (read.SmtpServer, read.SmtpPort, read.SmtpEncryption, read.RecipientEmail));
            var client = Assert.Single(read.MonitorClients);
            // NotifyOnline was never set, and it is expected to read back as false.
            Assert.Equal(("127.0.0.1", "Loopback", false, true), (client.Name, client.FriendlyName, client.NotifyOnline, client.NotifyOffline));
        }

        [Fact]
        public void EncryptedFileHoldsNoPlainTextAndReadsBack()
        {
            var path = Path.Combine(Program.LocalAppDataPath, "Encrypted.config");
            Program.SerializeDataToFile(new ProgramConfiguration { SmtpPassword = "Password" }, path, true);

            // Encoding.Unicode decodes as UTF-16, so this checks the password is not stored as
            // UTF-16 text.
            Assert.DoesNotContain("Password", Encoding.Unicode.GetString(File.ReadAllBytes(path)));
            Assert.Equal("Password", Program.DeserializeDataFromFile<ProgramConfiguration>(path, true).SmtpPassword);
        }
    }
}
