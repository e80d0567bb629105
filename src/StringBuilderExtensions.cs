/*
 * Appends the string and then a fixed \r\n, whatever the platform's newline.
 */
using System.Text;

public static class StringBuilderExtensions {
    public static void AppendLineEx(this StringBuilder sb, string str = "") {
        sb.Append(str).Append("\r\n");
    }
}
