/*
 * Ui drives WinForms from tests. Soon polls with a WinForms timer on the calling thread's message
 * loop, and WhenShown uses it to find a visible open form. Field reads a private instance field by
 * reflection. Wait polls with sleeps and pumps no messages. SmtpListener is a minimal SMTP server
 * on a loopback port chosen by the system. A background task serves one connection at a time and
 * records each Subject line for tests to take.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ProofOfLife.Tests
{
    internal static class Ui
    {
        // Runs act on this thread's message loop, a modal dialog's included, once ready() holds.
        public static void Soon(Func<bool> ready, Action act)
        {
            // A WinForms timer ticks only while a message loop runs on its thread, and a modal
            // dialog runs its own loop, so ticks still arrive during ShowDialog.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (!ready())
                    return;
                // The timer is disposed before act runs, so it cannot tick again while act opens
                // and pumps a modal dialog.
                timer.Dispose();
                act();
            };
            timer.Start();
        }

        public static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // The lookup runs again at act time and returns the first visible open form that
            // matches.
            Func<Form> shown = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
            Soon(() => shown() != null, () => act(shown()));
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a mistyped name fails here with a
        /// NullReferenceException.
        /// </summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        public static bool Wait(Func<bool> condition, int seconds = 10)
        {
            // Sleeping blocks this thread's message loop, so the condition must be driven by
            // something other than that loop.
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
                Thread.Sleep(20);
            // The condition is evaluated once more, so a result that turns true right at the
            // deadline still counts.
            return condition();
        }
    }

    // An SMTP server on 127.0.0.1 that takes every message and keeps its subject.
    internal sealed class SmtpListener : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port; Port reads it after Start.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// A BlockingCollection lets tests block on Take or TryTake with a timeout while Serve adds
        /// from another thread.
        /// </summary>
        public readonly BlockingCollection<string> Subjects = new BlockingCollection<string>();

        public SmtpListener()
        {
            listener.Start();
            Task.Run(() => Serve());
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        private void Serve()
        {
            try
            {
                // Connections are served one after another. Stop in Dispose makes AcceptTcpClient
                // throw, which the catch treats as the end.
                while (true)
                    using (var connection = listener.AcceptTcpClient())
                    using (var reader = new StreamReader(connection.GetStream()))
                    using (var writer = new StreamWriter(connection.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        writer.WriteLine("220 localhost");
                        var inData = false;
                        string line;
                        // A session ends at end of stream or at QUIT.
                        while ((line = reader.ReadLine()) != null && !line.StartsWith("QUIT"))
                        {
                            // Subject is captured only inside DATA; Substring(9) strips "Subject:
                            // ", which is 9 characters.
                            if (inData && line.StartsWith("Subject: "))
                                Subjects.Add(line.Substring(9));
                            // Inside DATA every line except a lone "." gets no reply. The "."
                            // falls through, clears inData because it does not start with DATA,
                            // and is answered with 250.
                            if (inData && line != ".")
                                continue;
                            // For example, "DATA" gets 354 and starts the message body, while
                            // "EHLO x" or "MAIL FROM:..." gets a single "250 OK".
                            inData = line.StartsWith("DATA");
                            writer.WriteLine(inData ? "354 Go on" : "250 OK");
                        }
                        writer.WriteLine("221 Bye");
                    }
            }
            catch (Exception)
            {
                // stopped
            }
        }

        public void Dispose() => listener.Stop();
    }
}
