// Stand-in for the casino game server: a JSON object a line.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Threading;

public static class Server
{
  public static void Main(string[] args)
  {
    Start(args.Length > 0 ? int.Parse(args[0]) : 5000);
    Thread.Sleep(-1);
  }

  public static int Start(int port)
  {
    JsonArray users = JsonNode.Parse(File.ReadAllText(AppContext.BaseDirectory + "users.json")).AsArray();
    TcpListener listener = new(IPAddress.Loopback, port);
    listener.Start();
    new Thread(() => { while (true) Serve(listener.AcceptTcpClient().GetStream()); }) { IsBackground = true }.Start();
    return ((IPEndPoint)listener.LocalEndpoint).Port;

    async void Serve(NetworkStream stream)
    {
      StreamReader reader = new(stream);
      StreamWriter writer = new(stream) { AutoFlush = true };
      JsonNode user = null;
      for (string line; (line = await reader.ReadLineAsync()) != null;)
      {
        JsonNode request = JsonNode.Parse(line), data = request["data"];
        string en = (string)request["en"];
        JsonObject answer = new();
        if (en == "AppLunchDetails")
          user = users.FirstOrDefault(u => (string)u["user_name"] == (string)data["user_name"] && (string)u["password"] == (string)data["password"]);
        if (user == null)
          answer["error"] = "Invalid user name or password.";
        else if (en == "ResetPassword")
          user["password"] = (string)data["new_password"];
        else
          foreach (var field in user.AsObject().Where(f => en == "REPORT" ? f.Key is not ("password" or "total_chips") : f.Key is "user_name" or "total_chips"))
            answer[field.Key] = field.Value.DeepClone();
        writer.WriteLine(new JsonObject { ["en"] = en, ["data"] = answer }.ToJsonString());
      }
    }
  }
}
