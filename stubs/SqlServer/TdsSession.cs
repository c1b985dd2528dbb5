// Part of the SQL Server stand-in: one client connection. Reads TDS requests (PRELOGIN, LOGIN7,
// SQL batches, sp_executesql RPCs, transaction requests) and answers them from PostgreSQL in
// TDS 7.2, so that the client speaks to it as to SQL Server 2005 (version 9.00).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Npgsql;

namespace SqlServerStandIn
{
    public class TdsSession
    {
        private const int PacketSize = 4096;
        private const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly MemoryStream output = new MemoryStream();
        private readonly BinaryWriter writer;
        private NpgsqlConnection pg;
        private NpgsqlTransaction transaction;
        private string loginDatabase, database;
        private long transactionId;

        public TdsSession(TcpClient client)
        {
            this.client = client;
            stream = client.GetStream();
            writer = new BinaryWriter(output, Encoding.Unicode);
        }

        public void Run()
        {
            try
            {
                byte type, status;
                byte[] message;
                while ((message = ReadMessage(out type, out status)) != null)
                {
                    if ((status & 0x08) != 0)
                        ResetConnection();
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: Login(message); break;
                        case 0x01: Execute(Encoding.Unicode.GetString(message, SkipHeaders(message), message.Length - SkipHeaders(message)), null, false); break;
                        case 0x03: Rpc(message); break;
                        case 0x0E: TransactionRequest(message); break;
                        // Other request types, such as the attention a client sends to cancel, get
                        // an error reply here. SQL Server instead acknowledges an attention with a
                        // DONE token carrying its attention bit.
                        default: Error(50000, "Unsupported request type " + type + "."); Done(0xFD, DoneError, 0, 0); break;
                    }
                    Send();
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                pg?.Dispose();
                client.Dispose();
            }
        }

        private byte[] ReadMessage(out byte type, out byte status)
        {
            var message = new MemoryStream();
            byte[] header = new byte[8];
            type = status = 0;
            bool first = true;
            do
            {
                if (!ReadFully(header, 8))
                    return null;
                type = header[0];
                if (first)
                    status = header[1];
                first = false;
                byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFully(body, body.Length))
                    return null;
                message.Write(body, 0, body.Length);
            } while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        private bool ReadFully(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    return false;
                read += n;
            }
            return true;
        }

        /// <summary>Sends what the tokens written so far hold as one tabular response.</summary>
        private void Send()
        {
            byte[] data = output.ToArray();
            output.SetLength(0);
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + length == data.Length;
                byte[] packet = new byte[length + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(packet.Length >> 8);
                packet[3] = (byte)packet.Length;
                packet[6] = packetId++;
                Array.Copy(data, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            } while (offset < data.Length);
        }

        private static int SkipHeaders(byte[] message)
        {
            // ALL_HEADERS: its total length comes first.
            return message.Length >= 4 ? BitConverter.ToInt32(message, 0) : 0;
        }

        private void PreLogin()
        {
            // VERSION 9.0, ENCRYPTION not supported, INSTOPT accepted, MARS off.
            byte[] options = { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF };
            writer.Write(options);
            writer.Write(new byte[] { 9, 0, 0x05, 0x77, 0, 0, 0x02, 0x00, 0x00 });
        }

        private void Login(byte[] message)
        {
            string Field(int index)
            {
                int offset = BitConverter.ToUInt16(message, 36 + 4 * index);
                int length = BitConverter.ToUInt16(message, 38 + 4 * index);
                return Encoding.Unicode.GetString(message, offset, length * 2);
            }
            // Only the database field of LOGIN7 is read, and user name and password are never
            // checked. Any login succeeds if the database opens, unlike SQL Server, which fails a
            // wrong login with error 18456. An empty field means master here, where SQL Server
            // takes the login's default database.
            string requested = Field(8);
            loginDatabase = requested.Length == 0 ? "master" : requested;
            if (!UseDatabase(loginDatabase))
            {
                Error(4060, "Cannot open database \"" + loginDatabase + "\" requested by the login. The login failed.");
                Done(0xFD, DoneError, 0, 0);
                return;
            }
            EnvChange(7, Collation, new byte[0]);
            // The packet size is always 4096, whatever size the client asked for, while SQL Server
            // works with the size the client requests.
            EnvChange(4, PacketSize.ToString(), PacketSize.ToString());
            writer.Write((byte)0xAD);
            string program = "Microsoft SQL Server";
            writer.Write((ushort)(1 + 4 + 1 + program.Length * 2 + 4));
            writer.Write((byte)1);
            writer.Write(new byte[] { 0x72, 0x09, 0x00, 0x02 });
            BVarChar(program);
            writer.Write(new byte[] { 9, 0, 0x05, 0x77 });
            Done(0xFD, 0, 0, 0);
        }

        /// <summary>Points the session at another database of this server.</summary>
        private bool UseDatabase(string name)
        {
            NpgsqlConnection next;
            try
            {
                next = Program.Open(Program.PgName(name));
            }
            catch (PostgresException)
            {
                return false;
            }
            pg?.Dispose();
            pg = next;
            transaction = null;
            EnvChange(1, name, database ?? "master");
            database = name;
            return true;
        }

        private void ResetConnection()
        {
            // A reset only rolls back the open transaction and returns to the login database. SQL
            // Server's reset also drops temporary tables and restores SET options.
            transaction?.Rollback();
            transaction = null;
            if (!string.Equals(database, loginDatabase, StringComparison.OrdinalIgnoreCase))
                UseDatabase(loginDatabase);
        }

        private void TransactionRequest(byte[] message)
        {
            int request = BitConverter.ToUInt16(message, SkipHeaders(message));
            byte[] id = BitConverter.GetBytes(transactionId);
            if (request == 5)
            {
                // The isolation level and name in a begin request are ignored. Requests other than
                // begin, commit and rollback, such as a save point, get a DONE and change nothing.
                transaction = pg.BeginTransaction();
                id = BitConverter.GetBytes(++transactionId);
                EnvChange(8, id, new byte[0]);
            }
            else if (request == 7 || request == 8)
            {
                if (request == 7)
                    transaction?.Commit();
                else
                    transaction?.Rollback();
                transaction = null;
                EnvChange((byte)(request == 7 ? 9 : 10), new byte[0], id);
            }
            Done(0xFD, 0, 0, 0);
        }

        private void Rpc(byte[] message)
        {
            var reader = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
            reader.BaseStream.Position = SkipHeaders(message);
            int nameLength = reader.ReadUInt16();
            bool executeSql = nameLength == 0xFFFF
                ? reader.ReadUInt16() == 10
                : new string(reader.ReadChars(nameLength)).Equals("sp_executesql", StringComparison.OrdinalIgnoreCase);
            reader.ReadUInt16();
            var values = new List<KeyValuePair<string, object>>();
            while (reader.BaseStream.Position < message.Length)
            {
                string name = new string(reader.ReadChars(reader.ReadByte()));
                reader.ReadByte();
                values.Add(new KeyValuePair<string, object>(name, ReadValue(reader)));
            }
            // Only sp_executesql, by name or procedure id 10, runs; any other procedure fails with
            // 2812, which SQL Server gives only for a missing procedure. Its second argument, the
            // parameter declarations, is skipped, so parameter types come from the values read
            // here.
            if (!executeSql || values.Count == 0)
            {
                Error(2812, "Could not find stored procedure.");
                Done(0xFE, DoneError, 0, 0);
                return;
            }
            Execute((string)values[0].Value, values.Skip(2).ToList(), true);
        }

        /// <summary>One RPC parameter's TYPE_INFO and value, as a .NET value: the nullable
        /// types that the client sends for int, bit, float, money, datetime, decimal and
        /// nvarchar.</summary>
        private static object ReadValue(BinaryReader reader)
        {
            byte type = reader.ReadByte();
            byte scale = 0;
            if (type == 0xE7)
            {
                int maxLength = reader.ReadUInt16();
                reader.ReadBytes(5);
                if (maxLength == 0xFFFF)
                {
                    if (reader.ReadUInt64() == ulong.MaxValue)
                        return null;
                    var chunks = new MemoryStream();
                    int length;
                    while ((length = reader.ReadInt32()) != 0)
                        chunks.Write(reader.ReadBytes(length), 0, length);
                    return Encoding.Unicode.GetString(chunks.ToArray());
                }
                int size = reader.ReadUInt16();
                return size == 0xFFFF ? null : Encoding.Unicode.GetString(reader.ReadBytes(size));
            }
            reader.ReadByte();
            if (type == 0x6A || type == 0x6C)
            {
                reader.ReadByte();
                scale = reader.ReadByte();
            }
            byte[] data = reader.ReadBytes(reader.ReadByte());
            if (data.Length == 0)
                return null;
            switch (type)
            {
                case 0x26:
                    switch (data.Length)
                    {
                        case 1: return (short)data[0];
                        case 2: return BitConverter.ToInt16(data, 0);
                        case 4: return BitConverter.ToInt32(data, 0);
                        default: return BitConverter.ToInt64(data, 0);
                    }
                case 0x68: return data[0] != 0;
                case 0x6D: return data.Length == 4 ? BitConverter.ToSingle(data, 0) : BitConverter.ToDouble(data, 0);
                case 0x6E:
                    long money = data.Length == 4
                        ? BitConverter.ToInt32(data, 0)
                        : ((long)BitConverter.ToInt32(data, 0) << 32) | BitConverter.ToUInt32(data, 4);
                    return money / 10000m;
                case 0x6F:
                    return Epoch.AddDays(BitConverter.ToInt32(data, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(data, 4) / 0.3));
                case 0x6A: case 0x6C:
                    var magnitude = new BigInteger(data.Skip(1).ToArray(), isUnsigned: true);
                    decimal value = (decimal)magnitude / (decimal)BigInteger.Pow(10, scale);
                    return data[0] == 1 ? value : -value;
                default:
                    throw new NotSupportedException("TDS type 0x" + type.ToString("X2"));
            }
        }

        /// <summary>Runs a batch, or sp_executesql's statement with its parameters, and writes
        /// each statement's result.</summary>
        private void Execute(string batch, List<KeyValuePair<string, object>> parameters, bool rpc)
        {
            byte doneToken = (byte)(rpc ? 0xFF : 0xFD);
            List<string> statements = TSql.Split(batch);
            try
            {
                for (int s = 0; s < statements.Count; s++)
                {
                    ushort more = (ushort)(rpc || s < statements.Count - 1 ? DoneMore : 0);
                    List<string> words = TSql.Words(statements[s]);
                    string first = words[0].ToUpperInvariant();
                    if (first == "USE" && words.Count == 2)
                    {
                        if (!UseDatabase(TSql.Name(words[1])))
                            throw new ServerError(911, "Database '" + TSql.Name(words[1]) + "' does not exist. Make sure that the name is entered correctly.");
                        Done(doneToken, more, 0, 0);
                    }
                    else if (first == "CREATE" && words.Count == 3 && words[1].ToUpperInvariant() == "DATABASE")
                    {
                        CreateDatabase(TSql.Name(words[2]));
                        Done(doneToken, more, 0, 0);
                    }
                    else
                        Statement(TSql.Translate(statements[s]), parameters, doneToken, more);
                }
                if (statements.Count == 0)
                    Done(doneToken, (ushort)(rpc ? DoneMore : 0), 0, 0);
                if (rpc)
                {
                    writer.Write((byte)0x79);
                    writer.Write(0);
                    Done(0xFE, 0, 0xE0, 0);
                }
            }
            catch (ServerError e)
            {
                Error(e.Number, e.Message);
                Done((byte)(rpc ? 0xFE : 0xFD), DoneError, 0, 0);
            }
            catch (Exception e) when (!(e is IOException))
            {
                Error(50000, e is PostgresException pe ? pe.MessageText : e.Message);
                Done((byte)(rpc ? 0xFE : 0xFD), DoneError, 0, 0);
            }
        }

        private static void CreateDatabase(string name)
        {
            try
            {
                Program.CreateDatabase(name);
            }
            catch (PostgresException e) when (e.SqlState == PostgresErrorCodes.DuplicateDatabase)
            {
                throw new ServerError(1801, "Database '" + name + "' already exists. Choose a different database name.");
            }
        }

        private void Statement(string sql, List<KeyValuePair<string, object>> parameters, byte doneToken, ushort more)
        {
            Console.WriteLine(database + "> " + sql);
            using (var cmd = new NpgsqlCommand(sql, pg))
            {
                foreach (KeyValuePair<string, object> p in parameters ?? new List<KeyValuePair<string, object>>())
                    cmd.Parameters.AddWithValue(p.Key.TrimStart('@'), p.Value ?? DBNull.Value);
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.FieldCount == 0)
                    {
                        int affected = reader.RecordsAffected;
                        Done(doneToken, (ushort)(more | (affected >= 0 ? DoneCount : 0)), 0xC5, Math.Max(affected, 0));
                        return;
                    }
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                    ColumnMetadata(reader, rows);
                    foreach (object[] row in rows)
                        Row(row);
                    Done(doneToken, (ushort)(more | DoneCount), 0xC1, rows.Count);
                }
            }
        }

        private Type[] columnTypes;
        private byte[] columnScales;

        private void ColumnMetadata(NpgsqlDataReader reader, List<object[]> rows)
        {
            int count = reader.FieldCount;
            columnTypes = new Type[count];
            columnScales = new byte[count];
            writer.Write((byte)0x81);
            writer.Write((ushort)count);
            for (int i = 0; i < count; i++)
            {
                Type type = reader.GetFieldType(i);
                columnTypes[i] = type;
                writer.Write(0);
                writer.Write((ushort)0x0009);
                if (type == typeof(int) || type == typeof(short) || type == typeof(long))
                    writer.Write(new byte[] { 0x26, (byte)(type == typeof(int) ? 4 : type == typeof(short) ? 2 : 8) });
                else if (type == typeof(bool))
                    writer.Write(new byte[] { 0x68, 1 });
                else if (type == typeof(decimal))
                {
                    // Decimal columns are described with precision 38 and the largest scale among
                    // the returned rows, not the declared precision and scale that SQL Server
                    // reports. With no rows the scale is 0.
                    columnScales[i] = (byte)rows.Select(r => r[i] is decimal d ? (decimal.GetBits(d)[3] >> 16) & 0xFF : 0).DefaultIfEmpty(0).Max();
                    writer.Write(new byte[] { 0x6A, 17, 38, columnScales[i] });
                }
                else if (type == typeof(double) || type == typeof(float))
                    writer.Write(new byte[] { 0x6D, 8 });
                else if (type == typeof(DateTime))
                    writer.Write(new byte[] { 0x6F, 8 });
                else
                {
                    // Any other PostgreSQL type goes out as nvarchar(4000) text made by ToString.
                    // A Guid column, for example, reaches the client as a string.
                    columnTypes[i] = typeof(string);
                    writer.Write((byte)0xE7);
                    writer.Write((ushort)8000);
                    writer.Write(Collation);
                }
                BVarChar(reader.GetName(i));
            }
        }

        private void Row(object[] row)
        {
            writer.Write((byte)0xD1);
            for (int i = 0; i < row.Length; i++)
            {
                object value = row[i] is DBNull ? null : row[i];
                Type type = columnTypes[i];
                if (type == typeof(string))
                {
                    if (value == null)
                        writer.Write((ushort)0xFFFF);
                    else
                    {
                        byte[] text = Encoding.Unicode.GetBytes(value.ToString());
                        writer.Write((ushort)text.Length);
                        writer.Write(text);
                    }
                }
                else if (value == null)
                    writer.Write((byte)0);
                else if (type == typeof(int)) { writer.Write((byte)4); writer.Write((int)value); }
                else if (type == typeof(short)) { writer.Write((byte)2); writer.Write((short)value); }
                else if (type == typeof(long)) { writer.Write((byte)8); writer.Write((long)value); }
                else if (type == typeof(bool)) { writer.Write((byte)1); writer.Write((bool)value); }
                else if (type == typeof(double) || type == typeof(float)) { writer.Write((byte)8); writer.Write(Convert.ToDouble(value)); }
                else if (type == typeof(DateTime))
                {
                    DateTime d = (DateTime)value;
                    writer.Write((byte)8);
                    writer.Write((d.Date - Epoch).Days);
                    writer.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                }
                else
                {
                    decimal d = (decimal)value;
                    BigInteger unscaled = BigInteger.Abs(new BigInteger(decimal.Round(d, columnScales[i]) * (decimal)BigInteger.Pow(10, columnScales[i])));
                    byte[] magnitude = new byte[16];
                    unscaled.TryWriteBytes(magnitude, out _, isUnsigned: true);
                    writer.Write((byte)17);
                    writer.Write((byte)(d < 0 ? 0 : 1));
                    writer.Write(magnitude);
                }
            }
        }

        private void Done(byte token, ushort status, ushort command, long count)
        {
            writer.Write(token);
            writer.Write(status);
            writer.Write(command);
            writer.Write(count);
        }

        private void Error(int number, string message)
        {
            string server = "localhost";
            writer.Write((byte)0xAA);
            writer.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            writer.Write(number);
            writer.Write((byte)1);
            writer.Write((byte)16);
            writer.Write((ushort)message.Length);
            writer.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(server);
            BVarChar("");
            writer.Write(1);
        }

        private void EnvChange(byte type, string newValue, string oldValue)
        {
            writer.Write((byte)0xE3);
            writer.Write((ushort)(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2));
            writer.Write(type);
            BVarChar(newValue);
            BVarChar(oldValue);
        }

        private void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            writer.Write((byte)0xE3);
            writer.Write((ushort)(1 + 1 + newValue.Length + 1 + oldValue.Length));
            writer.Write(type);
            writer.Write((byte)newValue.Length);
            writer.Write(newValue);
            writer.Write((byte)oldValue.Length);
            writer.Write(oldValue);
        }

        private void BVarChar(string text)
        {
            writer.Write((byte)text.Length);
            writer.Write(Encoding.Unicode.GetBytes(text));
        }

        private class ServerError : Exception
        {
            public readonly int Number;

            public ServerError(int number, string message) : base(message)
            {
                Number = number;
            }
        }
    }
}
