// Stand-in for the Unity engine; what a player would see is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  public class SerializeField : Attribute { }
  /// <summary>
  /// The default here is reachable; Unity's default is NotReachable.
  /// </summary>
  public enum NetworkReachability { ReachableViaLocalAreaNetwork, NotReachable }
  public class Vector3 { public static Vector3 zero = new(), one = new(); }

  public static class Engine
  {
    public static List<GameObject> all = new();

    public static void Call(object o, string method) => o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(o, null);

    public static void Frame()
    {
      foreach (GameObject g in all.ToArray())
        foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>())
        {
          // A behaviour's first frame runs only Start; Unity also runs Update in that frame.
          Call(b, b.started ? "Update" : "Start");
          b.started = true;
        }
    }
  }

  public class GameObject
  {
    public string name;
    internal List<Component> components = new();
    public GameObject(string name) { this.name = name; Engine.all.Add(this); }
    internal void Show(object value) => Console.WriteLine(name + ": " + value);
    public GameObject transform => this;
    public Vector3 localScale { get; set => Show((field = value) == Vector3.one ? "shown" : "hidden"); }
    /// <summary>
    /// Only prints; unlike Unity, the object can still be found by Find and keeps updating.
    /// </summary>
    public void SetActive(bool value) => Show(value ? "shown" : "hidden");
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
    public Component AddComponent(Type type)
    {
      Component c = (Component)Activator.CreateInstance(type);
      c.gameObject = this;
      components.Add(c);
      Engine.Call(c, "Awake");
      return c;
    }
    public static GameObject Find(string name) => Engine.all.FirstOrDefault(g => g.name == name);
  }

  public class Component
  {
    public GameObject gameObject;
    public static void Destroy(GameObject o) => Engine.all.Remove(o);
  }
  public class MonoBehaviour : Component { internal bool started; }
  public class AudioSource : Component { }

  public static class Application
  {
    public static NetworkReachability internetReachability;
    public static string persistentDataPath = AppContext.BaseDirectory;
    public static bool quit;
    public static void Quit() => quit = true;
  }

  // A file a key: they last from one run to the next.
  public static class PlayerPrefs
  {
    static string File_Of(string key) => Path.Combine(Application.persistentDataPath, key);
    public static bool HasKey(string key) => File.Exists(File_Of(key));
    /// <summary>
    /// A missing key throws here; Unity returns an empty string.
    /// </summary>
    public static string GetString(string key) => File.ReadAllText(File_Of(key));
    public static void SetString(string key, string value) => File.WriteAllText(File_Of(key), value);
    public static void DeleteKey(string key) => File.Delete(File_Of(key));
  }
}

namespace UnityEngine.Events
{
  public class UnityEvent { Action calls; public void AddListener(Action call) => calls += call; public void Invoke() => calls?.Invoke(); }
}

namespace UnityEngine.UI
{
  public class Text : Component { public string text { get; set => gameObject.Show(field = value); } = ""; }
  public class InputField : Text { }
  public class Toggle : Component { public bool isOn { get; set => gameObject.Show(field = value); } }
  public class Button : Component { public Events.UnityEvent onClick = new(); }
}

namespace UnityEngine.Video { public class VideoPlayer : Component { } }

namespace UnityEngine.SceneManagement
{
  public static class SceneManager
  {
    public static Action<object> host;
    /// <summary>
    /// Calls host at once; Unity switches scenes on a later frame.
    /// </summary>
    public static void LoadScene(object scene) { Console.WriteLine("scene " + scene); host(scene); }
    public static void LoadSceneAsync(string scene) => LoadScene(scene);
  }
}
