using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// A run: a fresh engine world, the example's commands and "wait TEXT" (frames until printed).
public class Tests
{
  const string Login = "wait Toggle;type Input_UserName player1;type Input_Password pass1;click LOGIN;";
  int port = Server.Start(0);
  string folder = Directory.CreateTempSubdirectory().FullName + "/";
  StringWriter screen;

  void Run(string script)
  {
    Console.SetOut(screen = new());
    Engine.all.Clear();
    Application.quit = false;
    Application.persistentDataPath = folder;
    Example.Start();
    SocketHandler.Inst.Port = port;
    foreach (string line in script.Split(';'))
      if (!line.StartsWith("wait ")) Example.Command(line);
      else for (int frame = 0; !screen.ToString().Contains(line[5..]); Engine.Frame(), Thread.Sleep(10)) Assert.True(frame++ < 300, line);
  }

  [Fact]
  public void J1_Start() => Run("wait scene Login");

  [Fact]
  public void J2_Network_check()
  {
    Application.internetReachability = NetworkReachability.NotReachable;
    Run("wait NETWORK ERROR");
    Application.internetReachability = default;
    Assert.DoesNotContain("Login", screen.ToString());
  }

  [Fact]
  public void J3_Remember_me()
  {
    Run(Login.Replace("click", "toggle Rem_Pass_Toggle on;click"));
    Run("wait Input_Password: pass1;toggle Rem_Pass_Toggle off;click LOGIN");
    Run("wait Toggle: False");
  }

  [Fact]
  public void J4_Login() => Run("wait Toggle;click LOGIN;wait LOGIN ERROR;wait Invalid user;" + Login + "wait scene 2");

  [Fact]
  public void J5_Home() => Run(Login + "wait Name : player1;wait Balance : ₹5000");

  [Fact]
  public void J6_Games()
  {
    for (int i = 0; i < 11; i++)
      Run(Login + $"wait Balance;click {Example.Home_Objects[i]};wait scene {i + 3}");
  }

  [Fact]
  public void J7_Close()
  {
    Run("wait Toggle;click BTNCLOSE");
    Assert.True(Application.quit);
    Run(Login + "wait Balance;click BTN_Close");
    Assert.True(Application.quit);
  }

  [Fact]
  public void J8_Change_password()
  {
    Run(Login + "wait Balance;click Open_ChangePass_SC;click Btn_ChangePassword;wait current;type Input_OldPass pass1;click Btn_ChangePassword;wait confirm;"
      + "type Input_NewPass new1;type Input_ConfPass new;click Btn_ChangePassword;wait not match;type Input_ConfPass new1;click Btn_ChangePassword;wait changed");
    Run(Login + "wait LOGIN ERROR;type Input_Password new1;click LOGIN;wait scene 2");
  }

  [Fact]
  public void J9_Report()
  {
    Run(Login + "wait Balance;click Print_Report;click Open_Report;wait Txt_NTP: 264");
    Assert.False(File.Exists(folder + "REPORT.txt"));
    Example.Command("click Print_Report");
    Assert.Contains("play_amount : 1200", File.ReadAllText(folder + "REPORT.txt"));
  }
}
