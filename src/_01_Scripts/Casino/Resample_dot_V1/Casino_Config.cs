/*
 * Shares double-quote trim characters through a static instance set in Awake.
 */
using UnityEngine;

public class Casino_Config : MonoBehaviour
{
  public static Casino_Config Inst;
  public char[] trim_char_arry = {'\"'};

  void Awake()
  {
    Inst = this;
  }
}
