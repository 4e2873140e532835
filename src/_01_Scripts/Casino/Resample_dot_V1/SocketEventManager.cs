/*
 * Builds request messages for the server. Each public method puts its fields in a data object,
 * wraps it with the event name, and returns the result without sending it.
 */
using UnityEngine;

public class SocketEventManager : MonoBehaviour
{
  public static SocketEventManager Inst;

  void Awake()
  {
    Inst = this;
  }

  /// <summary>
  /// Every request has the same shape, for example REPORT() gives {"en":"REPORT","data":{}}, so the
  /// server can dispatch on "en" alone.
  /// </summary>
  JSONObject Event(string en, JSONObject data)
  {
    JSONObject obj = new();
    obj.AddField("en", en);
    obj.AddField("data", data);
    return obj;
  }

  public JSONObject AppLunchDetails(string user_name, string password)
  {
    JSONObject data = new();
    data.AddField("user_name", user_name);
    data.AddField("password", password);
    return Event("AppLunchDetails", data);
  }

  public JSONObject ResetPassword(string new_password)
  {
    JSONObject data = new();
    data.AddField("new_password", new_password);
    return Event("ResetPassword", data);
  }

  public JSONObject REPORT()
  {
    return Event("REPORT", new());
  }
}
