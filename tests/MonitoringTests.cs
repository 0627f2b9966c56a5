/*
 * Tests MonitorClient against real name resolution and its own ClientTimer: loopback comes online,
 * an unresolvable name becomes invalid, and going online sends a mail to a SmtpListener. The
 * client works in the background, so each test polls with Ui.Wait.
 */
using ProofOfLife.Classes;
using Xunit;

namespace ProofOfLife.Tests
{
    public class MonitoringTests
    {
        [Fact]
        public void LoopbackComesOnline()
        {
            var client = new MonitorClient { Name = "127.0.0.1" };

            Assert.True(Ui.Wait(() => client.Online));
        }

        [Fact]
        public void UnresolvableNameIsInvalidAfterItsThirdFailedTry()
        {
            var client = new MonitorClient { Name = "no-such-host.invalid" };
            // ClientTimer reaching 15000 ms is taken as the sign that checking has begun. The name
            // must still count as valid at that point.
            Assert.True(Ui.Wait(() => client.ClientTimer.Interval == 15000));
            Assert.True(client.NameValid);

            // Shortening the interval makes the remaining failed tries arrive quickly.
            client.ClientTimer.Interval = 500;

            Assert.True(Ui.Wait(() => !client.NameValid));
            // The failure count is expected back at 0 once the name has been marked invalid.
            Assert.Equal(0, client.PingFailures);
        }

        [Fact]
        public void GoingOnlineSendsAnOnlineMessage()
        {
            using (var smtp = new SmtpListener())
            {
                // SmtpValid is set directly, so no test send is needed before notifications go
                // out.
                Program.ProgramConfiguration = new ProgramConfiguration { SmtpServer = "127.0.0.1", SmtpPort = smtp.Port, SmtpValid = true, SenderEmail = "monitor@example.com", RecipientEmail = "me@example.com" };
                var client = new MonitorClient { Name = "127.0.0.1", FriendlyName = "Loopback", NotifyOnline = true };
                Assert.True(Ui.Wait(() => client.ClientTimer.Interval == 15000));

                // Forcing the last status to off-line makes the next successful check a change to
                // on-line. The mail's subject is expected to be the friendly name followed by
                // ON-LINE.
                client.LastConnectionStatus = false;
                client.ClientTimer.Interval = 500;

                Assert.True(smtp.Subjects.TryTake(out var subject, 10000));
                Assert.Equal("Loopback ON-LINE", subject);
            }
        }
    }
}
