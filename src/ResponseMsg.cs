namespace TorveLix
{
    // The result of a FaceregK call: whether the tablet did it, and its reply as it came (AddUsertab reads the JSON).
    class ResponseMsg
    {
        public bool IsSuccess { get; set; }
        public string ResponseData { get; set; } = "";
    }
}
