/*
 * Talks over HTTP to a face-recognition terminal reached by IP address: a ping reachability check,
 * deleting, listing and adding users, reading paged sign-in records, syncing its clock and posting
 * face-detection settings. Every method builds its own RestClient and request, so calls share no
 * state and can be made in any order. Most requests carry the same fixed timestamp and sign query
 * values; syncTime alone sends the current time. The paged reads, GetUser and GetLog, read
 * totalPage from the page-1 reply, then fetch pages 2 to totalPage one by one and merge them.
 * Failures come back as return values: an exception message for string methods, an empty table for
 * GetUser and AddUser, null for GetLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using TorveLix.Properties;
using System.Drawing.Imaging;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Net.NetworkInformation;
using System.Diagnostics;
using Newtonsoft.Json.Linq;

namespace TorveLix
{
    class CIF712
    {
        private Util ut;

        /// <summary>
        /// Parses a "dd/MM/yyyy HH:mm:ss" string with the invariant culture and returns whole
        /// seconds since 1970-01-01 00:00:00 UTC. The parsed DateTime has Kind Unspecified, so
        /// ToUniversalTime treats it as local time and the result depends on the machine's time
        /// zone. For example, "01/01/1970 00:00:10" gives 10 on a UTC machine. Any other format
        /// throws FormatException.
        /// </summary>
        public int GetTimestamp(string date)
        {
            int timestamp = Convert.ToInt32((DateTime.ParseExact(date, "dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture).Ticks - 621355968000000000) / 10000000);
            // 获取时间戳

            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // Subtracting the epoch gives a TimeSpan, and Math.Floor drops any fraction of a
            // second before the int cast.
            timestamp = (int)Math.Floor((DateTime.ParseExact(date, "dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture).ToUniversalTime() - startTime).TotalSeconds); // 相差秒数
            return timestamp;
        }

        /// <summary>
        /// Sends one ICMP echo with a 100 ms timeout. Only the TimedOut and
        /// DestinationHostUnreachable statuses count as failure; any other status gives true. An
        /// exception from Ping, such as an unresolvable host name, leaves result false.
        /// </summary>
        public bool ConnectFace(string IP)
        {
            bool result = false;
            try
            {
                Ping p = new Ping();

                PingReply pr = p.Send(IP, 100); // Windows takes a reply later than a 1 ms timeout, Mono does not

                String err = pr.Status.ToString();

                // The IPStatus value is compared by its enum name as text.
                if (err!="TimedOut" && err!= "DestinationHostUnreachable")
                {
                    result = true;
                }
            }
            catch (Exception e)
            {

                
            }

            return result;
        }

        /// <summary>
        /// Sends a GET to the user delete endpoint with the id in the path and the fixed timestamp
        /// and sign in the query. It returns "OK" if the body contains that text anywhere,
        /// otherwise the raw body. An exception inside the try returns its message, so callers can
        /// only test for equality with "OK".
        /// </summary>
        public string Delete(string ip,string userid)
        {
            DataTable tasks = new DataTable();
            var client = new RestClient(string.Format("http://{0}/api/user/delete/{1}?timestamp=1589797901000&sign=YOUR_DEVICE_SIGN", ip, userid));
            var request = new RestRequest(Method.GET);
            try
            {
                request.AddHeader("cache-control", "no-cache");
                IRestResponse response = client.Execute(request);
                string Result = response.Content;
                Debug.Write(Result);

                if (Result.Contains("OK"))
                {
                    return "OK";
                }
                else
                {
                    return Result;
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            
        }

        /// <summary>
        /// Reads the user list for one user type in pages of 10 by slicing the raw reply text
        /// instead of parsing it as JSON. For each page, it keeps the text between the first '['
        /// and the next ']', joins the page fragments with commas, wraps them in brackets and turns
        /// the result into a DataTable. This slicing assumes user objects contain no ']' character.
        /// If the body does not contain "OK", the empty table is returned; any exception also
        /// returns the table built so far.
        /// </summary>
        public DataTable GetUser(string ip , int type=0)
        {
            DataTable tasks = new DataTable();
            var client = new RestClient(string.Format("http://{0}/api/user/list", ip));
            var request = new RestRequest(Method.GET);
            try
            {
                request.AddParameter("type", type);
                request.AddParameter("page",1);
                request.AddParameter("size", 10);
                request.AddParameter("timestamp", 1589797901000);
                request.AddParameter("sign", "YOUR_DEVICE_SIGN");

                request.AddHeader("cache-control", "no-cache");
                IRestResponse response = client.Execute(request);
                string Result = "";
                
                if (response.Content.Contains("OK"))
                {
                    // Takes the seventh comma-separated field of the body and uses the value after
                    // its colon as the page count. This relies on the reply keeping its keys in a
                    // fixed order. A non-numeric value throws, and the catch returns the empty
                    // table.
                    int totalPage = Convert.ToInt32(response.Content.Split(',')[6].Split(':')[1].Trim());
                    int strIndex = response.Content.IndexOf("[");
                    // For example, if the body after the first '[' is {"a":1},{"a":2}]}} then rows
                    // becomes that text, and cutting at the first ']' leaves {"a":1},{"a":2}.
                    // Removing later '[' characters keeps the first ']' as the end of the list.
                    string rows = response.Content.Substring(strIndex + 1).Replace("[","");

                    // Page 1 reuses the reply already fetched above; only pages 2 and up send new
                    // requests.
                    for (int i = 1; i <= totalPage; i++)
                    {
                        if (i == 1)
                        {
                            int endIndex = rows.IndexOf("]");
                            if (endIndex >= 0)
                            {
                                Result = rows.Remove(endIndex);
                            }
                        }
                        else
                        {
                            var client1 = new RestClient(string.Format("http://{0}/api/user/list", ip));
                            var request1 = new RestRequest(Method.GET);
                    
                            request1.AddParameter("type", type);
                            request1.AddParameter("page", i);
                            request1.AddParameter("size", 10);
                            request1.AddParameter("timestamp", 1589797901000);
                            request1.AddParameter("sign", "YOUR_DEVICE_SIGN");

                            request1.AddHeader("cache-control", "no-cache");
                            IRestResponse response1 = client1.Execute(request1);

                            strIndex = response1.Content.IndexOf("[");
                            rows = response1.Content.Substring(strIndex + 1).Replace("[", "");

                            int endIndex = rows.IndexOf("]");
                            if (endIndex >= 0)
                            {
                                // A later page whose text has no ']' adds nothing to Result.
                                Result = Result + "," + rows.Remove(endIndex);
                            }

                            

                        }
                    }

                    Result = "[" + Result + " ]";

                    Debug.Write(Result);
                    // Json.NET builds the DataTable columns from the properties of the first
                    // object in the array.
                    tasks = (DataTable)JsonConvert.DeserializeObject(Result, typeof(DataTable));
                    

                }

                return tasks;
            }
            catch (Exception ex)
            {
                return tasks;
            }
        }

        /// <summary>
        /// Posts one user as a JSON object of the 23 fields below, sent with the fixed timestamp
        /// and sign in the query. It then returns the reply's first nested object as a one-row
        /// DataTable. If that part lacks "OK", or anything throws, an empty table is returned.
        /// </summary>
        public DataTable AddUser(string ip
            , string userId
            , int userType
            , string photo
            , string icNumber = ""
            , string jobNumber = ""
            , string mobile = ""
            , string name = ""
            , string remark = ""
            , string department = ""
            , int birthday = 0
            , int entryTime = 0
            , string mail = ""
            , string title = ""
            , string position = ""
            , string idNumber = ""
            , int gender = 0
            , string prompt = ""
            , int startTime = 0
            , int endTime = 0
            , string purpose = ""
            , string interviewee = ""
            , string comeFrom = ""
            , string description = ""
            )
        {
            DataTable tasks = new DataTable();
            var client = new RestClient(string.Format("http://{0}/api/user?timestamp=1589797901000&sign=YOUR_DEVICE_SIGN", ip));
            var request = new RestRequest(Method.POST);

            try
            {
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "text/plain");

                var dic = new Dictionary<string, object>()
                {
                    { "userId",userId},
                    { "userType",userType},
                    { "photo",photo},
                    { "icNumber",icNumber},
                    { "jobNumber",jobNumber},
                    { "mobile",mobile},
                    { "name",userId},
                    { "remark",remark},
                    { "department",department},
                    { "birthday",birthday},
                    { "entryTime",entryTime},
                    { "mail",mail},
                    { "title",title},
                    { "position",position},
                    { "idNumber",idNumber},
                    { "gender",gender},
                    { "prompt",prompt},
                    { "startTime",startTime},
                    { "endTime",endTime},
                    { "purpose",purpose},
                    { "interviewee",interviewee},
                    { "comeFrom",comeFrom},
                    { "description",description}
                };

                // Json.NET writes the dictionary as a flat object: int arguments become JSON
                // numbers and strings become JSON strings.
                string json = JsonConvert.SerializeObject(dic);

                request.AddJsonBody(json);

                IRestResponse response = client.Execute(request);
                // Splitting on '{' puts the text after the second brace at index 2. For
                // {"a":1,"data":{"x":"OK"}}, index 2 is "x":"OK"}}. A body with fewer than two '{'
                // throws IndexOutOfRangeException, and the catch returns the empty table.
                string Result = response.Content.Split('{')[2];

                if (!Result.Contains("OK"))
                {
                    return tasks;
                }

                if (string.IsNullOrEmpty(Result))
                {
                    return tasks;
                }

                int endIndex = response.Content.Split('{')[2].IndexOf("}");
                if (endIndex >=0)
                {
                    // Continuing the example, cutting at the first '}' gives "x":"OK", which is
                    // wrapped as [{"x":"OK" }] so it can be read as a one-row table.
                    Result = "["+ "{" +  response.Content.Split('{')[2].Remove(endIndex) + " }]";
                }


                Debug.Write(Result);
                tasks = (DataTable)JsonConvert.DeserializeObject(Result, typeof(DataTable));

                return tasks;
            }
            catch (Exception ex)
            {
                return tasks;
            }

        }

        /// <summary>
        /// Fetches sign-in records of type 0 between two "dd/MM/yyyy HH:mm:ss" times, converted
        /// through GetTimestamp, in pages of 10. Each record is copied into eleven string columns,
        /// and the rows are returned sorted by signTime. The first reply is read twice: once as
        /// data712head to check message, then as Event712head for the paging data and rows. If
        /// message is not "OK", no columns are added.
        /// </summary>
        public DataTable GetLog(string ip, string startTime, string endTime)
        {
            DataTable tasks = new DataTable();
            var client = new RestClient(string.Format("http://{0}/api/record", ip));
            var request = new RestRequest(Method.GET);
            int intPage = 0;
            try
            {
                request.AddParameter("timestamp", 1589797901000);
                request.AddParameter("sign", "YOUR_DEVICE_SIGN");
                request.AddParameter("type", 0);
                request.AddParameter("startTime", GetTimestamp(startTime));
                request.AddParameter("endTime", GetTimestamp(endTime));
                request.AddParameter("page", 1);
                request.AddParameter("size", 10);
                request.AddHeader("cache-control", "no-cache");
                IRestResponse response = client.Execute(request);
                string Result = response.Content;

                data712head allPage = JsonConvert.DeserializeObject<data712head>(Result);

                string newresult = "";

                if (allPage.message == "OK")
                {
                    Event712head rFace = JsonConvert.DeserializeObject<Event712head>(Result);

                    // Json.NET reads totalPage as text. Convert.ToInt32 turns a missing (null)
                    // value into 0, so the loop below never runs and a table with columns but no
                    // rows is returned.
                    int totalPage = Convert.ToInt32(rFace.data.totalPage);

                    tasks.Columns.Add("userId");
                    tasks.Columns.Add("name");
                    tasks.Columns.Add("signAvatar");
                    tasks.Columns.Add("photo");
                    tasks.Columns.Add("signTime");
                    tasks.Columns.Add("type");
                    tasks.Columns.Add("inputType");
                    tasks.Columns.Add("similarity");

                    tasks.Columns.Add("temperature");
                    tasks.Columns.Add("Temperatureunit");
                    tasks.Columns.Add("wearMask");

                    // Each page after the first re-sends the same filter with a new page number.
                    // Every page's records are added in fetch order before the single sort at the
                    // end.
                    for (int i = 1; i <= totalPage; i++)
                    {
                        intPage = i;
                        if (i == 1)
                        {
                            // If the reply has no data list, the foreach throws
                            // NullReferenceException and the catch returns null.
                            foreach (list712data temp in rFace.data.data)
                            {
                                DataRow newrow = tasks.NewRow();

                                newrow["userId"] = temp.userId;
                                newrow["name"] = temp.name;
                                newrow["signAvatar"] = temp.signAvatar;
                                newrow["photo"] = temp.photo;
                                newrow["signTime"] = temp.signTime;
                                newrow["type"] = temp.type;
                                newrow["inputType"] = temp.inputType;
                                newrow["similarity"] = temp.similarity;

                                newrow["temperature"] = temp.temperature;
                                
                                newrow["Temperatureunit"] = temp.Temperatureunit;
                                newrow["wearMask"] = temp.wearMask;


                                tasks.Rows.Add(newrow);
                            }
                        }
                        else
                        {
                            var client1 = new RestClient(string.Format("http://{0}/api/record", ip));
                            var request1 = new RestRequest(Method.GET);

                            request1.AddParameter("timestamp", 1589797901000);
                            request1.AddParameter("sign", "YOUR_DEVICE_SIGN"); 
                            request1.AddParameter("type", 0);
                            // The time bounds are converted again for every page; the same input
                            // strings give the same seconds each time.
                            request1.AddParameter("startTime", GetTimestamp(startTime));
                            request1.AddParameter("endTime", GetTimestamp(endTime));
                            request1.AddParameter("page", i);
                            request1.AddParameter("size", 10);
                            request1.AddHeader("cache-control", "no-cache");
                            IRestResponse response1 = client1.Execute(request1);
                            string Result1 = response1.Content;

                            Event712head rFace1 = JsonConvert.DeserializeObject<Event712head>(Result1);

                            foreach (list712data temp in rFace1.data.data)
                            {
                                DataRow newrow = tasks.NewRow();

                                newrow["userId"] = temp.userId;
                                newrow["name"] = temp.name;
                                newrow["signAvatar"] = temp.signAvatar;
                                newrow["photo"] = temp.photo;
                                newrow["signTime"] = temp.signTime;
                                newrow["type"] = temp.type;
                                newrow["inputType"] = temp.inputType;
                                newrow["similarity"] = temp.similarity;
                                newrow["temperature"] = temp.temperature;
                                newrow["Temperatureunit"] = temp.Temperatureunit;
                                newrow["wearMask"] = temp.wearMask;

                                tasks.Rows.Add(newrow);
                            }
                        }
                    }
                }

                // Columns added by name only are string-typed, so this sort compares text. Values
                // of equal length sort as numbers would, but "999" sorts after "1000".
                tasks.DefaultView.Sort = "signTime asc";
                // ToTable copies the rows in view order into a new table, which then replaces the
                // unsorted one.
                tasks = tasks.DefaultView.ToTable();

                return tasks;
            }
            catch (Exception ex)
            {
                return null; // a page that failed leaves the log incomplete: the callers take nothing and ask again on their next poll
            }
        }

        /// <summary>
        /// Unlike the other calls, this puts the current UTC time in Unix milliseconds into the
        /// query and sends a POST with no body. It returns "OK", the raw body or an exception
        /// message, the same way Delete does.
        /// </summary>
        public string syncTime(string ip)
        {
            DataTable tasks = new DataTable();
            
            long timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

            // The timestamp is joined into the format string before formatting, leaving {0} as the
            // only placeholder, which takes the IP.
            var client = new RestClient(string.Format("http://{0}/api/device/syncTime?timestamp="+ timestamp +"&sign=YOUR_DEVICE_SIGN", ip));
            var request = new RestRequest(Method.POST);
            try
            { 
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/form-data");

                IRestResponse response = client.Execute(request);
                string Result = response.Content;

                Debug.Write(Result);

                if (Result.Contains("OK"))
                {
                    return "OK";
                }
                else
                {
                    return Result;
                }

                
                
            }

            catch (Exception ex)
            {
                return ex.Message;
            }
        
        }


        /// <summary>
        /// Posts the face-detection settings as one JSON object. All twelve keys are sent on every
        /// call, so any argument left out sends its default value shown here, for example a warning
        /// threshold of 37.5 or a face size range of 220 to 420. It returns "OK", the raw body or
        /// an exception message, the same way Delete does.
        /// </summary>
        public string Config(string ip
            ,int faceEnable
            ,int faceCmpEnable
            ,int faceThre =60
            ,int faceMinsize =220
            ,int faceMaxsize = 420
            ,int faceInterval = 6
            ,int imgType = 0
            ,int maskDetecEnable = 1
            ,int tempDetecEnable = 1
            ,double tempWarnThre = 37.5
            ,int ftpPutImgEnable = 1
            ,int faceFrame = 1
            )
        {
            var client = new RestClient(string.Format("http://{0}/api/device/smartfacecfg?timestamp=1589797901000&sign=YOUR_DEVICE_SIGN", ip));
            var request = new RestRequest(Method.POST);
            try
            {
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "text/plain");

                var dic = new Dictionary<string, object>()
                {
                    { "faceEnable",faceEnable},
                    { "faceCmpEnable",faceCmpEnable},
                    { "faceThre",faceThre},
                    { "faceMinsize",faceMinsize},
                    { "faceMaxsize",faceMaxsize},
                    { "faceInterval",faceInterval},
                    { "imgType",imgType},
                    { "maskDetecEnable",maskDetecEnable},
                    { "tempDetecEnable",tempDetecEnable},
                    { "tempWarnThre",tempWarnThre},
                    { "ftpPutImgEnable",ftpPutImgEnable},
                    { "faceFrame",faceFrame}
                };

                // tempWarnThre is a double, so it is written as a JSON number with a fraction,
                // such as 37.5; the other settings are written as integers.
                string json = JsonConvert.SerializeObject(dic);

                request.AddJsonBody(json);

                IRestResponse response = client.Execute(request);
                string Result = response.Content;

                Debug.Write(Result);

                if (Result.Contains("OK"))
                {
                    return "OK";
                }
                else
                {
                    return Result;
                }



            }

            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Turns the first JSON array found anywhere in an object into a DataTable, keeping only
        /// the scalar properties of each element. For {"data":{"list":[{"id":1,"tags":[2]}]}}, the
        /// array found is list, because Descendants walks in document order and reaches it before
        /// tags. The result is one row with an id column; tags is dropped because its value is not
        /// a JValue. Input with no array makes First throw InvalidOperationException, and elements
        /// that are not objects are skipped.
        /// </summary>
        public DataTable jsonToDataTable(string txt)
        {
            var jobject = JObject.Parse(txt);

            var jarr = jobject
             .Descendants()
             .Where(x => x is JArray).First();

            var jsonArr = new JArray();
            foreach (JObject root in jarr.Children<JObject>())
            {
                var tempJsonO = new JObject();
                foreach (JProperty pp in root.Properties())
                {
                    if (pp.Value is JValue)
                    {
                        tempJsonO.Add(pp.Name, pp.Value);
                    }
                }
                jsonArr.Add(tempJsonO);
            }

            DataTable dt = JsonConvert.DeserializeObject<DataTable>(jsonArr.ToString());

            return dt;
        }

        /// <summary>
        /// A DataTable converter for input shaped as an object whose records array holds a record
        /// object in each item. It collects every record into one array and reads the table from
        /// that. For {"records":[{"record":{"a":1}},{"record":{"a":2}}]}, the result has two rows
        /// in one column a. A null token gives null, and any other token is passed to the base
        /// converter unchanged.
        /// </summary>
        public class RecordDataTableConverter : DataTableConverter
        {
            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null) return null;
                if (reader.TokenType == JsonToken.StartObject)
                {
                    //Load object
                    JToken t = JToken.Load(reader);
                    //Check what token contains array
                    t = new JArray(t.SelectTokens("records[*].record"));
                    //Create new reader because the original JsonReader was consumed
                    using (var jsonReader = t.CreateReader())
                    {
                        //Move the reader onto its first token
                        while (jsonReader.TokenType == JsonToken.None) jsonReader.Read();
                        //Execute the original function
                        return base.ReadJson(jsonReader, objectType, existingValue, serializer);
                    }

                }
                else
                {
                    return base.ReadJson(reader, objectType, existingValue, serializer);
                }
            }
        }

        /// <summary>
        /// Lightweight shape used by GetLog to read only the message field before the full record
        /// reply is parsed.
        /// </summary>
        public class data712head
        {
            [JsonProperty(PropertyName = "message")]
            public string message { get; set; }
        }

        /// <summary>
        /// Full shape of a record-list reply; data holds the paging counts and the page's records.
        /// </summary>
        public class Event712head
        {
            [JsonProperty(PropertyName = "message")]
            public string message { get; set; }

            public data712 data { get; set; }
        }

        /// <summary>
        /// Paging values are held as strings, so JSON numbers arrive as their text; GetLog converts
        /// totalPage with Convert.ToInt32.
        /// </summary>
        public class data712
        {
            [JsonProperty(PropertyName = "total")]
            public string total { get; set; }

            [JsonProperty(PropertyName = "pageNum")]
            public string pageNum { get; set; }

            [JsonProperty(PropertyName = "size")]
            public string size { get; set; }

            [JsonProperty(PropertyName = "pageSize")]
            public string pageSize { get; set; }

            [JsonProperty(PropertyName = "totalPage")]
            public string totalPage { get; set; }

            public List<list712data> data { get; set; }
        }

        /// <summary>
        /// One sign-in record. Every field is a string, so numeric or boolean JSON values land as
        /// their text and are copied as-is into GetLog's columns of the same names.
        /// </summary>
        public class list712data
        {
            [JsonProperty(PropertyName = "userId")]
            public string userId { get; set; }

            [JsonProperty(PropertyName = "name")]
            public string name { get; set; }

            [JsonProperty(PropertyName = "signAvatar")]
            public string signAvatar { get; set; }

            [JsonProperty(PropertyName = "photo")]
            public string photo { get; set; }

            [JsonProperty(PropertyName = "signTime")]
            public string signTime { get; set; }

            [JsonProperty(PropertyName = "type")]
            public string type { get; set; }

            [JsonProperty(PropertyName = "inputType")]
            public string inputType { get; set; }

            [JsonProperty(PropertyName = "similarity")]
            public string similarity { get; set; }

            [JsonProperty(PropertyName = "temperature")]
            public string temperature { get; set; }

            [JsonProperty(PropertyName = "Temperatureunit")]
            public string Temperatureunit { get; set; }

            [JsonProperty(PropertyName = "wearMask")]
            public string wearMask { get; set; }
        }
    }
}
