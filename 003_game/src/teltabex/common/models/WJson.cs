using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace teltabex.common.models
{
    /// <summary>
    /// JSON text to plain objects: objects become Hashtable, arrays ArrayList, whole numbers int (long when
    /// too big), other numbers double, and true/false/null/strings themselves. No engine calls, so it may
    /// run on a worker thread.
    /// </summary>
    public static class WJson
    {
        public static object jsonDecode(string json)
        {
            int pos = 0;
            object value = _parse(json, ref pos);
            _skipSpace(json, ref pos);
            if (pos != json.Length)
            {
                throw new FormatException("Unexpected text at " + pos);
            }
            return value;
        }

        private static object _parse(string s, ref int pos)
        {
            _skipSpace(s, ref pos);
            if (pos >= s.Length)
            {
                throw new FormatException("Unexpected end");
            }
            char c = s[pos];
            if (c == '{')
            {
                Hashtable table = new Hashtable();
                pos++;
                _skipSpace(s, ref pos);
                if (s[pos] == '}')
                {
                    pos++;
                    return table;
                }
                while (true)
                {
                    _skipSpace(s, ref pos);
                    string key = _parseString(s, ref pos);
                    _skipSpace(s, ref pos);
                    _expect(s, ref pos, ':');
                    table[key] = _parse(s, ref pos);
                    _skipSpace(s, ref pos);
                    if (s[pos++] == '}')
                    {
                        return table;
                    }
                    if (s[pos - 1] != ',')
                    {
                        throw new FormatException("Expected , or } at " + (pos - 1));
                    }
                }
            }
            if (c == '[')
            {
                ArrayList list = new ArrayList();
                pos++;
                _skipSpace(s, ref pos);
                if (s[pos] == ']')
                {
                    pos++;
                    return list;
                }
                while (true)
                {
                    list.Add(_parse(s, ref pos));
                    _skipSpace(s, ref pos);
                    if (s[pos++] == ']')
                    {
                        return list;
                    }
                    if (s[pos - 1] != ',')
                    {
                        throw new FormatException("Expected , or ] at " + (pos - 1));
                    }
                }
            }
            if (c == '"')
            {
                return _parseString(s, ref pos);
            }
            if (_word(s, ref pos, "true"))
            {
                return true;
            }
            if (_word(s, ref pos, "false"))
            {
                return false;
            }
            if (_word(s, ref pos, "null"))
            {
                return null;
            }
            return _parseNumber(s, ref pos);
        }

        private static string _parseString(string s, ref int pos)
        {
            _expect(s, ref pos, '"');
            StringBuilder sb = new StringBuilder();
            while (true)
            {
                char c = s[pos++];
                if (c == '"')
                {
                    return sb.ToString();
                }
                if (c != '\\')
                {
                    sb.Append(c);
                    continue;
                }
                c = s[pos++];
                switch (c)
                {
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'u':
                        sb.Append((char)int.Parse(s.Substring(pos, 4), NumberStyles.HexNumber));
                        pos += 4;
                        break;
                    default: sb.Append(c); break;
                }
            }
        }

        private static object _parseNumber(string s, ref int pos)
        {
            int start = pos;
            while (pos < s.Length && "+-0123456789.eE".IndexOf(s[pos]) >= 0)
            {
                pos++;
            }
            string text = s.Substring(start, pos - start);
            if (text.Length == 0)
            {
                throw new FormatException("Unexpected character at " + start);
            }
            int n;
            if (int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out n))
            {
                return n;
            }
            long l;
            if (long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l))
            {
                return l;
            }
            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static bool _word(string s, ref int pos, string word)
        {
            if (string.CompareOrdinal(s, pos, word, 0, word.Length) != 0)
            {
                return false;
            }
            pos += word.Length;
            return true;
        }

        private static void _expect(string s, ref int pos, char c)
        {
            if (s[pos] != c)
            {
                throw new FormatException("Expected " + c + " at " + pos);
            }
            pos++;
        }

        private static void _skipSpace(string s, ref int pos)
        {
            while (pos < s.Length && char.IsWhiteSpace(s[pos]))
            {
                pos++;
            }
        }
    }
}
