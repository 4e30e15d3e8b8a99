using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace TorveLix.Tests
{
    // The camera stand-in that tests/run starts: its port, and the folder that keeps each device family's state in
    // <family>.json for the camera at 127.0.0.1 (stubs/CameraServer/Program.cs).
    public static class Cameras
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("TORVELIX_CAMERA_PORT");
        public static readonly string Data = Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("TORVELIX_CAMERA_DATA"), "127.0.0.1")).FullName;

        // A family's state, seeded first when a seed is given.
        public static JObject State(string family, string seed = null)
        {
            string file = Path.Combine(Data, family + ".json");
            if (seed != null) File.WriteAllText(file, JObject.Parse(seed).ToString());
            return JObject.Parse(File.ReadAllText(file));
        }
    }
}
