using System;
using System.Data;
using System.Globalization;
using RestSharp;

namespace TorveLix
{
    // The CIF718 face/temperature terminal over HTTP: every call posts the device password and its fields as a form to
    // baseUrl + endpoint (both given by the caller) and returns the reply's body as the device sent it (the callers read
    // it by position and through jsonToDataTable); a call that times out returns "The operation has timed out".
    class Camera718
    {
        public bool ConnectFace(string IP)
        {
            return new CIF712().ConnectFace(IP);
        }

        public DataTable jsonToDataTable(string txt)
        {
            return new CIF712().jsonToDataTable(txt);
        }

        public long GetGMTInMS()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        // id -1: every person
        public string UserGet(string pass, int id, string ip, string url)
        {
            var request = new RestRequest(Method.POST);
            request.AddParameter("id", id);
            return Send(pass, ip + url, request);
        }

        public string UserAdd(string pass, string id, string cardNo, string name, int type, string ip, string url)
        {
            var request = new RestRequest(Method.POST);
            request.AddParameter("id", id);
            request.AddParameter("cardNo", cardNo);
            request.AddParameter("name", name);
            request.AddParameter("type", type);
            return Send(pass, ip + url, request);
        }

        public string FaceAdd(string pass, string personId, string faceId, string imgBase64, string ip, string url)
        {
            var request = new RestRequest(Method.POST);
            request.AddParameter("personId", personId);
            request.AddParameter("faceId", faceId);
            request.AddParameter("imgBase64", imgBase64);
            return Send(pass, ip + url, request);
        }

        // the person may pass at any time
        public string createPasstime(string pass, string personId, string ip, string url)
        {
            var request = new RestRequest(Method.POST);
            request.AddParameter("personId", personId);
            return Send(pass, ip + url, request);
        }

        // id -1: every person
        public string UserDelete(string pass, decimal id, string ip, string url)
        {
            var request = new RestRequest(Method.POST);
            request.AddParameter("id", id.ToString(CultureInfo.InvariantCulture));
            return Send(pass, ip + url, request);
        }

        public string DeviceSetTime(string pass, DateTime time, string ip, string url)
        {
            var request = new RestRequest(Method.POST);
            request.AddParameter("timestamp", new DateTimeOffset(time).ToUnixTimeMilliseconds());
            return Send(pass, ip + url, request);
        }

        public string DeviceSetTemp(string pass, decimal threshold, string ip, string url)
        {
            var request = new RestRequest(Method.POST);
            request.AddParameter("threshold", threshold.ToString(CultureInfo.InvariantCulture));
            return Send(pass, ip + url, request);
        }

        public string DeviceTemp_Mask(string pass, bool temperature, bool mask, string ip, string url)
        {
            var request = new RestRequest(Method.POST);
            request.AddParameter("temperature", temperature ? "true" : "false");
            request.AddParameter("mask", mask ? "true" : "false");
            return Send(pass, ip + url, request);
        }

        public string DeviceRestart(string pass, string ip, string url)
        {
            return Send(pass, ip + url, new RestRequest(Method.POST));
        }

        public string DeviceSetVoice(string pass, int volume, string ip, string url)
        {
            var request = new RestRequest(Method.POST);
            request.AddParameter("volume", volume);
            return Send(pass, ip + url, request);
        }

        public string DeviceLanguage(string pass, string language, string ip, string url)
        {
            var request = new RestRequest(Method.POST);
            request.AddParameter("language", language);
            return Send(pass, ip + url, request);
        }

        // the records scanned before timestamp (ms since 1970 UTC)
        public string DeviceLogDelete(string pass, long timestamp, string ip, string url)
        {
            var request = new RestRequest(Method.POST);
            request.AddParameter("timestamp", timestamp);
            return Send(pass, ip + url, request);
        }

        public string DeviceOpenDoor(string pass, string ip, string url)
        {
            return Send(pass, ip + url, new RestRequest(Method.POST));
        }

        // page index of length records (length 0: all) of personId (-1: everyone) between startTime and endTime
        // ("yyyy-MM-dd HH:mm:ss")
        public string DeviceLogScan(string pass, string personId, int length, int index, string startTime, string endTime, string ip, string url)
        {
            var request = new RestRequest(Method.POST);
            request.AddParameter("personId", personId);
            request.AddParameter("length", length);
            request.AddParameter("index", index);
            request.AddParameter("startTime", startTime);
            request.AddParameter("endTime", endTime);
            return Send(pass, ip + url, request);
        }

        private string Send(string pass, string url, RestRequest request)
        {
            try
            {
                var client = new RestClient(url);
                request.AddParameter("password", pass);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/x-www-form-urlencoded");
                IRestResponse response = client.Execute(request);
                if (response.ResponseStatus == ResponseStatus.TimedOut)
                {
                    return "The operation has timed out";
                }
                return !string.IsNullOrEmpty(response.Content) ? response.Content : response.ErrorMessage ?? "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
