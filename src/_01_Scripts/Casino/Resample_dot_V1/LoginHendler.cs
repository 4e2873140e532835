/*
 * Runs the login screen. Start restores a saved username and password from PlayerPrefs. LOGIN
 * saves or clears them according to the remember toggle, shows the loader, and sends the
 * credentials as an AppLunchDetails payload over the socket.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoginHendler : MonoBehaviour
{
    public static LoginHendler Inst;
    [SerializeField] InputField Input_UserName;
    [SerializeField] InputField Input_Password;
    [SerializeField] Toggle Rem_Pass_Toggle;

    void Start()
    {
        Inst = this;

        //load old user name & pass (REMEMBER CREDENTIAL Function section)
        if (PlayerPrefs.HasKey("username") && PlayerPrefs.HasKey("userpass"))
        {
            Rem_Pass_Toggle.isOn = true;
            Input_UserName.text = PlayerPrefs.GetString("username");
            Input_Password.text = PlayerPrefs.GetString("userpass");
        }
        else
        {
            Rem_Pass_Toggle.isOn = false;
            Input_UserName.text = "";
            Input_Password.text = "";
            PlayerPrefs.DeleteKey("username");
            PlayerPrefs.DeleteKey("userpass");
        }
    }

    public void LOGIN()
    {
        //check rememver me
        if (Rem_Pass_Toggle.isOn)
        {
            PlayerPrefs.SetString("username", Input_UserName.text);
            PlayerPrefs.SetString("userpass", Input_Password.text);
        }                
        else
        {
            PlayerPrefs.DeleteKey("username");
            PlayerPrefs.DeleteKey("userpass");
        }

        PreeLoader.Inst.Show();
        // Field texts are sent as typed, even when empty, with no check here.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.AppLunchDetails(Input_UserName.text,Input_Password.text));
    }

    public void BTNCLOSE()
    {
        Application.Quit();
    }
}
