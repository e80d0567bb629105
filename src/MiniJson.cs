/*
 * Parses JSON by recursive descent. Deserialize starts at position 0, ReadValue chooses the kind
 * of value by its first non-space character, and ReadString, ReadNumber and Word consume tokens.
 * All of them share one position passed by ref. Any exception raised while reading is caught by
 * Deserialize and becomes null. A valid document whose value is null also gives null, so the two
 * cases cannot be told apart by the result.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;

/// <summary>
/// A small JSON reader: objects become Dictionary&lt;string, object&gt;, arrays List&lt;object&gt;,
/// numbers long or double, and strings, true, false and null what they are. Malformed text gives null.
/// </summary>
public static class MiniJson
{
    public static object Deserialize(string json)
    {
        if (json == null)
        {
            return null;
        }
        int pos = 0;
        try
        {
            object value = ReadValue(json, ref pos);
            SkipSpace(json, ref pos);
            // Only whitespace may follow the value. For "[1] x" (length 5), reading stops at 3,
            // the space skip ends at 4, and 4 is not 5, so the result is null.
            return pos == json.Length ? value : null;
        }
        catch (System.Exception)
        {
            return null;
        }
    }

    static object ReadValue(string s, ref int pos)
    {
        SkipSpace(s, ref pos);
        if (pos >= s.Length) throw new System.FormatException("unexpected end");
        char c = s[pos];
        if (c == '{')
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            pos++;
            SkipSpace(s, ref pos);
            // This handles the empty object "{}". A trailing comma as in {"a":1,} fails in
            // ReadString, which expects a quote but finds a closing brace.
            if (Peek(s, pos) == '}') { pos++; return obj; }
            while (true)
            {
                SkipSpace(s, ref pos);
                string key = ReadString(s, ref pos);
                SkipSpace(s, ref pos);
                Expect(s, ref pos, ':');
                // Indexer assignment means a repeated key keeps its last value.
                obj[key] = ReadValue(s, ref pos);
                SkipSpace(s, ref pos);
                if (Peek(s, pos) == ',') { pos++; continue; }
                Expect(s, ref pos, '}');
                return obj;
            }
        }
        if (c == '[')
        {
            List<object> list = new List<object>();
            pos++;
            SkipSpace(s, ref pos);
            if (Peek(s, pos) == ']') { pos++; return list; }
            while (true)
            {
                list.Add(ReadValue(s, ref pos));
                SkipSpace(s, ref pos);
                if (Peek(s, pos) == ',') { pos++; continue; }
                Expect(s, ref pos, ']');
                return list;
            }
        }
        if (c == '"') return ReadString(s, ref pos);
        // Word matches a prefix only, so "truex" reads true and then fails the end check in
        // Deserialize.
        if (Word(s, ref pos, "true")) return true;
        if (Word(s, ref pos, "false")) return false;
        if (Word(s, ref pos, "null")) return null;
        // Anything unmatched falls to ReadNumber. For "[1,]" it consumes nothing, the empty text
        // fails long.TryParse, and double.Parse("") throws, so the whole result is null.
        return ReadNumber(s, ref pos);
    }

    static string ReadString(string s, ref int pos)
    {
        Expect(s, ref pos, '"');
        StringBuilder sb = new StringBuilder();
        while (true)
        {
            if (pos >= s.Length) throw new System.FormatException("unterminated string");
            char c = s[pos++];
            if (c == '"') return sb.ToString();
            if (c != '\\') { sb.Append(c); continue; }
            // A backslash at the very end of the text makes s[pos++] throw, and Deserialize then
            // returns null.
            char e = s[pos++];
            switch (e)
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
                // The quote, backslash and slash escapes, and any unknown escape letter, append
                // the character itself.
                default: sb.Append(e); break;
            }
        }
    }

    static object ReadNumber(string s, ref int pos)
    {
        int start = pos;
        while (pos < s.Length && "+-0123456789.eE".IndexOf(s[pos]) >= 0) pos++;
        string number = s.Substring(start, pos - start);
        long l;
        // Text that fits a long comes back as long, for example "12" gives 12L. "1.5", "1e3" and
        // "99999999999999999999" (too large for long) fall through to double.
        if (long.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
        return double.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture);
    }

    static bool Word(string s, ref int pos, string word)
    {
        // On a match pos moves past the word; on a mismatch pos is left alone, so the next check
        // starts from the same place.
        if (string.CompareOrdinal(s, pos, word, 0, word.Length) != 0) return false;
        pos += word.Length;
        return true;
    }

    static char Peek(string s, int pos)
    {
        // '\0' stands for the end of text, so Expect at the end throws FormatException rather than
        // an index error.
        return pos < s.Length ? s[pos] : '\0';
    }

    static void Expect(string s, ref int pos, char c)
    {
        if (Peek(s, pos) != c) throw new System.FormatException("expected " + c);
        pos++;
    }

    /// <summary>
    /// char.IsWhiteSpace also accepts Unicode spaces beyond the four that JSON allows between
    /// tokens.
    /// </summary>
    static void SkipSpace(string s, ref int pos)
    {
        while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++;
    }
}
