// The CIF718 face/temperature terminal (the program's client is src/Camera718.cs): POST of
// form fields, each with the device password in "password" (a request without it is another family's); answers on
// one line, {"data": ..., "result": 1, "success": true} or {"data": "", "msg": ..., "result": 1, "success": false}.
// The callers read them by position: findRecords begins {"data":{"pageInfo":{"index","length","size","total"}...;
// a refused face/create has "false" at character 59 (its messages are 18 characters long). A scan's photo is fetched
// with GET /record/<id>.jpg.
//
// cif718.json:
//   {"password": "abc123",   checked when set
//    "persons": [{"id": "7", "name": "Somchai", "cardNo": "0", "type": 0, "passTime": "", "createTime": 0}, ...],
//    "faces": [{"faceId": "7", "personId": "7"}, ...],
//    "records": [{"id": 1, "personId": "7", "time": "2024-05-02 08:01:00", "temperature": 36.5, "mask": 1}, ...],
//    "clock": 0,                milliseconds the device's clock is ahead of this machine's (set by /setTime)
//    "threshold": 37.5, "temperature": true, "mask": false, "volume": 50, "language": "en_US",
//    "boots": 0, "doorOpens": 0}
// Photos: cif718/<faceId>.jpg (faces), cif718/record<id>.jpg (scans).
using System.Globalization;
using System.Text.Json.Nodes;

namespace CameraServer;

/// <summary>
/// Loads the family's state with Device.Load on each POST that carries a password and saves it with
/// Device.Save only when a handled path succeeds, so errors and unknown paths leave the state
/// unchanged. Where the terminal acts on itself, this stub only records the request. /restartDevice
/// and /device/openDoorControl add one to the counters boots and doorOpens rather than restarting
/// anything or driving a door, and /setTime stores the offset clock, which is then added only to
/// the createTime of new persons, instead of setting a clock.
/// </summary>
public class Camera718Api : ICameraApi
{
    private const string Family = "cif718";

    public Reply Answer(Request r)
    {
        if (r.Method == "GET" && r.Path.StartsWith("/record/")) return Photo(r.Path.Substring(8).Replace(".jpg", ""));
        if (r.Method != "POST" || r["password"] == null) return null;
        JsonObject state = Device.Load(Family);
        JsonArray persons = Device.List(state, "persons"), faces = Device.List(state, "faces"), records = Device.List(state, "records");
        if (state["password"] != null && r["password"] != Str(state, "password")) return Error("wrong password");
        long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        string id = r["id"] ?? r["personId"];
        JsonNode person = persons.FirstOrDefault(p => Str(p, "id") == id);
        JsonNode data = "";
        switch (r.Path)
        {
            case "/person/find":
                data = new JsonArray(persons.Where(p => id == "-1" || p == person).Select(p => (JsonNode)new JsonObject
                {
                    ["createTime"] = Num(p, "createTime"), ["id"] = Str(p, "id"), ["name"] = Str(p, "name"), ["cardNo"] = Str(p, "cardNo"),
                    ["type"] = Num(p, "type"), ["passTime"] = Str(p, "passTime"),
                    ["faces"] = faces.Count(f => Str(f, "personId") == Str(p, "id"))
                }).ToArray());
                break;
            case "/person/create":
                if (string.IsNullOrEmpty(id)) return Error("person id missing");
                if (person != null) return Error("person id exists");
                persons.Add(new JsonObject
                {
                    ["id"] = id, ["name"] = r["name"] ?? "", ["cardNo"] = r["cardNo"] ?? "", ["type"] = long.TryParse(r["type"], out long t) ? t : 0,
                    ["passTime"] = "", ["createTime"] = now + Num(state, "clock")
                });
                data = id;
                break;
            case "/face/create":
                if (person == null) return Error("unknown person id.");
                byte[] jpg;
                try { jpg = Convert.FromBase64String(r["imgBase64"] ?? ""); } catch (FormatException) { jpg = null; }
                // a photo the device can read: a JPEG
                if (jpg == null || jpg.Length < 4 || jpg[0] != 0xFF || jpg[1] != 0xD8) return Error("no detectable face");
                string faceId = string.IsNullOrEmpty(r["faceId"]) ? id : r["faceId"];
                if (!faces.Any(f => Str(f, "faceId") == faceId)) faces.Add(new JsonObject { ["faceId"] = faceId, ["personId"] = id });
                File.WriteAllBytes(Device.Photo(Family, faceId), jpg);
                data = faceId;
                break;
            case "/person/createPasstime":
                if (person == null) return Error("unknown person id.");
                person["passTime"] = "00:00:00,23:59:59";
                break;
            case "/person/delete":
                var gone = persons.Where(p => id == "-1" || p == person).ToList();
                if (gone.Count == 0) return Error("unknown person id.");
                foreach (JsonNode p in gone)
                {
                    persons.Remove(p);
                    foreach (JsonNode f in faces.Where(f => Str(f, "personId") == Str(p, "id")).ToList())
                    {
                        faces.Remove(f);
                        File.Delete(Device.Photo(Family, Str(f, "faceId")));
                    }
                }
                data = gone.Count;
                break;
            case "/findRecords":
                // records of personId (-1: all) between startTime and endTime, page index of length (0: all of them)
                string from = r["startTime"] ?? "", to = r["endTime"] ?? "";
                int index = int.TryParse(r["index"], out int i) ? i : 0, length = int.TryParse(r["length"], out int l) ? l : 0;
                var found = records.Where(x => (id == "-1" || Str(x, "personId") == id)
                    && string.CompareOrdinal(Str(x, "time"), from) >= 0 && string.CompareOrdinal(Str(x, "time"), to) <= 0).ToList();
                var page = length == 0 ? found : found.Skip(index * length).Take(length).ToList();
                data = new JsonObject
                {
                    ["pageInfo"] = new JsonObject { ["index"] = index, ["length"] = length, ["size"] = page.Count, ["total"] = found.Count },
                    ["records"] = new JsonArray(page.Select(x => (JsonNode)new JsonObject
                    {
                        ["id"] = Num(x, "id"), ["personId"] = Str(x, "personId"), ["time"] = Ms(Str(x, "time")),
                        ["type"] = persons.Any(p => Str(p, "id") == Str(x, "personId")) ? "face" : "stranger",
                        // the body temperature is the third item, as the program reads it
                        ["extra"] = Json.Compact(new JsonObject
                        {
                            ["mask"] = Num(x, "mask"), ["tempUnit"] = "C", ["temperature"] = x["temperature"]?.DeepClone(),
                            ["tempAlarm"] = double.TryParse(Str(x, "temperature"), NumberStyles.Float, CultureInfo.InvariantCulture, out double c)
                                && c >= Threshold(state) ? 1 : 0
                        }),
                        ["path"] = "http://" + r.Headers["Host"] + "/record/" + Num(x, "id") + ".jpg"
                    }).ToArray())
                };
                break;
            case "/deleteRecordsByUnixTime":
                if (!long.TryParse(r["timestamp"], out long before)) return Error("timestamp missing");
                var old = records.Where(x => Ms(Str(x, "time")) < before).ToList();
                foreach (JsonNode x in old)
                {
                    records.Remove(x);
                    File.Delete(Device.Photo(Family, "record" + Num(x, "id")));
                }
                data = old.Count;
                break;
            case "/setTime":
                if (!long.TryParse(r["timestamp"], out long ms)) return Error("timestamp missing");
                state["clock"] = ms - now;
                break;
            case "/setTemperatureParameter":
                if (!double.TryParse(r["threshold"], NumberStyles.Float, CultureInfo.InvariantCulture, out double th)) return Error("threshold missing");
                state["threshold"] = th;
                break;
            case "/setPneumoniaMode":
                state["temperature"] = r["temperature"] == "true";
                state["mask"] = r["mask"] == "true";
                break;
            case "/device/setVoice":
                if (!int.TryParse(r["volume"], out int v) || v < 0 || v > 100) return Error("volume 0 to 100");
                state["volume"] = v;
                break;
            case "/setLanguage":
                if (!new[] { "th_TH", "en_US", "zh_CN" }.Contains(r["language"])) return Error("unknown language");
                state["language"] = r["language"];
                break;
            case "/restartDevice":
                state["boots"] = Num(state, "boots") + 1;
                break;
            case "/device/openDoorControl":
                state["doorOpens"] = Num(state, "doorOpens") + 1;
                break;
            default:
                return null;
        }
        Device.Save(Family, state);
        return new Reply(new JsonObject { ["data"] = data, ["result"] = 1, ["success"] = true }, false);
    }

    // A scan's photo.
    private static Reply Photo(string id)
    {
        string file = Device.Photo(Family, "record" + id);
        if (!File.Exists(file)) return new Reply(404, "{\"data\":\"\",\"msg\":\"no photo\",\"result\":1,\"success\":false}");
        return new Reply(200, "") { Bytes = File.ReadAllBytes(file), ContentType = "image/jpeg" };
    }

    private static Reply Error(string msg)
    {
        return new Reply(new JsonObject { ["data"] = "", ["msg"] = msg, ["result"] = 1, ["success"] = false }, false);
    }

    private static double Threshold(JsonObject state)
    {
        return double.TryParse(Str(state, "threshold"), NumberStyles.Float, CultureInfo.InvariantCulture, out double t) ? t : 37.5;
    }

    // A scan time ("yyyy-MM-dd HH:mm:ss", this machine's local time) in milliseconds since 1970 UTC.
    private static long Ms(string time)
    {
        return DateTime.TryParseExact(time, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out DateTime d)
            ? new DateTimeOffset(d).ToUnixTimeMilliseconds() : 0;
    }

    private static string Str(JsonNode o, string key)
    {
        JsonNode v = o?[key];
        return v == null ? "" : v.GetValueKind() == System.Text.Json.JsonValueKind.String ? v.GetValue<string>() : v.ToJsonString();
    }

    private static long Num(JsonNode o, string key)
    {
        return long.TryParse(Str(o, key), out long n) ? n : 0;
    }
}
