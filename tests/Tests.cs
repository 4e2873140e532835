/*
 * xUnit tests drive the whole program through typed commands against a local test server and read
 * what the engine prints. Run clears the world, reruns Example.Start, points SocketHandler at this
 * instance's port, then plays the script, failing a wait step after 300 frames.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// A run: a fresh world; "?TEXT": frames until printed.
public class Tests
{
  const string Login = "?Toggle;type Input_UserName player1;type Input_Password pass1;click LOGIN;";
  /// <summary>
  /// Port 0 lets the system pick a free port, and Start returns the one bound; xUnit builds a new
  /// instance per test, so each test gets its own server and users.
  /// </summary>
  int port = Server.Start(0);
  /// <summary>
  /// Shared by every Run in one test, so saved preferences and REPORT.txt carry from one run to the
  /// next.
  /// </summary>
  string folder = Directory.CreateTempSubdirectory().FullName + "/";
  StringWriter screen;

  void Run(string script)
  {
    Console.SetOut(screen = new());
    Engine.all.Clear();
    Application.quit = false;
    Application.persistentDataPath = folder;
    Example.Start();
    // Set before any frame, since SocketHandler connects in its Start, which runs on the first
    // frame.
    SocketHandler.Inst.Port = port;
    foreach (string line in script.Split(';'))
      if (!line.StartsWith('?')) Example.Command(line);
      else for (int frame = 0; !screen.ToString().Contains(line[1..]); Engine.Frame(), Thread.Sleep(10)) Assert.True(frame++ < 300, line);
  }

  [Fact]
  public void Start() => Run("?scene Login");

  [Fact]
  public void Network_check()
  {
    Application.internetReachability = NetworkReachability.NotReachable;
    Run("?NETWORK ERROR");
    Application.internetReachability = default;
    Assert.DoesNotContain("Login", screen.ToString());
  }

  [Fact]
  public void Remember_me()
  {
    // The first run saves the login; the second expects the saved password shown, then logs in
    // with remembering off; the third expects the toggle shown off.
    Run(Login.Replace("click", "toggle Rem_Pass_Toggle on;click"));
    Run("?Input_Password: pass1;toggle Rem_Pass_Toggle off;click LOGIN");
    Run("?Toggle: False");
  }

  [Fact]
  public void Bad_then_good_login() => Run("?Toggle;click LOGIN;?LOGIN ERROR;?Invalid user;" + Login + "?scene 2");

  [Fact]
  public void Home() => Run(Login + "?Name : player1;?Balance : ₹5000");

  [Fact]
  public void Games()
  {
    for (int i = 0; i < 11; i++)
      Run(Login + $"?Balance;click {Example.Home_Objects[i]};?scene {i + 3}");
  }

  [Fact]
  public void Close()
  {
    Run("?Toggle;click BTNCLOSE");
    Assert.True(Application.quit);
    Run(Login + "?Balance;click BTN_Close");
    Assert.True(Application.quit);
  }

  [Fact]
  public void Change_password()
  {
    // Each invalid step must print its message before the fields are filled further: empty current
    // password, missing confirmation, a mismatch, then success.
    Run(Login + "?Balance;click Open_ChangePass_SC;click Btn_ChangePassword;?current;type Input_OldPass pass1;click Btn_ChangePassword;?confirm;"
      + "type Input_NewPass new1;type Input_ConfPass new;click Btn_ChangePassword;?not match;type Input_ConfPass new1;click Btn_ChangePassword;?changed");
    // After the change, the old password fails and the new one reaches scene 2.
    Run(Login + "?LOGIN ERROR;type Input_Password new1;click LOGIN;?scene 2");
  }

  [Fact]
  public void Report()
  {
    Run(Login + "?Balance;click Print_Report;click Open_Report;?Txt_NTP: 264;click Print_Report");
    Assert.Contains("play_amount : 1200", File.ReadAllText(folder + "REPORT.txt"));
  }
}
