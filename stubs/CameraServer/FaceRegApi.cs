// The "Camera" series (model CMQ101; the program's client is src/FaceReg.cs): POST /person/... and /device/... with
// form fields (a person is added as multipart with its photo); answers formatted as the device's cJSON prints them,
// {"data": ..., "result": 1, "success": true|false}. The callers also read them by position (FaceReg.gettime, the
// Frmcamera lists), which this layout keeps.
//
// facereg.json:
//   {"persons": [{"faceId": "7", "username": "Somchai", "idcard": "7", "sex": 50, "nation": "thai", "state": 1, "wgId": 0}, ...],
//    "records": [{"faceId": "7", "datetime": "2024-05-02 08:01:00"}, ...],   scans, oldest first
//    "clock": 0,     seconds the device's clock is ahead of this machine's (set by /device/time/config)
//    "boots": 0}     restarts (/device/reboot)
// Photos: facereg/<faceId>.jpg.
using System.Globalization;
using System.Text.Json.Nodes;

namespace CameraServer;

public class FaceRegApi : ICameraApi
{
    private const string Family = "facereg";

    public Reply Answer(Request r)
    {
        if (r.Method != "POST" || !(r.Path.StartsWith("/person/") || r.Path.StartsWith("/device/"))) return null;
        JsonObject state = Device.Load(Family);
        JsonArray persons = Device.List(state, "persons"), records = Device.List(state, "records");
        JsonNode data = null;
        bool ok = true;
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        switch (r.Path)
        {
            case "/person/totalCount":
                data = persons.Count;
                break;
            case "/person/query/part":
                data = Page(persons, r, p => new JsonObject
                {
                    ["faceId"] = Str(p, "faceId"), ["valid_time_type"] = 0, ["valid_start"] = 0, ["valid_end"] = 0,
                    ["username"] = Str(p, "username"), ["idcard"] = Str(p, "idcard"), ["sex"] = Num(p, "sex", 50),
                    ["nation"] = Str(p, "nation"), ["state"] = Num(p, "state", 1), ["wgId"] = Num(p, "wgId", 0),
                    ["age"] = 0, ["recg_type"] = 0
                });
                break;
            case "/person/add":
                JsonObject person = JsonNode.Parse(r["person"] ?? "{}").AsObject();
                string id = Str(person, "faceId");
                r.Files.TryGetValue("image", out byte[] jpg);
                // a photo the device can read: a JPEG
                ok = id.Length > 0 && jpg != null && jpg.Length > 3 && jpg[0] == 0xFF && jpg[1] == 0xD8;
                if (ok)
                {
                    Remove(persons, id);
                    persons.Add(person);
                    File.WriteAllBytes(Device.Photo(Family, id), jpg);
                }
                data = ok ? "add success" : "no face in the photo";
                break;
            case "/person/delete":
                if (r["faceId"] == null) return null; // another family's /person/delete
                ok = Remove(persons, r["faceId"]);
                break;
            case "/person/delete/all":
                persons.Clear();
                DeletePhotos();
                break;
            case "/person/record/query/part":
                data = Page(records, r, x => new JsonObject
                {
                    ["id"] = records.IndexOf(x) + 1, ["faceId"] = Str(x, "faceId"), ["datetime"] = Str(x, "datetime"),
                    ["username"] = Str(persons.FirstOrDefault(p => Str(p, "faceId") == Str(x, "faceId")), "username")
                });
                break;
            case "/person/record/delete":
                // records older than expire_time ("yyyy-MM-dd HH:mm:ss", compared as text)
                string expire = r["expire_time"] ?? "";
                var old = records.Where(x => string.CompareOrdinal(Str(x, "datetime"), expire) < 0).ToList();
                old.ForEach(x => records.Remove(x));
                data = old.Count;
                break;
            case "/device/time/config":
                ok = long.TryParse(r["dateTime"], out long set);
                if (ok) state["clock"] = set - now;
                break;
            case "/device/time/get":
                data = (now + Num(state, "clock", 0)).ToString(CultureInfo.InvariantCulture);
                break;
            case "/device/sdformat":
                persons.Clear();
                records.Clear();
                DeletePhotos();
                break;
            case "/device/reboot":
                state["boots"] = Num(state, "boots", 0) + 1;
                break;
            default:
                return null;
        }
        Device.Save(Family, state);
        var reply = new JsonObject();
        if (data != null) reply["data"] = data;
        reply["result"] = 1;
        reply["success"] = ok;
        return new Reply(reply, true);
    }

    // Page number "index" of "count" items.
    private static JsonArray Page(JsonArray list, Request r, Func<JsonObject, JsonObject> show)
    {
        int index = int.TryParse(r["index"], out int i) ? i : 0, count = int.TryParse(r["count"], out int c) ? c : 0;
        return new JsonArray(list.Skip(index * count).Take(count).Select(x => (JsonNode)show(x.AsObject())).ToArray());
    }

    private static bool Remove(JsonArray persons, string id)
    {
        var p = persons.FirstOrDefault(x => Str(x, "faceId") == id);
        File.Delete(Device.Photo(Family, id));
        return p != null && persons.Remove(p);
    }

    private static void DeletePhotos()
    {
        foreach (string f in Directory.GetFiles(Path.GetDirectoryName(Device.Photo(Family, "x")), "*.jpg")) File.Delete(f);
    }

    private static string Str(JsonNode o, string key)
    {
        JsonNode v = o?[key];
        return v == null ? "" : v.GetValueKind() == System.Text.Json.JsonValueKind.String ? v.GetValue<string>() : v.ToJsonString();
    }

    private static long Num(JsonNode o, string key, long otherwise)
    {
        return long.TryParse(Str(o, key), out long n) ? n : otherwise;
    }
}
