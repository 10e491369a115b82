namespace IRCCli.IRC
{
    using System;
    using System.IO;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// A plain IRC client over TCP (RFC 1459): registers, sends raw lines and answers the
    /// server's PINGs.
    /// </summary>
    public class IRCConnection
    {
        private TcpClient client;
        private StreamReader reader;
        private StreamWriter writer;
        private Thread pingThread;

        public bool Connected { get; private set; }

        /// <summary>
        /// Connects and registers the nick. Returns true on the server's welcome (001), false
        /// when the server can't be reached, refuses the nick (433) or closes.
        /// </summary>
        public bool Connect(string server, int port, string nick, string realName)
        {
            try
            {
                client = new TcpClient(server, port);
                reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));

                Send("NICK " + nick);
                Send("USER " + nick + " 0 * :" + realName);

                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (AnswerPing(line))
                    {
                        continue;
                    }
                    string[] words = line.Split(' ');
                    if (words.Length > 1 && words[1] == "001")
                    {
                        Connected = true;
                        return true;
                    }
                    else if (words.Length > 1 && words[1] == "433")
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }

            if (client != null)
            {
                client.Close();
            }
            return false;
        }

        /// <summary>
        /// Sends one raw line, terminated by CRLF.
        /// </summary>
        public void Send(string line)
        {
            lock (this)
            {
                writer.Write(line + "\r\n");
                writer.Flush();
            }
        }

        /// <summary>
        /// Reads the server's lines in the background and answers each PING, until the connection
        /// closes.
        /// </summary>
        public void PingStart()
        {
            pingThread = new Thread(() =>
            {
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        AnswerPing(line);
                    }
                }
                catch (Exception)
                {
                }
                Connected = false;
            });
            pingThread.IsBackground = true;
            pingThread.Start();
        }

        /// <summary>
        /// Answers the server's PING with PONG; returns whether the line was a PING.
        /// </summary>
        private bool AnswerPing(string line)
        {
            if (!line.StartsWith("PING "))
            {
                return false;
            }
            Send("PONG " + line.Substring(5));
            return true;
        }

        /// <summary>
        /// Sends QUIT with the message and closes the connection.
        /// </summary>
        public void Disconnect(string quitMessage)
        {
            try
            {
                Send("QUIT :" + quitMessage);
            }
            catch (IOException)
            {
            }
            Connected = false;
            client.Close();
        }
    }
}
