/*
 * Watches one host by pinging it on a timer and emails the program's configured recipient when its
 * reachability changes. The constructor starts a 1-second timer. The first tick's ping result is
 * stored as the baseline without sending mail, and the timer then slows to 15 seconds. Later ticks
 * compare each result with LastConnectionStatus and send mail only on a change. UpdateStatus
 * reruns that baseline step. Repeated ping exceptions clear NameValid, after which ticks do
 * nothing. The settings are serialised to XML, while the [XmlIgnore] properties hold runtime state
 * only.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Timers;
using System.Xml.Serialization;

namespace ProofOfLife.Classes
{
    [Serializable]
    public class MonitorClient
    {
        /// <summary>
        /// False until a ping result after construction or UpdateStatus has been taken as the
        /// baseline; while false, no email is sent.
        /// </summary>
        private bool initialised;
        private ElapsedEventArgs emptyArgs;
        public string Name { get; set; }
        public string FriendlyName { get; set; }
        public bool NotifyOnline { get; set; }
        public bool NotifyOffline { get; set; }

        /// <summary>
        /// Cleared on the third ping exception counted since the last reset; a successful ping does
        /// not reset the count.
        /// </summary>
        [XmlIgnore] public bool NameValid { get; set; }
        [XmlIgnore] public bool Online { get; set; }
        /// <summary>
        /// Last status that was recorded or notified; if a send fails it stays unchanged, so the
        /// next tick tries the email again.
        /// </summary>
        [XmlIgnore] public bool LastConnectionStatus { get; set; }
        [XmlIgnore] public Timer ClientTimer { get; set; }

        [XmlIgnore] public int PingFailures { get; set; }

        public string DisplayName
        {
            // An empty FriendlyName falls back to Name.
            get { return FriendlyName.Length > 0 ? FriendlyName : Name; }
        }


        public MonitorClient()
        {
            Name = "";
            FriendlyName = "";
            NotifyOnline = false;
            NotifyOffline = false;
            NameValid = true;
            Online = false;
            LastConnectionStatus = false;
            PingFailures = 0;
            // The timer runs from construction, so the first ping happens about one second later
            // and becomes the baseline.
            ClientTimer = new Timer();
            ClientTimer.Interval = 1000;
            ClientTimer.Elapsed += Timer_Elapsed;
            ClientTimer.Start();
        }

        /// <summary>
        /// Stopping before starting restarts the countdown, so the next tick comes in one second
        /// and takes a new baseline without notifying.
        /// </summary>
        public void UpdateStatus()
        {
            ClientTimer.Stop();
            initialised = false;
            ClientTimer.Interval = 1000;
            ClientTimer.Start();
        }

        async private Task<bool> PingAndUpdateAsync(Ping ping)
        {
            try
            {
                // The timeout is the interval minus 250 ms: 750 ms on the 1000 ms baseline tick
                // and 14750 ms at 15000 ms.
                PingReply reply = await ping.SendPingAsync(Name, (int)ClientTimer.Interval - 250);
                NameValid = true;
                // A reply that is not Success, such as a timeout, returns false but does not add
                // to PingFailures; only exceptions do.
                return reply.Status == IPStatus.Success;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                // Counts go 0→1→2; the third exception sets NameValid false and resets the count
                // to 0.
                if (PingFailures < 2)
                {
                    PingFailures++;
                }
                else
                {
                    NameValid = false;
                    PingFailures = 0;
                }
            }

            return false;
        }

        async private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Task<bool> task;
            if (NameValid)
            {
                Ping ping = new Ping();
                task = PingAndUpdateAsync(ping);
                await task.ContinueWith(t =>
                {
                    // The continuation runs only after the task has finished, so Result does not
                    // block here.
                    Online = task.Result;
                    if (initialised)
                    {
                        // With only NotifyOnline set, going offline sends nothing, but success
                        // stays true, so the new status is still recorded.
                        if (Online != LastConnectionStatus && (NotifyOnline || NotifyOffline))
                        {
                            // Change to online or offline
                            using (SmtpClient client = new SmtpClient(Program.ProgramConfiguration.SmtpServer, Program.ProgramConfiguration.SmtpPort))
                            {
                                client.Credentials = new NetworkCredential(Program.ProgramConfiguration.SmtpUsername, Program.ProgramConfiguration.SmtpPassword);
                                if (Program.ProgramConfiguration.SmtpEncryption == SmtpEncryptionType.StartTls)
                                {
                                    client.EnableSsl = true;
                                }

                                bool success = true;
                                // When SmtpValid is false, nothing is sent and success stays true,
                                // so the change counts as handled.
                                if (NotifyOnline && Online && Program.ProgramConfiguration.SmtpValid)
                                {
                                    // Send ON LINE notification
                                    try
                                    {
                                        client.Send(Program.ProgramConfiguration.SenderEmail, Program.ProgramConfiguration.RecipientEmail, DisplayName + " ON-LINE", string.Format("Online at {0:g}", DateTime.Now));
                                    }
                                    catch (Exception) { success = false; }
                                }
                                if (NotifyOffline && !Online && Program.ProgramConfiguration.SmtpValid)
                                {
                                    // Send OFF LINE notification
                                    try
                                    {
                                        client.Send(Program.ProgramConfiguration.SenderEmail, Program.ProgramConfiguration.RecipientEmail, DisplayName + " OFF-LINE", string.Format("Offline at {0:g}", DateTime.Now));
                                    }
                                    catch (Exception) { success = false; }
                                }

                                if (success)
                                {
                                    LastConnectionStatus = Online;
                                }
                            }
                        }
                    }
                    else
                    {
                        LastConnectionStatus = Online;
                        // After the baseline, checks run every 15 seconds.
                        ClientTimer.Interval = 15000;
                        initialised = true;
                    }
                });
            }
        }
    }
}
