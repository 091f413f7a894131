// Stand-in for Microsoft SQL Server's network side, for frmSetupDatabase's connection test
// (SqlConnection.Open): listens on 127.0.0.1:1433 and answers the TDS login (prelogin, then login7
// with loginack, or error 4060 "Cannot open database" when NAME.sqlite is missing; same folder rule
// as the OleDb stand-in). It runs no queries.
// "create NAME" makes an empty database NAME.sqlite and runs BioStar.sql on it through the OleDb
// stand-in, like the BioStar server's installation would.
using System;
using System.Data.OleDb;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerListener
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "create")
            {
                Create(args[1]);
                return 0;
            }
            Start();
            Console.WriteLine("Listening on 127.0.0.1:1433");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        public static void Create(string strDatabase)
        {
            File.WriteAllBytes(OleDbConnection.DataFile(strDatabase), new byte[0]);
            OleDbConnection con = new OleDbConnection("Provider=SQLOLEDB;Data Source=127.0.0.1;Initial Catalog=" + strDatabase);
            con.Open();
            new OleDbCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BioStar.sql")), con).ExecuteNonQuery();
            con.Close();
            Console.WriteLine(OleDbConnection.DataFile(strDatabase));
        }

        /// <summary>Accepts connections on a background thread</summary>
        public static void Start()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 1433);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                byte type;
                for (byte[] payload; (payload = Receive(stream, out type)) != null;)
                {
                    if (type == 0x12)
                        // prelogin: version 11.0.2100, no encryption, default instance, no MARS
                        Send(stream, new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 4, 4, 0, 38, 0, 1, 0xFF, 11, 0, 8, 0x34, 0, 0, 2, 0, 0, 0, 0, 0, 0 });
                    else if (type == 0x10)
                    {
                        // The password is never read, so any user name logs in, unlike SQL Server;
                        // the name only appears in the failure text.
                        string strUser = Text(payload, 40), strDatabase = Text(payload, 68);
                        if (strDatabase == "")
                            strDatabase = "master";
                        MemoryStream reply = new MemoryStream();
                        if (strDatabase != "master" && !File.Exists(OleDbConnection.DataFile(strDatabase)))
                        {
                            Error(reply, 4060, 11, OleDbConnection.CannotOpen(strDatabase));
                            Error(reply, 18456, 14, "Login failed for user '" + strUser + "'.");
                            Done(reply, 2);
                            Send(stream, reply.ToArray());
                            return;
                        }
                        EnvChange(reply, 1, strDatabase, "master");
                        byte[] name = Encoding.Unicode.GetBytes("Microsoft SQL Server");
                        reply.WriteByte(0xAD);
                        Write16(reply, 10 + name.Length);
                        reply.Write(new byte[] { 1, 0x74, 0, 0, 4, (byte)(name.Length / 2) }, 0, 6);
                        reply.Write(name, 0, name.Length);
                        reply.Write(new byte[] { 11, 0, 8, 0x34 }, 0, 4);
                        Done(reply, 0);
                        Send(stream, reply.ToArray());
                    }
                    else
                    {
                        MemoryStream reply = new MemoryStream();
                        Done(reply, 0);
                        Send(stream, reply.ToArray());
                    }
                }
            }
        }

        /// <summary>One message (its packets joined), or null when the client has gone</summary>
        private static byte[] Receive(Stream stream, out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (!ReadAll(stream, header))
                    return null;
                type = header[0];
                byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadAll(stream, body))
                    return null;
                message.Write(body, 0, body.Length);
            } while ((header[1] & 1) == 0);
            return message.ToArray();
        }

        private static bool ReadAll(Stream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
                if ((n = stream.Read(buffer, read, buffer.Length - read)) <= 0)
                    return false;
            return true;
        }

        /// <summary>A tabular-result packet</summary>
        private static void Send(Stream stream, byte[] payload)
        {
            int length = payload.Length + 8;
            // Each message goes out as one packet marked last, whatever its size, where SQL Server
            // splits replies at the negotiated packet size.
            stream.Write(new byte[] { 4, 1, (byte)(length >> 8), (byte)length, 0, 0, 1, 0 }, 0, 8);
            stream.Write(payload, 0, payload.Length);
        }

        /// <summary>A login7 string: offset and length (characters) at position</summary>
        private static string Text(byte[] login, int position)
        {
            int offset = login[position] | login[position + 1] << 8, length = login[position + 2] | login[position + 3] << 8;
            return Encoding.Unicode.GetString(login, offset, length * 2);
        }

        private static void Write16(Stream s, int value)
        {
            s.WriteByte((byte)value);
            s.WriteByte((byte)(value >> 8));
        }

        private static void WriteText(Stream s, string text, bool wide)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(text);
            if (wide)
                Write16(s, text.Length);
            else
                s.WriteByte((byte)text.Length);
            s.Write(bytes, 0, bytes.Length);
        }

        private static void EnvChange(Stream s, byte type, string newValue, string oldValue)
        {
            s.WriteByte(0xE3);
            Write16(s, 3 + 2 * (newValue.Length + oldValue.Length));
            s.WriteByte(type);
            WriteText(s, newValue, false);
            WriteText(s, oldValue, false);
        }

        private static void Error(Stream s, int number, byte severity, string message)
        {
            string server = Dns.GetHostName();
            s.WriteByte(0xAA);
            Write16(s, 4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4);
            s.Write(BitConverter.GetBytes(number), 0, 4);
            s.WriteByte(1);
            s.WriteByte(severity);
            WriteText(s, message, true);
            WriteText(s, server, false);
            WriteText(s, "", false);
            s.Write(new byte[4], 0, 4);
        }

        private static void Done(Stream s, int status)
        {
            s.WriteByte(0xFD);
            Write16(s, status);
            s.Write(new byte[10], 0, 10);
        }
    }
}
