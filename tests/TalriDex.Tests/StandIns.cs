using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using StubHosts;
using TalriDex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalriDex.Tests
{
    /// <summary>
    /// The stand-in hosts on the port the test config names, started once; the working folder is
    /// the test output, which holds maketorrent.exe.
    /// </summary>
    public class StandIns : IDisposable
    {
        /// <summary>
        /// Base has to use the same port that Start is given below.
        /// </summary>
        public const string Base = "http://127.0.0.1:8421/";
        public readonly Hosts Hosts = new Hosts();

        public StandIns()
        {
            Hosts.Start(8421);
            // FormTests relies on this folder for maketorrent.exe and talridex.dat.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        public void Dispose()
        {
            Hosts.Stop();
        }
    }

    [CollectionDefinition("stand-ins")]
    public class StandInsCollection : ICollectionFixture<StandIns>
    {
    }

    /// <summary>
    /// Opens Form1 as Program does and reaches its controls by name.
    /// </summary>
    public static class Ui
    {
        public static Form1 Open()
        {
            Form1 form = new Form1();
            form.Show();
            // DoEvents lets pending messages for the newly shown form run before tests touch its
            // controls.
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            // Find searches nested containers too. An unknown name throws on [0], and a control of
            // another type fails the cast.
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Click(Form form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        public static string Log(Form form)
        {
            // Joining the items with "\n" lets a test check a log line with Contains.
            return string.Join("\n", Get<ListBox>(form, "logList").Items.Cast<object>());
        }

        /// <summary>
        /// Logs both sites' accounts into the settings box.
        /// </summary>
        public static Form1 OpenLoggedIn()
        {
            // Only the tracker fields are set; the forum account follows through the "same as"
            // check boxes.
            Form1 form = Open();
            Get<TextBox>(form, "setTrackerUser").Text = "releaser";
            Get<TextBox>(form, "setTrackerPass").Text = "secret123";
            return form;
        }

        /// <summary>
        /// Runs a step, closing each message box it opens; returns how many were shown.
        /// </summary>
        public static int Dismissing(Action step)
        {
            int shown = 0;
            // A Forms timer ticks on the UI thread, even inside a message box's modal loop. Every
            // 200 ms it closes each open form other than Form1 and counts it. Boxes that open
            // after step returns are not counted, because the timer is disposed.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList())
                    {
                        shown++;
                        open.Close();
                    }
                };
                timer.Start();
                step();
            }
            return shown;
        }
    }

    /// <summary>
    /// A second IRC client that joins the announce channels and keeps what it hears.
    /// </summary>
    public class IrcWatcher : IDisposable
    {
        /// <summary>
        /// The connection is made in the field initializer, so construction throws if nothing
        /// listens on 6667.
        /// </summary>
        private readonly TcpClient client = new TcpClient("127.0.0.1", 6667);
        private readonly StreamWriter writer;
        public readonly List<string> Lines = new List<string>();

        public IrcWatcher(string nick, params string[] channels)
        {
            StreamReader reader = new StreamReader(client.GetStream());
            writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
            writer.WriteLine("NICK " + nick);
            writer.WriteLine("USER " + nick + " 0 * :watcher");
            foreach (string channel in channels)
                writer.WriteLine("JOIN " + channel);
            string line;
            int joined = 0;
            // Waits for one 366 (end of names) reply per channel, so every join is done before the
            // constructor returns. Lines read here are not stored.
            while (joined < channels.Length && (line = reader.ReadLine()) != null)
                if (line.Contains(" 366 "))
                    joined++;
            new Thread(() =>
            {
                try
                {
                    // Every later line is kept. Lines is locked because Heard reads it from the
                    // test thread.
                    while ((line = reader.ReadLine()) != null)
                        lock (Lines)
                            Lines.Add(line);
                }
                catch (Exception)
                {
                    // Dispose closes the stream under the reader.
                }
            }) { IsBackground = true }.Start();
        }

        public string Heard(string text)
        {
            // Polls up to 50 times, 100 ms apart (about 5 s), and returns the first line
            // containing the text, or null.
            for (int i = 0; i < 50; i++)
            {
                lock (Lines)
                    if (Lines.Exists(l => l.Contains(text)))
                        return Lines.Find(l => l.Contains(text));
                Thread.Sleep(100);
            }
            return null;
        }

        public void Dispose()
        {
            // Closing the client ends the reading thread through the exception it catches.
            client.Close();
        }
    }
}
