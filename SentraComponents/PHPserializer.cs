/*
 * Converts .NET values to and from PHP's serialize() text. Serialize walks the value recursively
 * through Write, which chooses the form by runtime type in a fixed order (null, text, bool, enum,
 * integers, floating types, dictionaries, other collections, then any object by its properties),
 * and WriteKey writes array keys. Deserialize turns the text into UTF-8 bytes and reads them with
 * a position passed by ref through Read, ReadMembers, ReadString, ReadUntil and Expect. Each of
 * these advances past what it consumed, and any mismatch throws FormatException.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace SentraComponents
{
    /// <summary>
    /// Reads and writes PHP's serialize() text: N; b:1; i:5; d:0.5; s:5:"abc"; a:2:{...} and
    /// O:4:"Name":1:{...}. String lengths count UTF-8 bytes, as PHP does. Hashtables and lists
    /// become PHP arrays; other objects are written with their public properties. Deserialize
    /// returns arrays and objects as Hashtables (int keys for integer keys).
    /// </summary>
    public class PHPserializer
    {
        /// <summary>When true, "\r\n" line breaks in strings are written as "\n".</summary>
        public bool XMLSafe = true;

        /// <summary>
        /// Byte counts for s: and O: lengths are taken with this encoding, and Deserialize reads
        /// with it, so both directions agree on UTF-8.
        /// </summary>
        static readonly Encoding Utf8 = new UTF8Encoding(false);

        public string Serialize(object obj)
        {
            StringBuilder sb = new StringBuilder();
            Write(sb, obj);
            return sb.ToString();
        }

        void Write(StringBuilder sb, object obj)
        {
            if (obj == null) { sb.Append("N;"); return; }
            // A char is written as a one-character string.
            if (obj is string || obj is char)
            {
                string s = obj.ToString();
                if (XMLSafe) s = s.Replace("\r\n", "\n");
                // The length is in bytes, not characters: "é" gives s:2:"é";.
                sb.Append("s:").Append(Utf8.GetByteCount(s)).Append(":\"").Append(s).Append("\";");
                return;
            }
            if (obj is bool) { sb.Append("b:").Append((bool)obj ? 1 : 0).Append(';'); return; }
            // An enum becomes its underlying integer and then falls into the integer or, for a
            // ulong base, the double branch below.
            if (obj is Enum) obj = Convert.ChangeType(obj, Enum.GetUnderlyingType(obj.GetType()));
            if (obj is int || obj is long || obj is short || obj is byte || obj is sbyte || obj is ushort || obj is uint)
            {
                // Every type in this branch fits in a long, so the conversion cannot overflow.
                sb.Append("i:").Append(Convert.ToInt64(obj).ToString(CultureInfo.InvariantCulture)).Append(';');
                return;
            }
            // ulong is here because it can exceed long, so it is written in the d: form.
            if (obj is double || obj is float || obj is decimal || obj is ulong)
            {
                double d = Convert.ToDouble(obj, CultureInfo.InvariantCulture);
                // "R" keeps enough digits to parse back to the same double. Non-finite values use
                // the words NAN, INF and -INF.
                string t = double.IsNaN(d) ? "NAN" : double.IsPositiveInfinity(d) ? "INF" : double.IsNegativeInfinity(d) ? "-INF" : d.ToString("R", CultureInfo.InvariantCulture);
                sb.Append("d:").Append(t).Append(';');
                return;
            }
            if (obj is IDictionary)
            {
                IDictionary dict = (IDictionary)obj;
                sb.Append("a:").Append(dict.Count).Append(":{");
                foreach (DictionaryEntry e in dict)
                {
                    // Keys go through WriteKey, values through Write, so values nest to any depth.
                    WriteKey(sb, e.Key);
                    Write(sb, e.Value);
                }
                sb.Append('}');
                return;
            }
            // Any other collection becomes an array keyed 0, 1, 2… in enumeration order.
            if (obj is ICollection)
            {
                ICollection list = (ICollection)obj;
                sb.Append("a:").Append(list.Count).Append(":{");
                int i = 0;
                foreach (object o in list)
                {
                    sb.Append("i:").Append(i++).Append(';');
                    Write(sb, o);
                }
                sb.Append('}');
                return;
            }
            // Any remaining object is written as O: with its public readable instance properties
            // that take no index, named by Type.Name without the namespace.
            Type type = obj.GetType();
            ArrayList props = new ArrayList();
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanRead && p.GetIndexParameters().Length == 0) props.Add(p);
            }
            // The property count is written before the properties, so the list is gathered first.
            sb.Append("O:").Append(Utf8.GetByteCount(type.Name)).Append(":\"").Append(type.Name).Append("\":").Append(props.Count).Append(":{");
            foreach (PropertyInfo p in props)
            {
                Write(sb, p.Name);
                Write(sb, p.GetValue(obj, null));
            }
            sb.Append('}');
        }

        void WriteKey(StringBuilder sb, object key)
        {
            // Only these four types become integer keys. Every other key, uint and char included,
            // is written as its invariant string, for example 'x' as s:1:"x";.
            if (key is int || key is long || key is short || key is byte)
            {
                sb.Append("i:").Append(Convert.ToInt64(key)).Append(';');
            }
            else
            {
                Write(sb, Convert.ToString(key, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>Returns the value the text holds; arrays and objects as Hashtable. Malformed text throws FormatException.</summary>
        public object Deserialize(string str)
        {
            // Parsing works on bytes so that s: lengths, which count bytes, can be followed
            // exactly.
            byte[] data = Utf8.GetBytes(str);
            int pos = 0;
            return Read(data, ref pos);
        }

        object Read(byte[] data, ref int pos)
        {
            // At least the type letter and one following byte must remain.
            if (pos + 1 >= data.Length) throw new FormatException("PHP serialized data ends at " + pos);
            char type = (char)data[pos];
            // N; has no colon, unlike every other type, so it is matched whole before the two-byte
            // skip.
            if (type == 'N') { Expect(data, ref pos, "N;"); return null; }
            // Skips the type letter and its ':'.
            pos += 2;
            switch (type)
            {
                case 'b':
                    // Any text other than "1" gives false.
                    return ReadUntil(data, ref pos, ';') == "1";
                case 'i':
                    {
                        long l = long.Parse(ReadUntil(data, ref pos, ';'), CultureInfo.InvariantCulture);
                        // i:5; gives the int 5, while i:3000000000; does not fit an int and stays
                        // a long.
                        if (l >= int.MinValue && l <= int.MaxValue) return (int)l;
                        return l;
                    }
                case 'd':
                    {
                        string t = ReadUntil(data, ref pos, ';');
                        if (t == "INF") return double.PositiveInfinity;
                        if (t == "-INF") return double.NegativeInfinity;
                        if (t == "NAN") return double.NaN;
                        return double.Parse(t, NumberStyles.Float, CultureInfo.InvariantCulture);
                    }
                case 's':
                    {
                        string s = ReadString(data, ref pos);
                        Expect(data, ref pos, ";");
                        return s;
                    }
                case 'a':
                    return ReadMembers(data, ref pos);
                // The class name is read and discarded, so an object comes back as a Hashtable of
                // its properties.
                case 'O':
                    ReadString(data, ref pos);
                    Expect(data, ref pos, ":");
                    return ReadMembers(data, ref pos);
            }
            // pos - 2 points back at the type letter.
            throw new FormatException("Unknown PHP serialized type '" + type + "' at " + (pos - 2));
        }

        Hashtable ReadMembers(byte[] data, ref int pos)
        {
            // The member count comes before '{', and exactly that many key/value pairs are read.
            int count = int.Parse(ReadUntil(data, ref pos, ':'), CultureInfo.InvariantCulture);
            Expect(data, ref pos, "{");
            Hashtable ht = new Hashtable();
            for (int i = 0; i < count; i++)
            {
                object key = Read(data, ref pos);
                // A repeated key keeps its last value. A N; key makes Hashtable throw
                // ArgumentNullException.
                ht[key] = Read(data, ref pos);
            }
            Expect(data, ref pos, "}");
            return ht;
        }

        // Reads len:"text" where len counts bytes.
        static string ReadString(byte[] data, ref int pos)
        {
            int len = int.Parse(ReadUntil(data, ref pos, ':'), CultureInfo.InvariantCulture);
            Expect(data, ref pos, "\"");
            // The length is checked before decoding so that a bad count throws FormatException
            // rather than an argument exception.
            if (len < 0 || pos + len > data.Length) throw new FormatException("PHP serialized string runs past the end at " + pos);
            string s = Utf8.GetString(data, pos, len);
            pos += len;
            // The closing quote must directly follow len bytes, so a wrong length is caught here.
            Expect(data, ref pos, "\"");
            return s;
        }

        static string ReadUntil(byte[] data, ref int pos, char end)
        {
            int start = pos;
            while (pos < data.Length && data[pos] != end) pos++;
            if (pos >= data.Length) throw new FormatException("PHP serialized data: '" + end + "' missing after " + start);
            // Only numbers and counts pass through here, so ASCII decoding is enough.
            string s = Encoding.ASCII.GetString(data, start, pos - start);
            // Steps past the terminator, which is consumed but not returned.
            pos++;
            return s;
        }

        static void Expect(byte[] data, ref int pos, string text)
        {
            foreach (char c in text)
            {
                // Compares byte by byte with each char of text, which holds only ASCII here.
                if (pos >= data.Length || data[pos] != c) throw new FormatException("PHP serialized data: '" + c + "' expected at " + pos);
                pos++;
            }
        }
    }
}
