// Stand-in for the SNMP library Lextm.SharpSnmpLib: the data types an SNMP caller needs and the
// BER encoding they use on the wire (shared with the printer stand-in's SNMP agent).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Lextm.SharpSnmpLib
{
    /// <summary>SNMP version, with the value the version field carries on the wire.</summary>
    public enum VersionCode
    {
        V1 = 0,
        /// <summary>
        /// SharpSnmpLib's VersionCode also has V3 with the value 3. This stub has only V1 and V2,
        /// so a v3 request cannot be expressed.
        /// </summary>
        V2 = 1
    }

    /// <summary>A value of a variable binding.</summary>
    public interface ISnmpData
    {
        /// <summary>The whole BER encoding: tag, length and contents.</summary>
        byte[] ToBytes();
    }

    public sealed class OctetString : ISnmpData
    {
        private readonly byte[] raw;

        public OctetString(string text)
        {
            raw = Encoding.UTF8.GetBytes(text ?? "");
        }

        public OctetString(byte[] raw)
        {
            this.raw = (byte[])raw.Clone();
        }

        public byte[] ToBytes()
        {
            return Ber.Encode(Ber.OctetStringTag, raw);
        }

        public override string ToString()
        {
            return Encoding.UTF8.GetString(raw);
        }
    }

    public sealed class Integer32 : ISnmpData
    {
        private readonly int value;

        public Integer32(int value)
        {
            this.value = value;
        }

        public byte[] ToBytes()
        {
            return Ber.EncodeInteger(value);
        }

        public override string ToString()
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>An object identifier such as "1.3.6.1.2.1.1.5.0".</summary>
    public sealed class ObjectIdentifier : ISnmpData
    {
        private readonly uint[] arcs;

        public ObjectIdentifier(string text)
        {
            string[] parts = text.Trim().TrimStart('.').Split('.');
            if (parts.Length < 2) throw new ArgumentException("An object identifier needs at least two numbers: " + text);
            arcs = new uint[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                arcs[i] = UInt32.Parse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture);
            if (arcs[0] > 2 || (arcs[0] < 2 && arcs[1] >= 40)) throw new ArgumentException("Not an object identifier: " + text);
        }

        internal ObjectIdentifier(uint[] arcs)
        {
            this.arcs = arcs;
        }

        public byte[] ToBytes()
        {
            MemoryStream contents = new MemoryStream();
            WriteArc(contents, arcs[0] * 40 + arcs[1]);
            for (int i = 2; i < arcs.Length; i++) WriteArc(contents, arcs[i]);
            return Ber.Encode(Ber.ObjectIdentifierTag, contents.ToArray());
        }

        private static void WriteArc(MemoryStream s, uint arc)
        {
            int shift = 28;
            while (shift > 0 && (arc >> shift) == 0) shift -= 7;
            for (; shift > 0; shift -= 7) s.WriteByte((byte)(0x80 | ((arc >> shift) & 0x7F)));
            s.WriteByte((byte)(arc & 0x7F));
        }

        internal static ObjectIdentifier Decode(byte[] contents)
        {
            List<uint> list = new List<uint>();
            uint arc = 0;
            foreach (byte b in contents) {
                arc = (arc << 7) | (uint)(b & 0x7F);
                if ((b & 0x80) != 0) continue;
                if (list.Count == 0) {
                    uint first = arc < 80 ? arc / 40 : 2;
                    list.Add(first);
                    list.Add(arc - first * 40);
                } else {
                    list.Add(arc);
                }
                arc = 0;
            }
            if (list.Count < 2) throw new FormatException("Empty object identifier.");
            return new ObjectIdentifier(list.ToArray());
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < arcs.Length; i++) {
                if (i > 0) sb.Append('.');
                sb.Append(arcs[i].ToString(CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }
    }

    /// <summary>A variable binding: an object identifier and its value.</summary>
    public sealed class Variable
    {
        public Variable(ObjectIdentifier id, ISnmpData data)
        {
            Id = id;
            Data = data;
        }

        public ObjectIdentifier Id { get; private set; }

        public ISnmpData Data { get; private set; }
    }

    /// <summary>BER (X.690) encoding and decoding of the few types SNMP messages use.</summary>
    internal static class Ber
    {
        public const byte IntegerTag = 0x02;
        public const byte OctetStringTag = 0x04;
        public const byte ObjectIdentifierTag = 0x06;
        public const byte SequenceTag = 0x30;

        public static byte[] Encode(byte tag, byte[] contents)
        {
            MemoryStream s = new MemoryStream();
            s.WriteByte(tag);
            int n = contents.Length;
            if (n < 0x80) {
                s.WriteByte((byte)n);
            } else {
                int count = n > 0xFFFFFF ? 4 : n > 0xFFFF ? 3 : n > 0xFF ? 2 : 1;
                s.WriteByte((byte)(0x80 | count));
                for (int i = count - 1; i >= 0; i--) s.WriteByte((byte)(n >> (8 * i)));
            }
            s.Write(contents, 0, n);
            return s.ToArray();
        }

        public static byte[] Encode(byte tag, IEnumerable<byte[]> items)
        {
            MemoryStream contents = new MemoryStream();
            foreach (byte[] item in items) contents.Write(item, 0, item.Length);
            return Encode(tag, contents.ToArray());
        }

        public static byte[] EncodeInteger(int value)
        {
            byte[] b = { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
            int start = 0;
            // Drop leading bytes that only repeat the sign of the next one.
            while (start < 3 && ((b[start] == 0x00 && (b[start + 1] & 0x80) == 0) || (b[start] == 0xFF && (b[start + 1] & 0x80) != 0)))
                start++;
            byte[] contents = new byte[4 - start];
            Array.Copy(b, start, contents, 0, contents.Length);
            return Encode(IntegerTag, contents);
        }

        /// <summary>Reads one element at pos, moves pos past it and returns its contents.</summary>
        public static byte[] Read(byte[] buffer, int end, ref int pos, out byte tag)
        {
            if (pos + 2 > end) throw new FormatException("BER element cut short.");
            tag = buffer[pos++];
            int n = buffer[pos++];
            if ((n & 0x80) != 0) {
                int count = n & 0x7F;
                if (count < 1 || count > 4 || pos + count > end) throw new FormatException("Bad BER length.");
                n = 0;
                for (int i = 0; i < count; i++) n = (n << 8) | buffer[pos++];
            }
            if (n < 0 || pos + n > end) throw new FormatException("BER element longer than the message.");
            byte[] contents = new byte[n];
            Array.Copy(buffer, pos, contents, 0, n);
            pos += n;
            return contents;
        }

        public static byte[] Read(byte[] buffer, int end, ref int pos, byte expectedTag)
        {
            byte tag;
            byte[] contents = Read(buffer, end, ref pos, out tag);
            if (tag != expectedTag) throw new FormatException(String.Format("BER tag 0x{0:X2} where 0x{1:X2} was expected.", tag, expectedTag));
            return contents;
        }

        public static int DecodeInteger(byte[] contents)
        {
            if (contents.Length < 1 || contents.Length > 4) throw new FormatException("Bad INTEGER length.");
            int value = (contents[0] & 0x80) != 0 ? -1 : 0;
            foreach (byte b in contents) value = (value << 8) | b;
            return value;
        }

        public static ISnmpData DecodeData(byte tag, byte[] contents)
        {
            switch (tag) {
                case IntegerTag: return new Integer32(DecodeInteger(contents));
                case OctetStringTag: return new OctetString(contents);
                case ObjectIdentifierTag: return ObjectIdentifier.Decode(contents);
                // Only INTEGER, OCTET STRING and OBJECT IDENTIFIER values decode in this stub.
                // Other types, such as Null, Counter32, TimeTicks or IpAddress, raise
                // FormatException here, whereas SharpSnmpLib decodes them into their own classes.
                // Because SnmpMessage.Parse passes the exception on, Messenger.Request treats such
                // a reply as unreadable and keeps waiting until its timeout.
                default: throw new FormatException(String.Format("Unsupported SNMP value type 0x{0:X2}.", tag));
            }
        }
    }
}
