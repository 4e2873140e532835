/*
 * Keeps one TCP connection to the game server, with one JSON message per line each way. Start
 * connects unless NetworkCheck reports no internet, then starts a background thread that queues
 * each line it reads. Update drains the queue on the main thread and acts on each reply's event
 * name: it stores login data in GS and loads scene 2, or it drives the loader, the message popup
 * and the home handler.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SocketHandler : MonoBehaviour
{
  public static SocketHandler Inst;
  public static event System.Action OnSocketOpenCustomCall;

  public string Host = "127.0.0.1";
  public int Port = 5000;

  /// <summary>
  /// Set only by Start after a connection is made.
  /// </summary>
  StreamWriter writer;
  /// <summary>
  /// Filled by the reader thread and emptied by Update, so replies are handled only inside a frame,
  /// on the main thread.
  /// </summary>
  ConcurrentQueue<string> received = new();

  void Awake()
  {
    Inst = this;
  }

  void Start()
  {
    if (!NetworkCheck.IsInternetConnection())
    {
      CommenMSG.Inst.MSG("NETWORK ERROR", "No internet connection.!");
      return;
    }
    NetworkStream stream = new TcpClient(Host, Port).GetStream();
    writer = new(stream) { AutoFlush = true };
    StreamReader reader = new(stream);
    new Thread(() =>
    {
      // Ends when the server closes the stream and ReadLine gives null.
      for (string line; (line = reader.ReadLine()) != null;)
      {
        received.Enqueue(line);
      }
    }) { IsBackground = true }.Start();
    OnSocketOpenCustomCall?.Invoke();
  }

  public void SendData(JSONObject data)
  {
    writer.WriteLine(data.ToString());
  }

  void Update()
  {
    while (received.TryDequeue(out string line))
    {
      JSONObject obj = new(line);
      string en = obj.GetField("en").ToString().Trim(Casino_Config.Inst.trim_char_arry);
      JSONObject data = obj.GetField("data");

      // A login reply that has an error field counts as a failure; any other login reply is taken
      // as a success.
      if (en == "AppLunchDetails" && data.GetField("error") != null)
      {
        PreeLoader.Inst.Stop_Loader();
        CommenMSG.Inst.MSG("LOGIN ERROR", data.GetField("error").ToString().Trim(Casino_Config.Inst.trim_char_arry));
      }
      else if (en == "AppLunchDetails")
      {
        GS.Inst._userData.Name = data.GetField("user_name").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GS.Inst._userData.TotalChips = data.GetField("total_chips").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        SceneManager.LoadScene(2);
      }
      else if (en == "ResetPassword")
      {
        PreeLoader.Inst.Stop_Loader();
        HomeHendler.Inst.Close_Changepass_SC();
        CommenMSG.Inst.MSG("RESET PASSWORD", "Password changed successfully.!");
      }
      else if (en == "REPORT")
      {
        HomeHendler.Inst.REPORT_DATA_SET(data);
      }
    }
  }
}
