// Stand-in for the SMTP server the School row names (smtpserver): a plain SMTP server on this machine that accepts
// every message (AUTH LOGIN/PLAIN with any credentials) and keeps each one, attachments and all, as a .eml file.
// No STARTTLS: the program's config (system.net/mailSettings) sets enableSsl="false" and the port to reach it.
// Usage: SmtpServerStandIn --port N --mail <folder> [--host 127.0.0.1]
using System.Net;
using System.Net.Sockets;
using System.Text;

string host = "127.0.0.1", mail = "mail";
int port = 25;
for (int i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--host") host = args[i + 1];
    else if (args[i] == "--port") port = int.Parse(args[i + 1]);
    else if (args[i] == "--mail") mail = args[i + 1];
}
Directory.CreateDirectory(mail);
TcpListener listener = new TcpListener(IPAddress.Parse(host), port);
listener.Start();
Console.WriteLine("SMTP stand-in listening on " + host + ":" + port + ", mail kept in " + Path.GetFullPath(mail));
int count = 0;
while (true)
{
    TcpClient client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => Session(client));
}

async Task Session(TcpClient client)
{
    using (client)
    using (NetworkStream net = client.GetStream())
    {
        // Latin-1 keeps the message's bytes as they came (8BITMIME bodies included).
        StreamReader r = new StreamReader(net, Encoding.Latin1);
        StreamWriter w = new StreamWriter(net, Encoding.Latin1) { NewLine = "\r\n", AutoFlush = true };
        await w.WriteLineAsync("220 " + host + " ESMTP stand-in");
        string line;
        while ((line = await r.ReadLineAsync()) != null)
        {
            string verb = line.Split(' ')[0].ToUpperInvariant();
            if (verb == "EHLO") await w.WriteAsync("250-" + host + "\r\n250-AUTH LOGIN PLAIN\r\n250-8BITMIME\r\n250 OK\r\n");
            else if (verb == "HELO" || verb == "MAIL" || verb == "RCPT" || verb == "RSET" || verb == "NOOP") await w.WriteLineAsync("250 OK");
            else if (verb == "AUTH")
            {
                string[] p = line.Split(' ');
                if (p.Length > 1 && p[1].ToUpperInvariant() == "LOGIN")
                {
                    if (p.Length < 3) { await w.WriteLineAsync("334 VXNlcm5hbWU6"); await r.ReadLineAsync(); }
                    await w.WriteLineAsync("334 UGFzc3dvcmQ6");
                    await r.ReadLineAsync();
                }
                else if (p.Length == 2)
                {
                    await w.WriteLineAsync("334 ");
                    await r.ReadLineAsync();
                }
                await w.WriteLineAsync("235 Authentication successful");
            }
            else if (verb == "DATA")
            {
                await w.WriteLineAsync("354 End data with <CR><LF>.<CR><LF>");
                StringBuilder msg = new StringBuilder();
                while ((line = await r.ReadLineAsync()) != null && line != ".")
                {
                    msg.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                }
                string name = Path.Combine(mail, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + Interlocked.Increment(ref count) + ".eml");
                await File.WriteAllTextAsync(name + ".tmp", msg.ToString(), Encoding.Latin1);
                File.Move(name + ".tmp", name);
                Console.WriteLine("kept " + name);
                await w.WriteLineAsync("250 OK queued as " + Path.GetFileName(name));
            }
            else if (verb == "QUIT") { await w.WriteLineAsync("221 Bye"); break; }
            else if (verb == "STARTTLS") await w.WriteLineAsync("454 TLS not available");
            else await w.WriteLineAsync("502 Command not implemented");
        }
    }
}
