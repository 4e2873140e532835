// Unity's part: builds the scenes, runs the frames, takes typed commands.
using System;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example
{
  /// <summary>
  /// Buttons built when scene 2 loads; the tests click the first eleven and expect scene index + 3,
  /// so order matters.
  /// </summary>
  public static string[] Home_Objects = "BtnTripleChanse BtnLuckyCard_16 BtnLuckyCard_12 BtnRoullate00 BtnRoullate0 BtnSpintoWin BtnRoullate_Mini BtnFunTarget BtnUnderBahar BtnEuropianRoullate BtnSorat PlayWelcomVideoFrame".Split();

  public static void Main()
  {
    Start();
    // The first pass runs an empty line, which matches no command; input ends at end of stream or
    // once Application.quit is set.
    for (string line = ""; line != null; line = Application.quit ? null : Console.ReadLine())
    {
      Command(line);
      // About half a second of frames after each command, so replies and scene changes show before
      // the next read.
      for (int frame = 0; frame < 30; frame++, Thread.Sleep(16)) Engine.Frame();
    }
  }

  public static void Start()
  {
    Build("Casino_Config GS PreeLoader CommenMSG PrintingManager SocketEventManager NetworkCheck LoginProcess SocketHandler");
    // Objects at or past this index belong to the current scene and are dropped on every load;
    // those built above persist.
    int start_Scene = Engine.all.Count;
    SceneManager.host = scene =>
    {
      Engine.all.RemoveRange(start_Scene, Engine.all.Count - start_Scene);
      if (scene is "Login") Build("LoginHendler");
      if (scene is not 2) return;
      Build("HomeHendler");
      foreach (string name in Home_Objects) new GameObject(name).AddComponent<Button>();
    };
  }

  static void Build(string behaviours)
  {
    foreach (string name in behaviours.Split())
    {
      Type type = Type.GetType(name);
      Component behaviour = new GameObject(name).AddComponent(type);
      // Each instance field typed from UnityEngine gets its own object named after the field, e.g.
      // CommenMSG's Txt_Title becomes a Text printing "Txt_Title: ...".
      foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        if (field.FieldType.FullName.StartsWith("UnityEngine"))
          field.SetValue(behaviour, field.FieldType == typeof(GameObject) ? new GameObject(field.Name) : new GameObject(field.Name).AddComponent(field.FieldType));
      // Each public parameterless method declared on the type becomes a button named after it,
      // e.g. PreeLoader's Stop_Loader.
      foreach (var method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        if (method.GetParameters().Length == 0)
          new GameObject(method.Name).AddComponent<Button>().onClick.AddListener(() => method.Invoke(behaviour, null));
    }
  }

  public static void Command(string line)
  {
    // Padding guarantees three parts: "click LOGIN" gives click, LOGIN and a blank; the third part
    // keeps inner spaces and is trimmed.
    string[] words = (line + "  ").Split(' ', 3);
    GameObject target = GameObject.Find(words[1]);
    if (words[0] == "click") target?.GetComponent<Button>()?.onClick.Invoke();
    if (words[0] == "type") target?.GetComponent<InputField>()?.text = words[2].Trim();
    if (words[0] == "toggle") target?.GetComponent<Toggle>()?.isOn = words[2].Trim() == "on";
  }
}
