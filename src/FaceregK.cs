/*
 * Wraps the face tablet's HTTP form API. Each public method picks an endpoint path and its form
 * fields and hands them to post. post adds the shared static pass, sends one request and reports
 * whether the JSON reply's "code" reads "0". Createimg first reads an image file into base64 and
 * then goes through Createimgup. SetTime and SetTimeZone take their values from the PC's clock.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace TorveLix
{
    // HTTP client of the "facetab" face tablet (Machine.series 'facetab', AddUsertab): each call POSTs form fields to
    // http://{ip}/..., the device password in "pass"; the tablet answers {"code":0,"data":...,"msg":...}, code 0 when done.
    class FaceregK
    {
        /// <summary>
        /// Static, so every instance and call sends the same device password; it has to be set
        /// before the first request.
        /// </summary>
        public static string pass = "";

        public ResponseMsg PersonFindByPage(string ip)
        {
            // Requests one page starting at index 0 with a page length of 1000.
            return post(ip, "/person/findByPage", "index", "0", "length", "1000");
        }

        public ResponseMsg PersonFind(string ip)
        {
            return post(ip, "/person/findAll");
        }

        public ResponseMsg PersonCreate(string ip, string id, string name, string idcardNum, string iDNumber, string phone, string tag)
        {
            JObject person = new JObject();
            person["id"] = id;
            person["name"] = name;
            person["idcardNum"] = idcardNum;
            person["iDNumber"] = iDNumber;
            person["phone"] = phone;
            person["tag"] = tag;
            // The whole person goes as one compact JSON string in the single "person" field, not
            // as separate form fields.
            return post(ip, "/person/save", "person", person.ToString(Formatting.None));
        }

        public ResponseMsg deleteuser(string ip, string personId)
        {
            return post(ip, "/person/remove", "personId", personId);
        }

        public ResponseMsg Createimg(string personId, string imagePath, string ip)
        {
            // The file is read before post's try block, so a missing or unreadable file throws to
            // the caller instead of giving IsSuccess false.
            return Createimgup(personId, getBase64StringFromImagePath(imagePath), ip);
        }

        public ResponseMsg Createimgup(string personId, string base64, string ip)
        {
            return post(ip, "/face/save", "personId", personId, "imgBase64", base64);
        }

        public ResponseMsg facefind(string ip, string personId)
        {
            return post(ip, "/face/query", "personId", personId);
        }

        public ResponseMsg SetTime(string ip)
        {
            // Milliseconds since 1970-01-01 UTC; one second past the epoch gives "1000".
            long ms = (long)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
            return post(ip, "/device/setTime", "timestamp", ms.ToString());
        }

        public ResponseMsg SetTimeZone(string ip)
        {
            TimeSpan z = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            // Custom TimeSpan formats print no sign, so it is added by hand: UTC+7 gives "+07:00"
            // and UTC-3:30 gives "-03:30".
            return post(ip, "/device/setTimeZone", "timeZone", (z < TimeSpan.Zero ? "-" : "+") + z.ToString("hh\\:mm"));
        }

        public string getBase64StringFromImagePath(string path)
        {
            return Convert.ToBase64String(File.ReadAllBytes(path));
        }

        // fields: name, value, name, value ...
        ResponseMsg post(string ip, string path, params string[] fields)
        {
            ResponseMsg msg = new ResponseMsg();
            try
            {
                var client = new RestClient(string.Format("http://{0}{1}", ip, path));
                var request = new RestRequest(Method.POST);
                request.AddParameter("pass", pass);
                // Walks name/value pairs; an odd trailing name has no value and is dropped, e.g.
                // three fields send only the first pair.
                for (int i = 0; i + 1 < fields.Length; i += 2)
                {
                    request.AddParameter(fields[i], fields[i + 1]);
                }
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/x-www-form-urlencoded");
                IRestResponse response = client.Execute(request);
                msg.ResponseData = response.Content;
                // A missing "code" makes the cast null and so false. Empty or non-JSON content
                // throws into the catch, which also gives false while ResponseData keeps the raw
                // reply.
                msg.IsSuccess = (string)JObject.Parse(response.Content)["code"] == "0";
            }
            catch (Exception)
            {
                msg.IsSuccess = false;
            }
            return msg;
        }
    }
}
