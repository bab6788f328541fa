using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// Debian's aiosmtpd on 127.0.0.1:25, the port that the programs send to; it prints each
    /// message that it receives.
    /// </summary>
    public sealed class SmtpListener : IDisposable
    {
        private const string End = "END MESSAGE";
        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();

        public SmtpListener()
        {
            // -u keeps Python's output unbuffered, so each printed line reaches the reader at
            // once.
            process = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:25")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            process.OutputDataReceived += (sender, e) =>
            {
                // The handler runs on another thread, so output is locked both here and in
                // NextMail.
                lock (output) output.AppendLine(e.Data);
            };
            process.BeginOutputReadLine();
            // Tries up to 100 times, 100 ms apart, for about ten seconds in all, before giving up.
            for (var attempt = 0; attempt < 100; attempt++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", 25)) return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("No SMTP listener answers on 127.0.0.1:25");
        }

        /// <summary>
        /// The next message received, headers and body as the listener printed them.
        /// </summary>
        public string NextMail()
        {
            // Polls 100 times every 50 ms, for about five seconds, before timing out.
            for (var attempt = 0; attempt < 100; attempt++)
            {
                lock (output)
                {
                    var text = output.ToString();
                    var end = text.IndexOf(End, StringComparison.Ordinal);
                    if (end >= 0)
                    {
                        // Removes the message and its marker, so the next call finds the following
                        // message.
                        output.Remove(0, end + End.Length);
                        return text.Substring(0, end);
                    }
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("No mail arrived");
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
