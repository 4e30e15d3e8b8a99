// The shared core of the camera stand-in: a request as the families read it, their reply, the device's stored state,
// and JSON written the way the devices write it.
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Web;

namespace CameraServer;

public class Request
{
    public string Method, Path, Body;
    public NameValueCollection Query, Headers, Form = new NameValueCollection();
    public Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

    // Query string, and the body as form fields (urlencoded or multipart, with files) or as plain text (JSON).
    public static Request Read(HttpListenerRequest h)
    {
        var r = new Request { Method = h.HttpMethod, Path = h.Url.AbsolutePath.TrimEnd('/'), Query = HttpUtility.ParseQueryString(h.Url.Query), Headers = h.Headers };
        var ms = new MemoryStream();
        h.InputStream.CopyTo(ms);
        byte[] b = ms.ToArray();
        r.Body = Encoding.UTF8.GetString(b);
        string type = h.ContentType ?? "";
        if (type.StartsWith("multipart/") || r.Body.StartsWith("--")) r.ReadParts(b);
        else if (type.StartsWith("application/x-www-form-urlencoded")) r.Form = HttpUtility.ParseQueryString(r.Body);
        return r;
    }

    // multipart/form-data; the boundary is the body's first line (a client may send the type without it).
    private void ReadParts(byte[] b)
    {
        string first = Body.Substring(0, Math.Max(0, Body.IndexOf("\r\n")));
        byte[] sep = Encoding.ASCII.GetBytes("\r\n" + first);
        int at = first.Length + 2;
        while (at < b.Length)
        {
            int end = IndexOf(b, sep, at);
            if (end < 0) break;
            int head = IndexOf(b, Encoding.ASCII.GetBytes("\r\n\r\n"), at);
            string headers = Encoding.UTF8.GetString(b, at, head - at);
            string name = Attribute(headers, "name"), file = Attribute(headers, "filename");
            byte[] content = b[(head + 4)..end];
            if (file != null) Files[name] = content;
            else Form[name] = Encoding.UTF8.GetString(content);
            at = end + sep.Length + 2;
        }
    }

    private static string Attribute(string headers, string key)
    {
        int i = headers.IndexOf(" " + key + "=\"");
        if (i < 0) i = headers.IndexOf(";" + key + "=\"");
        if (i < 0) return null;
        i += key.Length + 3;
        return headers.Substring(i, headers.IndexOf('"', i) - i);
    }

    private static int IndexOf(byte[] b, byte[] s, int from)
    {
        for (int i = from; i <= b.Length - s.Length; i++)
        {
            int j = 0;
            while (j < s.Length && b[i + j] == s[j]) j++;
            if (j == s.Length) return i;
        }
        return -1;
    }

    // A form field, or a query parameter.
    public string this[string name] => Form[name] ?? Query[name];
}

public class Reply
{
    public int Status;
    public string ContentType = "application/json; charset=utf-8", Body;
    public byte[] Bytes;   // a binary body (a photo), sent instead of Body
    public NameValueCollection Headers = new NameValueCollection();

    public Reply(int status, string body)
    {
        Status = status;
        Body = body;
    }

    public Reply(JsonNode json, bool formatted) : this(200, formatted ? Json.Formatted(json, 0) : Json.Compact(json)) { }
}

// A family's state: <folder>/<family>.json, and its photos in <folder>/<family>/.
public static class Device
{
    public static string Folder;

    public static JsonObject Load(string family)
    {
        string f = Path.Combine(Folder, family + ".json");
        return File.Exists(f) ? JsonNode.Parse(File.ReadAllText(f)).AsObject() : new JsonObject();
    }

    public static void Save(string family, JsonObject state)
    {
        File.WriteAllText(Path.Combine(Folder, family + ".json"), Json.Formatted(state, 0));
    }

    public static string Photo(string family, string id)
    {
        return Path.Combine(Directory.CreateDirectory(Path.Combine(Folder, family)).FullName, id + ".jpg");
    }

    // The list under key, created empty when missing.
    public static JsonArray List(JsonObject state, string key)
    {
        if (state[key] is not JsonArray a) state[key] = a = new JsonArray();
        return a;
    }
}

public static class Json
{
    // One line, texts unescaped (UTF-8), as the devices send it.
    public static string Compact(JsonNode n)
    {
        if (n is JsonObject o) return "{" + string.Join(",", o.Select(p => Text(p.Key) + ":" + Compact(p.Value))) + "}";
        if (n is JsonArray a) return "[" + string.Join(",", a.Select(Compact)) + "]";
        return Value(n);
    }

    // Formatted as the cJSON library on the cameras prints it: a member a line, indented with tabs, a tab after the
    // colon; arrays on one line, their objects one level deeper.
    public static string Formatted(JsonNode n, int depth)
    {
        string tabs = new string('\t', depth);
        if (n is JsonObject o)
            return "{\n" + string.Join(",\n", o.Select(p => tabs + "\t" + Text(p.Key) + ":\t" + Formatted(p.Value, depth + 1))) + "\n" + tabs + "}";
        if (n is JsonArray a) return "[" + string.Join(", ", a.Select(x => Formatted(x, depth + 1))) + "]";
        return Value(n);
    }

    private static string Value(JsonNode n)
    {
        if (n == null) return "null";
        return n.GetValueKind() == System.Text.Json.JsonValueKind.String ? Text(n.GetValue<string>()) : n.ToJsonString();
    }

    private static string Text(string s)
    {
        var b = new StringBuilder("\"");
        foreach (char c in s)
        {
            if (c == '"' || c == '\\') b.Append('\\').Append(c);
            else if (c < ' ') b.Append("\\u").Append(((int)c).ToString("x4"));
            else b.Append(c);
        }
        return b.Append('"').ToString();
    }
}
