// The CIF712 (MP710) face and body-temperature terminal (the program's client is CIF712 in
// src/Torvono_MP710_IP_CIF712.cs): /api/... with the device's sign in the query string (which
// tells its requests from other families'), JSON bodies, one-line JSON answers
// {"code": 0, "success": true, "data": ..., "message": "OK"}. The client also reads them by position: the user list's
// totalPage is its 7th comma-separated piece, a person's list is cut at the first ']' (so no list in a person), and
// the added person is the flat object after the second '{', with "OK" after it.
//
// cif712.json:
//   {"persons": [{"userId": "7", "userType": 1, "name": "Somchai", ...}, ...],   the fields /api/user posted, but the photo
//    "records": [{"userId": "7", "signTime": "2024-05-02 08:01:00", "temperature": 36.5, "wearMask": 1}, ...],
//               scans (userId "" or unknown: a stranger); a record's "signAvatar" (base64 JPEG) is its snapshot,
//               else the person's photo is sent
//    "clock": 0,        seconds the device's clock is ahead of this machine's (set by /api/device/syncTime)
//    "smartface": {}}   the last settings /api/device/smartfacecfg posted
// Photos: cif712/<userId>.jpg.
using System.Globalization;
using System.Text.Json.Nodes;

namespace CameraServer;

public class Cif712Api : ICameraApi
{
    private const string Family = "cif712";

    public Reply Answer(Request r)
    {
        if (!r.Path.StartsWith("/api/") || r.Query["sign"] == null) return null;
        JsonObject state = Device.Load(Family);
        JsonArray persons = Device.List(state, "persons"), records = Device.List(state, "records");
        JsonNode data = null;
        string error = null;
        if (r.Method == "GET" && r.Path == "/api/user/list")
        {
            long type = Int(r["type"], 0);
            data = Page(persons.Where(p => Int(Str(p, "userType"), 0) == type).ToList(), r, p =>
            {
                var shown = new JsonObject();
                foreach (var f in p.AsObject()) shown[f.Key] = f.Value?.DeepClone();
                return shown;
            });
        }
        else if (r.Method == "POST" && r.Path == "/api/user")
        {
            JsonObject user = Body(r);
            string id = Str(user, "userId"), photo = Str(user, "photo");
            byte[] jpg = null;
            try { jpg = Convert.FromBase64String(photo); } catch (FormatException) { }
            // a photo the device can read: a JPEG
            if (id.Length == 0) error = "userId is empty";
            else if (jpg == null || jpg.Length < 4 || jpg[0] != 0xFF || jpg[1] != 0xD8) error = "no face in the photo";
            else
            {
                user.Remove("photo");
                Remove(persons, id);
                persons.Add(user);
                File.WriteAllBytes(Device.Photo(Family, id), jpg);
                data = user.DeepClone();
            }
        }
        else if (r.Method == "GET" && r.Path.StartsWith("/api/user/delete/"))
        {
            if (!Remove(persons, r.Path.Substring("/api/user/delete/".Length))) error = "user does not exist";
        }
        else if (r.Method == "GET" && r.Path == "/api/record")
        {
            // scans from startTime to endTime (Unix seconds), oldest first
            long from = Int(r["startTime"], 0), to = Int(r["endTime"], long.MaxValue);
            var scans = records.Where(x => Unix(Str(x, "signTime")) >= from && Unix(Str(x, "signTime")) <= to)
                .OrderBy(x => Unix(Str(x, "signTime"))).ToList();
            data = Page(scans, r, x =>
            {
                string id = Str(x, "userId"), photo = Device.Photo(Family, id);
                JsonNode person = persons.FirstOrDefault(p => Str(p, "userId") == id);
                return new JsonObject
                {
                    ["userId"] = id, ["name"] = Str(person, "name"),
                    ["signAvatar"] = x["signAvatar"] != null ? Str(x, "signAvatar") : File.Exists(photo) && person != null ? Convert.ToBase64String(File.ReadAllBytes(photo)) : "",
                    ["photo"] = "", ["signTime"] = Unix(Str(x, "signTime")), ["type"] = 0, ["inputType"] = 1,
                    ["similarity"] = person != null ? 90 : 0,
                    ["temperature"] = double.Parse(Str(x, "temperature"), CultureInfo.InvariantCulture).ToString("0.0", CultureInfo.InvariantCulture),
                    ["Temperatureunit"] = "C", ["wearMask"] = Str(x, "wearMask")
                };
            });
        }
        else if (r.Method == "POST" && r.Path == "/api/device/syncTime")
        {
            // the device takes this machine's time, given in milliseconds
            if (long.TryParse(r.Query["timestamp"], out long ms)) state["clock"] = ms / 1000 - DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            else error = "timestamp is missing";
        }
        else if (r.Method == "POST" && r.Path == "/api/device/smartfacecfg")
        {
            state["smartface"] = Body(r);
        }
        else return null;
        Device.Save(Family, state);
        return new Reply(new JsonObject
        {
            ["code"] = error == null ? 0 : 1, ["success"] = error == null, ["data"] = data, ["message"] = error ?? "OK"
        }, false);
    }

    // Page "page" (from 1) of "size" items, with the paging the client reads.
    private static JsonObject Page(List<JsonNode> list, Request r, Func<JsonNode, JsonObject> show)
    {
        int page = Math.Max(1, (int)Int(r["page"], 1)), size = Math.Max(1, (int)Int(r["size"], 10));
        var items = list.Skip((page - 1) * size).Take(size).Select(x => (JsonNode)show(x)).ToArray();
        return new JsonObject
        {
            ["total"] = list.Count, ["pageNum"] = page, ["size"] = items.Length, ["pageSize"] = size,
            ["totalPage"] = (list.Count + size - 1) / size, ["data"] = new JsonArray(items)
        };
    }

    // The posted JSON object; the client's RestSharp may send it as a JSON string holding the object.
    private static JsonObject Body(Request r)
    {
        JsonNode n = JsonNode.Parse(r.Body);
        if (n.GetValueKind() == System.Text.Json.JsonValueKind.String) n = JsonNode.Parse(n.GetValue<string>());
        return n.AsObject();
    }

    private static bool Remove(JsonArray persons, string id)
    {
        var p = persons.FirstOrDefault(x => Str(x, "userId") == id);
        File.Delete(Device.Photo(Family, id));
        return p != null && persons.Remove(p);
    }

    // A record's time: "yyyy-MM-dd HH:mm:ss" of this machine's clock, or Unix seconds.
    private static long Unix(string t)
    {
        if (long.TryParse(t, out long s)) return s;
        return new DateTimeOffset(DateTime.ParseExact(t, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).ToUnixTimeSeconds();
    }

    private static string Str(JsonNode o, string key)
    {
        JsonNode v = o?[key];
        return v == null ? "" : v.GetValueKind() == System.Text.Json.JsonValueKind.String ? v.GetValue<string>() : v.ToJsonString();
    }

    private static long Int(string s, long otherwise)
    {
        return long.TryParse(s, out long n) ? n : otherwise;
    }
}
