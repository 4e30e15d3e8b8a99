/*
 * Talks to a face-recognition terminal over its HTTP API with RestSharp, and prepares face images
 * for it with Emgu CV. Device calls are POSTs to paths on a given address. Several use the shared
 * IP field, while others take the address as an argument. Replies are read either as JSON through
 * the nested reply classes or by splitting the raw text. getuser needs getcountuser to set
 * countUser before it pages through persons, and adduser uploads a cut.jpg kept in a bkImage
 * subfolder, the same file name that cutimage writes into Gtxtfolder. Results come back partly
 * through return values and partly through public fields such as getuserall, GtermsList, Gfaceid
 * and dtDateTim.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing.Imaging;
using System.Drawing;
using System.Diagnostics;
using RestSharp;
using System.Drawing.Drawing2D;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace TorveLix
{
    class FaceReg
    {
        public Util ut = new Util();
        /// <summary>
        /// Filled by getuser with the inner text of each person object taken from the paged
        /// replies.
        /// </summary>
        public string[] getuserall;
        public int cameraC = 0;
        /// <summary>
        /// Device address used by getuser, getcountuser, adduser, Deletedall and DeleteUser; the
        /// other device methods take their own address argument, and settime, Restore and Restart
        /// shadow this field with a parameter of the same name.
        /// </summary>
        public string IP = "";
        /// <summary>
        /// Passed by getuser to getcountuser.
        /// </summary>
        public string model = "";

        /// <summary>
        /// One raw JSON reply per page fetched by getuser; it is cleared at the start of each
        /// getuser call.
        /// </summary>
        public List<string> GtermsList = new List<string>();
        /// <summary>
        /// Set by getLogScan from the first record of its reply.
        /// </summary>
        public string Gfaceid = "";
        public string GfaceDate = "";
        /// <summary>
        /// Outcome of the last adduser or upload call; both methods write it and return it.
        /// </summary>
        bool ckeadduser = false;
        /// <summary>
        /// Person total set by getcountuser; getuser divides it by the page size of 50.
        /// </summary>
        double countUser = 0;
        /// <summary>
        /// Folder where cutimage writes test.jpg and cut.jpg.
        /// </summary>
        public string Gtxtfolder = "";
        /// <summary>
        /// Chooses cutimage's fallback: false launches the external crop program, true copies the
        /// source image as cut.jpg.
        /// </summary>
        public bool Gchkupload = false;
        /// <summary>
        /// Last raw page reply seen by getuser.
        /// </summary>
        public string Gstrjson = "";
        /// <summary>
        /// Device time, converted to local time by gettime.
        /// </summary>
        DateTime dtDateTim;
        /// <summary>
        /// Pieces of the last time reply; as a field it can still hold an earlier call's pieces
        /// when a later request fails before splitting.
        /// </summary>
        string[] timeResponseParts;
        Capture cap;
        HaarCascade haar;
        /// <summary>
        /// Crop rectangle shared by cutimage and cutimage_bK; each sets it before cloning.
        /// </summary>
        Rectangle crop;

        /// <summary>
        /// One entry of a record-query reply as read by getLogScan; every property is a string, so
        /// numeric values are held as text.
        /// </summary>
        public class data
        {
            [JsonProperty("id")]
            public string id { get; set; }

            [JsonProperty("faceId")]
            public string faceId { get; set; }
            [JsonProperty("datetime")]
            public string datetime { get; set; }
            [JsonProperty("valid_time_type")]
            public string valid_time_type { get; set; }
            [JsonProperty("valid_start")]
            public string valid_start { get; set; }
            [JsonProperty("valid_end")]
            public string valid_end { get; set; }

            [JsonProperty("username")]
            public string username { get; set; }
            [JsonProperty("idcard")]
            public string idcard { get; set; }
            [JsonProperty("sex")]
            public string sex { get; set; }
            [JsonProperty("nation")]
            public string nation { get; set; }
            [JsonProperty("state")]
            public string state { get; set; }
            [JsonProperty("wgId")]
            public string wgId { get; set; }
            [JsonProperty("age")]
            public string age { get; set; }
            [JsonProperty("upload")]
            public string upload { get; set; }
            [JsonProperty("birthday")]
            public string birthday { get; set; }
            [JsonProperty("id_address")]
            public string id_address { get; set; }
            [JsonProperty("id_authority")]
            public string id_authority { get; set; }
            [JsonProperty("id_valid_time")]
            public string id_valid_time { get; set; }
            [JsonProperty("recg_type")]
            public string recg_type { get; set; }
        }
        /// <summary>
        /// Top-level record-query reply: the entry list, plus result and success as text.
        /// </summary>
        public class EventResponse
        {
            public List<data> data { get; set; }
            [JsonProperty("result")]
            public string result { get; set; }
            [JsonProperty("success")]
            public string success { get; set; }
        }
        //----------------set data get 101----------------
        public class data101
        {
            [JsonProperty("faceId")]
            public string faceId { get; set; }
            [JsonProperty("valid_time_type")]
            public string valid_time_type { get; set; }
            [JsonProperty("valid_start")]
            public string valid_start { get; set; }
            [JsonProperty("valid_end")]
            public string valid_end { get; set; }
            [JsonProperty("username")]
            public string username { get; set; }
            [JsonProperty("idcard")]
            public string idcard { get; set; }
            [JsonProperty("sex")]
            public string sex { get; set; }
            [JsonProperty("nation")]
            public string nation { get; set; }
            [JsonProperty("state")]
            public string state { get; set; }
            [JsonProperty("wgId")]
            public string wgId { get; set; }
            [JsonProperty("age")]
            public string age { get; set; }
            [JsonProperty("recg_type")]
            public string recg_type { get; set; }

        }
        /// <summary>
        /// Person-page reply shape deserialized by getuser, which takes its ids from a text split
        /// rather than from this list.
        /// </summary>
        public class EventResponse101
        {
            public List<data101> data { get; set; }
        }

        /// <summary>
        /// Reply of the person total request; getcountuser deserializes straight into this class
        /// and reads data as a number in text form.
        /// </summary>
        public class datacount
        {
            [JsonProperty("data")]
            public string data { get; set; }

        }
        public class EventCountlog
        {
            public List<datacount> datacount { get; set; }
        }
        /// <summary>
        /// Reply of the person add request; adduser checks its success text.
        /// </summary>
        public class adduserdata
        {

            [JsonProperty("result")]
            public string result { get; set; }
            [JsonProperty("success")]
            public string success { get; set; }
            [JsonProperty("msg")]
            public string msg { get; set; }
        }
        public static bool ckepass = false;

        /// <summary>
        /// Asks for one record at position result and packs it as faceId*datetime*result, e.g.
        /// faceId A17 gives "A17*&lt;datetime&gt;*&lt;result&gt;". A faceId of 20 or more
        /// characters yields "NoID*&lt;result&gt;", and an empty list yields an empty string. Any
        /// exception, including a reply without a data list, also returns an empty string.
        /// </summary>
        public string getLogScan(string ip, int result)
        {
            string strr = "";
            try
            {
                var client = new RestClient(string.Format("http://{0}/person/record/query/part", ip));
                var request = new RestRequest(Method.POST);
                request.AddParameter("index", result);
                request.AddParameter("count", "1");
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/x-www-form-urlencoded");
                IRestResponse response = client.Execute(request);
                Console.WriteLine(response);
                string content = response.Content;
                var root = Newtonsoft.Json.JsonConvert.DeserializeObject<EventResponse>(content);
                // Cleared only after the reply is parsed, so a failed request or parse leaves the
                // previous call's values in place.
                Gfaceid = "";
                GfaceDate = "";


                if (root.data.Count > 0)
                {
                    string chkumselect = root.data[0].faceId;


                    Gfaceid = root.data[0].faceId;
                    GfaceDate = root.data[0].datetime;


                    if (chkumselect.Length < 20)
                    {
                        strr = root.data[0].faceId + "*" + root.data[0].datetime + "*" + root.result;
                    }
                    else
                    {
                        strr = "NoID*" + root.result;
                    }
                }
                else
                {
                    strr = "";
                }
            }
            catch (Exception ex)
            {

            }
            return strr;

        }
        /// <summary>
        /// Checks reachability by opening a TCP connection and closing it at once; a Port of 0 or
        /// below means port 8899. Any failure to connect, socket or otherwise, returns false.
        /// </summary>
        public bool ConnectFace712(string IP, int Port = 0)
        {
            bool Isconnect = false;
            try
            {
                try
                {
                    using (var client = new TcpClient(IP, Port > 0 ? Port : 8899))
                    {
                        Isconnect = true;
                    }

                }
                catch (SocketException ex)
                {
                    Isconnect = false;
                }
            }
            catch (Exception ex)
            {

            }

            return Isconnect;
        }
        /// <summary>
        /// Checks reachability by ICMP ping with a 100 ms timeout to the part of IP before any
        /// colon, so "host:8080" pings host. Statuses other than TimedOut and
        /// DestinationHostUnreachable, including Success, return true; an exception from Send
        /// returns false.
        /// </summary>
        public bool ConnectFace(string IP, int Port = 0)
        {
            bool Isconnect = false;
            try
            {

                Ping ping1;
                ping1 = new Ping();
                PingReply pr1 = ping1.Send(IP.Split(':')[0], 100); // Windows takes a reply later than a 1 ms timeout, Mono does not
                string a = pr1.Status.ToString();
                if (a != "TimedOut" && a != "DestinationHostUnreachable")
                {
                    Isconnect = true;

                }

            }
            catch (Exception ex)
            {

            }

            return Isconnect;
        }
        /// <summary>
        /// Pages through all persons 50 at a time. getcountuser sets countUser first, and the page
        /// count is that value divided by 50 and rounded up, so 120 persons give 2.4, which becomes
        /// 3 requests with index 0, 1 and 2. Exceptions from either request reach the caller.
        /// </summary>
        public void getuser()
        {

            GtermsList.Clear();
            getcountuser(model);


            var client = new RestClient(string.Format("http://{0}/person/query/part", IP));
            var request = new RestRequest(Method.POST);
            List<string> usId = new List<string>();

            double tt = countUser / 50;
            tt = Math.Ceiling(tt);
            for (int cep = 0; cep < tt; cep++)
            {
                // A fresh client and request per page, so parameters added for the previous page
                // are not carried into this one.
                client = new RestClient(string.Format("http://{0}/person/query/part", IP));
                request = new RestRequest(Method.POST);

                request.AddParameter("index", cep);
                request.AddParameter("count", 50);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/x-www-form-urlencoded");
                IRestResponse response = client.Execute(request);
                // Splitting on braces puts the inner text of flat objects at even indexes:
                // {"data":[{A},{B}]} splits into an empty piece, the "data":[ prefix, A, a comma,
                // B and so on, so the loop from index 2 picks A and B.
                string[] personQueryParts = response.Content.Split('{', '}');
                string content = response.Content;
                Gstrjson = response.Content;
                var root = Newtonsoft.Json.JsonConvert.DeserializeObject<EventResponse101>(content);
                for (int i = 2; i < personQueryParts.Length; i++)
                {
                    if (i % 2 == 0)
                    {

                        usId.Add(personQueryParts[i]);

                    }
                }

               GtermsList.Add(Gstrjson);

            }
            // Ids accumulate across all pages before they are published here.
            getuserall = usId.ToArray();


        }
        /// <summary>
        /// A null data value converts to 0, and a non-numeric one throws FormatException to the
        /// caller; zero or negative counts are stored as 0.
        /// </summary>
        public double getcountuser(string model = "")
        {
            int countuser = 0;
            var client = new RestClient(string.Format("http://{0}/person/totalCount", IP));
            var request = new RestRequest(Method.POST);
            IRestResponse response = client.Execute(request);
            Console.WriteLine(response);
            string content = response.Content;
            var root = Newtonsoft.Json.JsonConvert.DeserializeObject<datacount>(content);

            if (Convert.ToInt32(root.data) > 0)
            {

                countUser = Convert.ToInt32(root.data);
            }
            else
            {
                countUser = 0;
            }

            return countUser;
        }
        /// <summary>
        /// Adds a person with id as both faceId and idcard, and with fixed sex, nation, state and
        /// wgId values. The image sent is always pathcopy\id.jpg: when path names a different file,
        /// that target is rebuilt from pathcopy\bkImage\cut.jpg, so path is only compared and never
        /// read. Returns true only when the reply's success field reads "true"; any exception,
        /// including a missing cut.jpg or a missing success field, returns false.
        /// </summary>
        public bool adduser(string id, string name, string path, string pathcopy)
        {
            try
            {
                ckeadduser = false;
                var client = new RestClient(string.Format("http://{0}/person/add", IP));
                var request = new RestRequest(Method.POST);

                String personString = "{\"faceId\":\"" + id + "\",";
                personString = personString + "\"username\":\"" + name + "\",";
                personString = personString + "\"idcard\":\"" + id + "\",";
                personString += "\"sex\":50,";
                personString += "\"nation\":\"thai\",";
                personString += "\"state\":1,";
                personString += "\"wgId\":0}";

                if (path != pathcopy + "\\" + id + ".jpg")
                {
                    if (System.IO.File.Exists(pathcopy + "\\" + id + ".jpg") == true)
                    {
                        System.IO.File.Delete(pathcopy + "\\" + id + ".jpg");
                    }


                    // resize stretches to exactly this size without keeping the aspect ratio.
                    Size newSize = new Size(1110, 1476);
                    if (!Directory.Exists(pathcopy + "\\bkImage"))
                    {
                        Directory.CreateDirectory(pathcopy + "\\bkImage");
                    }

                    // Reading the whole file into memory first binds the image to an in-memory
                    // stream instead of cut.jpg, so the file stays free to be rewritten.
                    System.Drawing.Image imgg1 = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(pathcopy + "\\bkImage\\cut.jpg")));
                    imgg1 = resize(imgg1, newSize);
                    using (FileStream s = File.Create(pathcopy + "\\" + id + ".jpg")) imgg1.Save(s, ImageFormat.Jpeg);

                }
                // Fixed face box sent with every image; it is not derived from the picture.
                string facePosString = "{\"x\":\"74\",";
                facePosString += "\"y\":\"99\",";
                facePosString += "\"w\":\"372\",";
                facePosString += "\"h\":\"498\"}";

                request.AddParameter("person", personString);
                request.AddFile("image", pathcopy + "\\" + id + ".jpg");
                request.AddParameter("facepos", facePosString);

                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "multipart/form-data");


                IRestResponse response = client.Execute(request);
                string addUserResponse = response.Content;
                var root = Newtonsoft.Json.JsonConvert.DeserializeObject<adduserdata>(addUserResponse);
                if (root.success.ToString() == "true")
                {
                    ckeadduser = true;

                }
                else
                {
                    ckeadduser = false;
                }
            }
            catch (Exception ex)
            {

                ckeadduser = false;
            }
            return ckeadduser;
        }
        /// <summary>
        /// Same person add as adduser, but sent to ipcamera, with a separate idcard, and with
        /// pathim uploaded as is. Success is judged from the raw text: it is split on tabs,
        /// newlines and quotes, and the first piece containing true is looked for, e.g.
        /// {"success":true} gives the piece :true}. With no such piece the index is -1, the lookup
        /// throws and the method returns false; a piece from any field counts.
        /// </summary>
        public bool upload(string id, string name, string ipcamera, string pathim, string idcard)
        {
            try
            {
                var client = new RestClient(string.Format("http://{0}/person/add", ipcamera));
                var request = new RestRequest(Method.POST);

                String personString = "{\"faceId\":\"" + id + "\",";
                personString = personString + "\"username\":\"" + name + "\",";
                personString = personString + "\"idcard\":\"" + idcard + "\",";
                personString += "\"sex\":50,";
                personString += "\"nation\":\"thai\",";
                personString += "\"state\":1,";
                personString += "\"wgId\":0}";

                string facePosString = "{\"x\":\"74\",";
                facePosString += "\"y\":\"99\",";
                facePosString += "\"w\":\"372\",";
                facePosString += "\"h\":\"498\"}";




                request.AddParameter("person", personString);
                request.AddFile("image", pathim);
                request.AddParameter("facepos", facePosString);


                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "multipart/form-data");


                IRestResponse response = client.Execute(request);
                string[] addResponseParts = response.Content.Split('\t', '\n', '"');
                int idx5 = Array.FindIndex(addResponseParts, row => row.Contains("true"));
                if (addResponseParts[idx5].Contains("true"))
                {
                    ckeadduser = true;

                }
                else
                {
                    ckeadduser = false;
                }
            }
            catch (Exception ex)
            {

                ckeadduser = false;
            }
            return ckeadduser;
        }
        /// <summary>
        /// Stretches img onto a new bitmap of exactly newsize, ignoring the aspect ratio; img stays
        /// owned by the caller.
        /// </summary>
        public Image resize(Image img, Size newsize)
        {
            Image newImg = new Bitmap(newsize.Width, newsize.Height);
            using (Graphics graphics = Graphics.FromImage(newImg))
            {
                graphics.DrawImage(img, new Rectangle(Point.Empty, newsize));
            }
            return newImg;
        }
        /// <summary>
        /// The Bitmap(Image, Size) constructor scales to size, also without keeping the aspect
        /// ratio.
        /// </summary>
        public Image resizeImage1(Image imgToResize, Size size)
        {
            return (Image)(new Bitmap(imgToResize, size));
        }
        /// <summary>
        /// Fits the image inside size, keeping its aspect ratio, by using the smaller of the two
        /// scale factors. For 2000 by 1000 into 500 by 500 the factors are 0.25 and 0.5, so 0.25 is
        /// used and the result is 500 by 250. It takes ownership of imgToResize and disposes it,
        /// drawing from a clone made before that.
        /// </summary>
        private static Image ResizeImage(Image imgToResize, Size size, string imgpath)
        {

            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            // The cast truncates, so a scaled size of 249.9 becomes 249.
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage((Image)b);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Image tempt = (Image)imgToResize.Clone();
            imgToResize.Dispose();
            g.DrawImage(tempt, 0, 0, destWidth, destHeight);
            g.Dispose();
            tempt.Dispose();

            return (Image)b;
        }
        /// <summary>
        /// Always returns false; it has the shape of the Image.GetThumbnailImageAbort callback.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// Removes all persons on the device at IP; the reply is only written to the console, and
        /// any exception is rethrown to the caller.
        /// </summary>
        public void Deletedall()
        {
            try
            {

                var client = new RestClient(string.Format("http://{0}/person/delete/all", IP));
                var request = new RestRequest(Method.POST);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/x-www-form-urlencoded");
                IRestResponse response = client.Execute(request);
                Console.WriteLine(response);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Sends a record-delete cutoff set one minute ahead of local time in yyyy-MM-dd HH:mm:ss
        /// form, so a call at 10:15:30 sends 10:16:30 as the time part. ipc picks the device, and
        /// exceptions are rethrown.
        /// </summary>
        public void cleanLog(string ipc)
        {
            try
            {
                var client = new RestClient(string.Format("http://{0}/person/record/delete", ipc));
                var request = new RestRequest(Method.POST);
                request.AddParameter("expire_time", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now.AddMinutes(1)));
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/x-www-form-urlencoded");
                IRestResponse response = client.Execute(request);
                Console.WriteLine(response);
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Deletes the person whose faceId is id on the device at the IP field; the reply is not
        /// checked.
        /// </summary>
        public void DeleteUser(string id)
        {
            try
            {
                var client = new RestClient(string.Format("http://{0}/person/delete", IP));
                var request = new RestRequest(Method.POST);
                request.AddParameter("faceId", id);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/x-www-form-urlencoded");
                IRestResponse response = client.Execute(request);
                Console.WriteLine(response);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Pushes the current UTC time to the device as whole seconds since 1970, then reads the
        /// device time back through gettime into dtDateTim. Exceptions here are not caught.
        /// </summary>
        public void settime(string IP)
        {
            // The int cast truncates fractional seconds; the subtraction ignores DateTimeKind, so
            // the 1970 base acts as UTC against UtcNow.
            int unixTimestamp = (int)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
            DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            dtDateTime = dtDateTime.AddSeconds(unixTimestamp).ToLocalTime();


            var client = new RestClient(string.Format("http://{0}/device/time/config", IP));
            var request = new RestRequest(Method.POST);
            request.AddParameter("dateTime", unixTimestamp);
            request.AddHeader("cache-control", "no-cache");
            request.AddHeader("content-type", "application/x-www-form-urlencoded");
            IRestResponse response = client.Execute(request);
            Console.WriteLine(response);

            gettime(unixTimestamp, IP);
        }




        /// <summary>
        /// Reads the device time and stores it in dtDateTim as local time. The raw reply is split
        /// on tabs, newlines and quotes, and the piece at index 6 must parse as seconds since 1970
        /// UTC.
        /// </summary>
        public void gettime(int unixTimestamp, string ip)
        {

            try
            {
                var client = new RestClient(string.Format("http://{0}/device/time/get", ip));
                var request = new RestRequest(Method.POST);


                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/x-www-form-urlencoded");
                IRestResponse response = client.Execute(request);
                timeResponseParts = response.Content.Split('\t', '\n', '"');
                dtDateTim = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
                dtDateTim = dtDateTim.AddSeconds(Convert.ToDouble(timeResponseParts[6])).ToLocalTime();
            }
            catch (Exception)
            {
                // On failure, piece 3 is tried as a count of seconds and added to whatever
                // dtDateTim holds: that is the fresh 1970 UTC base if the parse above failed, and
                // otherwise the previous value.
                if (timeResponseParts != null && timeResponseParts.Length > 3)
                {
                    double secs;
                    if (double.TryParse(timeResponseParts[3], out secs))
                    {
                        dtDateTim = dtDateTim.AddSeconds(secs).ToLocalTime();
                    }
                }
            }

        }


        /// <summary>
        /// Sends the SD format command and then reboots the same device, with no wait or check
        /// between the two.
        /// </summary>
        public void Restore(string IP)
        {
            var client = new RestClient(string.Format("http://{0}/device/sdformat", IP));
            var request = new RestRequest(Method.POST);
            request.AddHeader("cache-control", "no-cache");
            request.AddHeader("content-type", "application/x-www-form-urlencoded");
            IRestResponse response = client.Execute(request);
            Console.WriteLine(response);
            Restart(IP);
        }
        public void Restart(string IP)
        {
            // The reboot request carries the current time as whole Unix seconds, computed as in
            // settime.
            int unixTimestamp = (int)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
            var client = new RestClient(string.Format("http://{0}/device/reboot", IP));
            var request = new RestRequest(Method.POST);
            request.AddParameter("time", unixTimestamp);
            request.AddHeader("cache-control", "no-cache");
            request.AddHeader("content-type", "application/x-www-form-urlencoded");
            IRestResponse response = client.Execute(request);
            Console.WriteLine(response);

        }
        /// <summary>
        /// Finds a face in img with Haar cascades on an equalized grayscale copy, saves the full
        /// image as test.jpg and writes the crop to Gtxtfolder\cut.jpg. The cascade XML files are
        /// loaded by bare name, so they resolve against the working directory. On any exception it
        /// falls back to the external crop program or, when Gchkupload is true, copies img
        /// unchanged as cut.jpg. Process.Start does not wait, so cut.jpg may not exist yet when the
        /// method returns.
        /// </summary>
        public void cutimage(string img)
        {
            try
            {
                int xer = 0;
                int yer = 0;
                int wer = 0;
                int her = 0;
                int widthimg = 0;
                int imgHeight = 0;

                Image<Bgr, Byte> colorImage = new Image<Bgr, byte>(img);
                widthimg = colorImage.Width;
                imgHeight = colorImage.Height;

                Image<Gray, Byte> gray = colorImage.Convert<Gray, Byte>();
                Stopwatch watch = Stopwatch.StartNew();
                gray._EqualizeHist();
                HaarCascade haar = new HaarCascade("haarcascade_frontalface_alt_tree.xml");
                MCvAvgComp[] facesDetected = gray.DetectHaarCascade(haar)[0];

                // Switches to the default cascade when the alt tree cascade finds nothing.
                if (facesDetected.Length == 0)
                {
                    haar = new HaarCascade("haarcascade_frontalface_default.xml");
                    facesDetected = gray.DetectHaarCascade(haar)[0];
                }
                else
                {
                    // foreach walks the array captured at its start, but the test reads the first
                    // face of the latest detection. The default cascade therefore reruns on each
                    // pass while that face's X exceeds 100 pixels, and an empty rerun can make the
                    // next index lookup throw into the catch block.
                    foreach (MCvAvgComp f in facesDetected)
                    {
                        if (facesDetected[0].rect.X > 100)
                        {
                            haar = new HaarCascade("haarcascade_frontalface_default.xml");
                            facesDetected = gray.DetectHaarCascade(haar)[0];
                        }
                    }
                }


                // Each face overwrites the coordinates, so the crop uses the last face detected;
                // the full image is saved once per face.
                foreach (MCvAvgComp f in facesDetected)
                {

                        System.Drawing.Rectangle faceRect = f.rect;
                        xer = faceRect.X;
                        yer = faceRect.Y;
                        wer = faceRect.Width;
                        her = faceRect.Height; ;



                    colorImage.Save(Gtxtfolder+ "\\test.jpg");
                }
                watch.Stop();
                // Copying into a new Bitmap before closing the stream releases the file while the
                // pixels stay usable.
                var stream2 = new FileStream(Gtxtfolder + "\\test.jpg", FileMode.Open);
                var imgg3 = new Bitmap(System.Drawing.Image.FromStream(stream2));
                stream2.Close();
                Bitmap bmp1;
                using (var aBitmap3 = new Bitmap(imgg3))
                {
                    try
                    {
                        crop = new Rectangle(xer, yer, wer, her);
                    }
                    catch (Exception)
                    {
                        crop = new Rectangle(xer, yer, wer, her);
                    }
                    // Clone throws if the rectangle leaves the image, which also ends in the catch
                    // block.
                    bmp1 = aBitmap3.Clone(crop, aBitmap3.PixelFormat);
                }
                using (FileStream s = File.Create(Gtxtfolder + "\\cut.jpg")) bmp1.Save(s, ImageFormat.Jpeg);

                bmp1.Dispose();
            }
            catch (Exception)
            {
                if (Gchkupload == false)
                {
                    Process.Start(System.Windows.Forms.Application.StartupPath + "\\face\\DetectFaceAndCrop.exe");
                }
                else
                {
                    System.IO.File.Copy(img, Gtxtfolder + "\\cut.jpg", true);
                }

            }
        }
        /// <summary>
        /// Crops a face from img into path\filename.jpg: the full image is saved there first and
        /// then overwritten with the crop. Detection uses a scale step of 1.1, 10 neighbours, Canny
        /// pruning and a 20 by 20 minimum, and the last face found supplies the box. Any exception
        /// launches the external crop program without waiting.
        /// </summary>
        public void cutimage_bK(string img, string path = "", string filename = "")
        {
            try
            {
                int xer = 0;
                int yer = 0;
                int wer = 0;
                int her = 0;
                int widthimg = 0;
                int imgHeight = 0;

                Image<Bgr, Byte> colorImage = new Image<Bgr, byte>(img);
                widthimg = colorImage.Width;
                imgHeight = colorImage.Height;

                Image<Gray, Byte> gray = colorImage.Convert<Gray, Byte>();
                Stopwatch watch = Stopwatch.StartNew();
                gray._EqualizeHist();
                HaarCascade haar = new HaarCascade("haarcascade_frontalface_alt_tree.xml");
                MCvAvgComp[][] facesDetected = gray.DetectHaarCascade(haar, 1.1, 10, Emgu.CV.CvEnum.HAAR_DETECTION_TYPE.DO_CANNY_PRUNING, new Size(20, 20));

                foreach (MCvAvgComp f in facesDetected[0])
                {
                    gray.ROI = f.rect;

                    gray.ROI = System.Drawing.Rectangle.Empty;

                    System.Drawing.Rectangle faceRect = f.rect;
                    xer = faceRect.X;
                    yer = faceRect.Y;
                    wer = faceRect.Width;
                    her = faceRect.Height; ;

                    colorImage.Save(path + "\\" + filename + ".jpg");
                }
                watch.Stop();
                var stream2 = new FileStream(path + "\\" + filename + ".jpg", FileMode.Open);
                var imgg3 = System.Drawing.Image.FromStream(stream2);
                stream2.Close();
                Bitmap bmp1;
                using (var aBitmap3 = new Bitmap(imgg3))
                {

                    // Extends the box downward when the image leaves room: a 200 pixel tall face
                    // becomes 500 tall in a 1000 pixel image, 250 tall in a 500 pixel image, and
                    // stays 200 in a 240 pixel image.
                    if ((her + 350) < imgHeight)
                    {
                        her = her + 300;
                    }
                    else if ((her + 50) < imgHeight)
                    {
                        her = her + 50;
                    }
                    try
                    {
                        // Starts 40 pixels above the face. When that runs past the edge, e.g. a
                        // face top at 30 giving -10, Clone throws and the box is retried from the
                        // face top; a second failure reaches the outer catch.
                        crop = new Rectangle(xer, yer - 40, wer, her);
                        bmp1 = aBitmap3.Clone(crop, aBitmap3.PixelFormat);
                    }
                    catch (Exception)
                    {
                        crop = new Rectangle(xer, yer, wer, her);
                        bmp1 = aBitmap3.Clone(crop, aBitmap3.PixelFormat);
                    }
                }
                // Overwrites the full image saved above with the crop.
                bmp1.Save(path + "\\" + filename + ".jpg", ImageFormat.Jpeg);

                bmp1.Dispose();
            }
            catch (Exception)
            {
                Process.Start(System.Windows.Forms.Application.StartupPath + "\\face\\DetectFaceAndCrop.exe");

            }
        }
        /// <summary>
        /// Has no effect when called; the empty try holds nothing that can throw.
        /// </summary>
        public void cutuu()
        {
            try
            {

            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
