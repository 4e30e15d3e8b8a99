// Stand-in for the face cameras the program drives over HTTP (devices that can't be had here): one plain camera
// on 127.0.0.1 that keeps persons, face photos and scan records and computes its answers from them.
//
// Usage: dotnet CameraServer.dll --port <port> --data <folder>
//   Prints "listening on 127.0.0.1:<port>" when ready. The program reaches it as Machine.ip = "127.0.0.1:<port>".
//
// Seed format: each device family keeps its state in <folder>/<family>.json (a JSON object, read at every request
// and written back after it, so a test seeds or resets a camera by writing that file) and its face photos (JPEG)
// in <folder>/<family>/<id>.jpg. The object's shape is given at the top of the family's file (FaceRegApi.cs:
// facereg.json). A family is one class implementing ICameraApi in its own file; it is found by reflection.
// Families may share a path: each answers only the requests it recognises and returns null for the others.
using System.Net;
using System.Reflection;
using System.Text;

namespace CameraServer;

// One device family's HTTP interface: the answer to a request, or null when the request is not one of its own.
public interface ICameraApi
{
    Reply Answer(Request r);
}

public static class Program
{
    public static int Main(string[] args)
    {
        int port = 0;
        string data = "./cameradata";
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
            else if (args[i] == "--data") data = args[i + 1];
        }
        if (port == 0)
        {
            Console.Error.WriteLine("usage: CameraServer --port <port> --data <folder>");
            return 2;
        }
        Device.Folder = Directory.CreateDirectory(data).FullName;
        List<ICameraApi> apis = Assembly.GetExecutingAssembly().GetTypes()
            .Where(t => typeof(ICameraApi).IsAssignableFrom(t) && !t.IsInterface)
            .Select(t => (ICameraApi)Activator.CreateInstance(t)).ToList();
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port);
        Console.Out.Flush();
        while (true)
        {
            HttpListenerContext c = listener.GetContext();
            Reply reply;
            try
            {
                Request r = Request.Read(c.Request);
                reply = apis.Select(a => a.Answer(r)).FirstOrDefault(x => x != null) ?? new Reply(404, "not found");
                Console.WriteLine(r.Method + " " + r.Path + " -> " + reply.Status);
            }
            catch (Exception ex)
            {
                reply = new Reply(500, ex.Message);
                Console.WriteLine(ex);
            }
            byte[] body = reply.Bytes ?? Encoding.UTF8.GetBytes(reply.Body);
            c.Response.StatusCode = reply.Status;
            c.Response.Headers.Add(reply.Headers);
            c.Response.ContentType = reply.ContentType;
            c.Response.ContentLength64 = body.Length;
            c.Response.OutputStream.Write(body, 0, body.Length);
            c.Response.Close();
        }
    }
}
