/*
 * Writes each top-level key of a report object as a "key : value" line to REPORT.txt in the
 * persistent data path, replacing any earlier file.
 */
using System.IO;
using System.Linq;
using UnityEngine;

public class PrintingManager : MonoBehaviour
{
  public static PrintingManager Instance;

  void Awake()
  {
    Instance = this;
  }

  public void GenerateFileForPrint_REPORT(JSONObject data)
  {
    File.WriteAllLines(Application.persistentDataPath + "/REPORT.txt", data.keys.Select(key => key + " : " + data.GetField(key).ToString().Trim(Casino_Config.Inst.trim_char_arry)));
  }
}
