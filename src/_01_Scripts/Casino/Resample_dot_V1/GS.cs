/*
 * Holds the shared user data, reachable through Inst once Awake has run.
 */
using UnityEngine;

public class GS : MonoBehaviour
{
  public static GS Inst;
  public UserData _userData = new();

  void Awake()
  {
    Inst = this;
  }
}

public class UserData
{
  public string Name, TotalChips;
}
