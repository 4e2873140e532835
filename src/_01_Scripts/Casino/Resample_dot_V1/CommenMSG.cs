/*
 * Shows a titled message popup; Awake stores the instance in Inst so other scripts can call
 * CommenMSG.Inst.MSG.
 */
using UnityEngine;
using UnityEngine.UI;

public class CommenMSG : MonoBehaviour
{
  public static CommenMSG Inst;
  [SerializeField] GameObject MSG_Popup;
  [SerializeField] Text Txt_Title;
  [SerializeField] Text Txt_Message;

  void Awake()
  {
    Inst = this;
  }

  public void MSG(string title, string message)
  {
    Txt_Title.text = title;
    Txt_Message.text = message;
    MSG_Popup.SetActive(true);
  }
}
