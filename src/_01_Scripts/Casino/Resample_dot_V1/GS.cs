using UnityEngine;

public class GS : MonoBehaviour
{
  public static GS Inst;
  public UserData _userData = new UserData();

  void Awake()
  {
    Inst = this;
  }
}

public class UserData
{
  public string Name, TotalChips;
}
