// The "facetab" face tablet (the program's client is src/FaceregK.cs, its form AddUsertab): POST of form fields, each
// with the device password in "pass" (a request without it is another family's); answers on one line,
// {"code": 0 | error, "data": ..., "msg": ...}, code first, as AddUsertab reads the person count by position. The face
// crops are fetched with GET /face/crop/<faceId>.jpg and HTTP basic auth admin:<password>.
//
// facetab.json:
//   {"password": "1234",
//    "persons": [{"id": "7", "name": "Somchai", "idcardNum": "", "iDNumber": "", "phone": "", "tag": "",
//                 "createTime": "2024-05-02 08:00:00"}, ...],
//    "faces": [{"faceId": "7_1", "personId": "7"}, ...],
//    "clock": 0,           milliseconds the tablet's clock is ahead of this machine's (set by /device/setTime)
//    "timeZone": "+07:00"}  (set by /device/setTimeZone)
// Photos: facetab/<faceId>.jpg, served as the face's crop (the program sends photos already cut to the face).
using System.Text;
using System.Text.Json.Nodes;

namespace CameraServer;

public class FaceTabApi : ICameraApi
{
    private const string Family = "facetab";

    public Reply Answer(Request r)
    {
        if (r.Method == "GET" && r.Path.StartsWith("/face/crop/")) return Crop(r);
        if (r.Method != "POST" || r["pass"] == null) return null;
        JsonObject state = Device.Load(Family);
        JsonArray persons = Device.List(state, "persons"), faces = Device.List(state, "faces");
        if (r["pass"] != Str(state, "password")) return Error(1, "wrong password");
        JsonNode data = null;
        string id = r["personId"] ?? r["id"];
        JsonNode person = persons.FirstOrDefault(p => Str(p, "id") == id);
        switch (r.Path)
        {
            case "/person/findByPage":
                int index = int.TryParse(r["index"], out int i) ? i : 0, length = int.TryParse(r["length"], out int l) ? l : 10;
                var page = persons.Skip(index * length).Take(length).Select(p => (JsonNode)new JsonObject
                {
                    ["createTime"] = Str(p, "createTime"), ["faceAndCardPermission"] = 1, ["faceAndPasswordPermission"] = 1,
                    ["facePermission"] = faces.Any(x => Str(x, "personId") == Str(p, "id")) ? 2 : 1, ["iDNumber"] = Str(p, "iDNumber"),
                    ["id"] = Str(p, "id"), ["idCardPermission"] = 1, ["idcardNum"] = Str(p, "idcardNum"), ["name"] = Str(p, "name"),
                    ["password"] = "", ["passwordPermission"] = 1, ["phone"] = Str(p, "phone"), ["tag"] = Str(p, "tag")
                }).ToArray();
                data = new JsonObject
                {
                    ["pageInfo"] = new JsonObject { ["index"] = index, ["length"] = length, ["size"] = page.Length, ["total"] = persons.Count },
                    ["personInfos"] = new JsonArray(page)
                };
                break;
            case "/person/findAll":
                data = new JsonArray(persons.Select(p => (JsonNode)new JsonObject
                {
                    ["iDNumber"] = Str(p, "iDNumber"), ["id"] = Str(p, "id"), ["idcardNum"] = Str(p, "idcardNum"), ["name"] = Str(p, "name")
                }).ToArray());
                break;
            case "/person/save":
                JsonObject add = JsonNode.Parse(r["person"] ?? "{}").AsObject();
                if (Str(add, "id") == "") return Error(2, "person id missing");
                if (persons.Any(p => Str(p, "id") == Str(add, "id"))) return Error(3, "person id exists");
                add["createTime"] = Now(state).ToString("yyyy-MM-dd HH:mm:ss");
                persons.Add(add);
                data = Str(add, "id");
                break;
            case "/person/remove":
                if (person == null) return Error(4, "no such person");
                persons.Remove(person);
                foreach (JsonNode f in faces.Where(x => Str(x, "personId") == id).ToList())
                {
                    faces.Remove(f);
                    File.Delete(Device.Photo(Family, Str(f, "faceId")));
                }
                break;
            case "/face/save":
                if (person == null) return Error(4, "no such person");
                byte[] jpg;
                try { jpg = Convert.FromBase64String(r["imgBase64"] ?? ""); } catch (FormatException) { jpg = null; }
                // a photo the tablet can read: a JPEG
                if (jpg == null || jpg.Length < 4 || jpg[0] != 0xFF || jpg[1] != 0xD8) return Error(5, "no face in the photo");
                int n = 1;
                while (faces.Any(x => Str(x, "faceId") == id + "_" + n)) n++;
                faces.Add(new JsonObject { ["faceId"] = id + "_" + n, ["personId"] = id });
                File.WriteAllBytes(Device.Photo(Family, id + "_" + n), jpg);
                data = id + "_" + n;
                break;
            case "/face/query":
                var mine = faces.Where(x => Str(x, "personId") == id).ToList();
                if (mine.Count == 0) return Error(6, "no face");
                data = new JsonArray(mine.Select(x => (JsonNode)new JsonObject
                {
                    ["croplmgPath"] = "http://" + r.Headers["Host"] + "/face/crop/" + Str(x, "faceId") + ".jpg",
                    ["faceId"] = Str(x, "faceId"), ["path"] = "/face/" + Str(x, "faceId") + ".jpg"
                }).ToArray());
                break;
            case "/device/setTime":
                if (!long.TryParse(r["timestamp"], out long ms)) return Error(2, "timestamp missing");
                state["clock"] = ms - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                break;
            case "/device/setTimeZone":
                if (string.IsNullOrEmpty(r["timeZone"])) return Error(2, "timeZone missing");
                state["timeZone"] = r["timeZone"];
                break;
            default:
                return null;
        }
        Device.Save(Family, state);
        var reply = new JsonObject { ["code"] = 0 };
        if (data != null) reply["data"] = data;
        reply["msg"] = r.Path.StartsWith("/face/save") ? "face create successfull" : "ok";
        return new Reply(reply, false);
    }

    // A face's photo, for admin with the tablet's password.
    private static Reply Crop(Request r)
    {
        JsonObject state = Device.Load(Family);
        string auth = r.Headers["Authorization"] ?? "";
        string given = auth.StartsWith("Basic ") ? Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6))) : "";
        if (given != "admin:" + Str(state, "password"))
        {
            var denied = new Reply(401, "{\"code\":1,\"msg\":\"unauthorized\"}");
            denied.Headers["WWW-Authenticate"] = "Basic realm=\"facetab\"";
            return denied;
        }
        string file = Device.Photo(Family, Path.GetFileNameWithoutExtension(r.Path));
        if (!File.Exists(file)) return new Reply(404, "{\"code\":6,\"msg\":\"no face\"}");
        return new Reply(200, "") { Bytes = File.ReadAllBytes(file), ContentType = "image/jpeg" };
    }

    private static Reply Error(int code, string msg)
    {
        return new Reply(new JsonObject { ["code"] = code, ["msg"] = msg }, false);
    }

    // The tablet's clock.
    private static DateTime Now(JsonObject state)
    {
        return DateTime.Now.AddMilliseconds(long.TryParse(Str(state, "clock"), out long c) ? c : 0);
    }

    private static string Str(JsonNode o, string key)
    {
        JsonNode v = o?[key];
        return v == null ? "" : v.GetValueKind() == System.Text.Json.JsonValueKind.String ? v.GetValue<string>() : v.ToJsonString();
    }
}
