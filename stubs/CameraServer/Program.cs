// Stand-in for the face cameras the program drives over HTTP (devices that can't be had here): a plain camera
// at each address 127.0.0.1 to 127.0.0.254 (on each port given) that keeps persons, face photos and scan records and
// computes its answers from them.
//
// Usage: dotnet CameraServer.dll --port <port> [--port <port> ...] --data <folder>
//   Prints "listening on 127.0.0.x:<ports>" when ready. The program reaches it as Machine.ip = "127.0.0.1:<port>"
//   (or 127.0.0.2, ...: each address is a camera of its own, with its state in <folder>/<address>/).
//
// Seed format: each device family keeps its state in <folder>/<address>/<family>.json (a JSON object, read at every
// request and written back after it, so a test seeds or resets a camera by writing that file) and its face photos
// (JPEG) in <folder>/<address>/<family>/<id>.jpg. The object's shape is given at the top of the family's file
// (FaceRegApi.cs: facereg.json). A family is one class implementing ICameraApi in its own file; it is found by
// reflection. Families may share a path: each answers only the requests it recognises and returns null for the others.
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
        var ports = new List<int>();
        string data = "./cameradata";
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--port") ports.Add(int.Parse(args[i + 1]));
            else if (args[i] == "--data") data = args[i + 1];
        }
        if (ports.Count == 0)
        {
            Console.Error.WriteLine("usage: CameraServer --port <port> --data <folder>");
            return 2;
        }
        List<ICameraApi> apis = Assembly.GetExecutingAssembly().GetTypes()
            .Where(t => typeof(ICameraApi).IsAssignableFrom(t) && !t.IsInterface)
            .Select(t => (ICameraApi)Activator.CreateInstance(t)).ToList();
        var listener = new HttpListener();
        foreach (int port in ports)
            for (int i = 1; i < 255; i++) listener.Prefixes.Add("http://127.0.0." + i + ":" + port + "/");
        listener.Start();
        Console.WriteLine("listening on 127.0.0.x:" + string.Join(",", ports));
        Console.Out.Flush();
        while (true)
        {
            HttpListenerContext c = listener.GetContext();
            Reply reply;
            try
            {
                Request r = Request.Read(c.Request);
                Device.Folder = Directory.CreateDirectory(Path.Combine(data, c.Request.LocalEndPoint.Address.ToString())).FullName;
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
