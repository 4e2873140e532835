/*
 * Runs the home screen after login. Start claims the static instance, stops the loader, hides the
 * welcome video frame, shows name and balance from GS.Inst._userData, and wires buttons found by
 * name to handlers that load scenes by build index. The password and report panels are shown and
 * hidden by scaling their transforms between one and zero. Requests go out through
 * SocketHandler.Inst.SendData with payloads built by SocketEventManager.Inst. REPORT_DATA_SET
 * fills the report texts and caches the data that Print_Report needs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

public class HomeHendler : MonoBehaviour
{
    public static HomeHendler Inst;

    [SerializeField] VideoPlayer WelCome_Video;
    [SerializeField] AudioSource WelCome_Audio;

    [SerializeField] Text TxtUserName;
    [SerializeField] Text TxtTotalChips;

    public InputField Input_OldPass;
    public InputField Input_NewPass;
    public InputField Input_ConfPass;

    [SerializeField] GameObject PassScreen;
    [SerializeField] GameObject ReportScreen;

    [SerializeField] Text Txt_Name;
    [SerializeField] Text Txt_Play;
    [SerializeField] Text Txt_Win;
    [SerializeField] Text Txt_Claim;
    [SerializeField] Text Txt_Unclaim;
    [SerializeField] Text Txt_End;
    [SerializeField] Text Txt_Comm;
    [SerializeField] Text Txt_NTP;

    /// <summary>
    /// Last report passed to REPORT_DATA_SET; it stays null until then, so Print_Report does
    /// nothing before the first report.
    /// </summary>
    JSONObject data_Report;

    void Start()
    {

        Inst = this;
        // PreeLoader.Inst must already be set by an earlier scene, or this throws before any
        // button is wired.
        PreeLoader.Inst.Stop_Loader();
        // GameObject.Find only returns active objects, so the frame has to be active here;
        // otherwise Find returns null and SetActive throws.
        stop_welcomAnim();

        //init user details
        TxtUserName.text = "Name : " + GS.Inst._userData.Name;
        TxtTotalChips.text = "Balance : ₹" + GS.Inst._userData.TotalChips;

        // Buttons are looked up by exact object name. A renamed or inactive button makes Find
        // return null, Start throws there, and every listener after it stays unwired.
        GameObject.Find("BtnLuckyCard_16").GetComponent<Button>().onClick.AddListener(BTN_LuckyCard_16);
        GameObject.Find("BtnLuckyCard_12").GetComponent<Button>().onClick.AddListener(BTN_LuckyCard_12);
        GameObject.Find("BtnTripleChanse").GetComponent<Button>().onClick.AddListener(BTN_TripleChanse);

        GameObject.Find("BtnRoullate00").GetComponent<Button>().onClick.AddListener(BTN_Roullate00);
        GameObject.Find("BtnRoullate0").GetComponent<Button>().onClick.AddListener(BTN_Roullate0);
        GameObject.Find("BtnSpintoWin").GetComponent<Button>().onClick.AddListener(BTN_SpinToWin);
        GameObject.Find("BtnRoullate_Mini").GetComponent<Button>().onClick.AddListener(BTN_Roullate_mini);
        GameObject.Find("BtnFunTarget").GetComponent<Button>().onClick.AddListener(BTN_Fun_target);

        GameObject.Find("BtnUnderBahar").GetComponent<Button>().onClick.AddListener(BTN_Under_Bahar);
        GameObject.Find("BtnEuropianRoullate").GetComponent<Button>().onClick.AddListener(BTN_EU_Roullate);
        GameObject.Find("BtnSorat").GetComponent<Button>().onClick.AddListener(BTN_SORAT);

        GameObject.Find("BTN_Close").GetComponent<Button>().onClick.AddListener(BTN_Close);
    }

    void stop_welcomAnim()
    {
        GameObject.Find("PlayWelcomVideoFrame").SetActive(false);
    }

    void BTN_DoubleChanse()
    {
    }

    void BTN_LuckyCard_16()
    {
        // Scenes load by build-settings index in single mode, so this scene is unloaded, and
        // reordering Build Settings changes where each button leads.
        SceneManager.LoadScene(4);
    }

    void BTN_LuckyCard_12()
    {
        SceneManager.LoadScene(5);
    }

    void BTN_GrandChanse()
    {

    }
    void BTN_TripleChanse()
    {
        SceneManager.LoadScene(3);
    }

    void BTN_Roullate00()
    {
        SceneManager.LoadScene(6);
    }
    void BTN_Roullate0()
    {
        SceneManager.LoadScene(7);
    }

    void BTN_SpinToWin()
    {
        SceneManager.LoadScene(8);
    }

    void BTN_Roullate_mini()
    {
        SceneManager.LoadScene(9);
    }

    void BTN_Fun_target()
    {
        SceneManager.LoadScene(10);
    }

    void BTN_Under_Bahar()
    {
        SceneManager.LoadScene(11);
    }

    void BTN_EU_Roullate()
    {
        SceneManager.LoadScene(12);
    }
    void BTN_SORAT()
    {
        SceneManager.LoadScene(13);
    }

    void BTN_LeftClick()
    {
    }
    void BTN_RightClick()
    {
    }

    public void BTN_Close()
    {
        // Quit has no effect in the Unity editor, only in a built player.
        Application.Quit();
    }

    #region [ Casino_Config.Inst.USER_ChangePass ]
    /// <summary>
    /// Fields are cleared on both open and close so earlier entries never reappear.
    /// </summary>
    public void Open_ChangePass_SC()
    {
        Input_OldPass.text = "";
        Input_NewPass.text = "";
        Input_ConfPass.text = "";

        // Scaling rather than deactivating keeps the panel's GameObject active while it is hidden.
        PassScreen.transform.localScale = Vector3.one;
    }

    public void Close_Changepass_SC()
    {
        Input_OldPass.text = "";
        Input_NewPass.text = "";
        Input_ConfPass.text = "";

        PassScreen.transform.localScale = Vector3.zero;
    }

    /// <summary>
    /// Checks run in order: current password filled, both new fields filled, then new equals
    /// confirm. The first failure shows its message and nothing is sent; for example old 'a', new
    /// 'x', confirm 'y' stops with the mismatch message.
    /// </summary>
    public void Btn_ChangePassword()
    {
        if(Input_OldPass.text!="")
        {
            if (Input_NewPass.text != "" && Input_ConfPass.text != "")
            {
                if (Input_NewPass.text == Input_ConfPass.text)
                {
                    PreeLoader.Inst.Show();
                    SocketHandler.Inst.SendData(SocketEventManager.Inst.ResetPassword(Input_NewPass.text));
                }
                else
                {
                    CommenMSG.Inst.MSG("RESET PASSWORD ERROR", "New password and confirm password not match.!");
                }                    
            }
            else
            {
                CommenMSG.Inst.MSG("RESET PASSWORD ERROR", "Please enter new or confirm password.!");
            }                
        }
        else
        {
            CommenMSG.Inst.MSG("RESET PASSWORD ERROR", "Please enter your current password.!");
        }       
    }
    #endregion

    #region [ REPORT ]
    public void Open_Report()
    {
        ReportScreen.transform.localScale = Vector3.one;
        // The panel appears at once, and its texts keep the previous report's values until
        // REPORT_DATA_SET runs again.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.REPORT()); //REQ REPORT DATA
    }

    public void Close_Report()
    {
        ReportScreen.transform.localScale = Vector3.zero;
    }

    public void Print_Report()
    {
        // Guards both a report never received and one that holds JSON null, which ToString renders
        // as the text null.
        if(data_Report!=null)
        {
            if(data_Report.ToString()!="null")
            {
                PrintingManager.Instance.GenerateFileForPrint_REPORT(data_Report);
            }
        }
    }

    public void REPORT_DATA_SET(JSONObject data)
    {
        // Cached first so Print_Report can hand the same object to PrintingManager.
        data_Report = data;

        // A string field's ToString keeps its JSON quotes, so Trim with the double-quote array
        // strips them; for example "abc" becomes abc. Only leading and trailing quotes go, and
        // numeric fields pass through unchanged.
        Txt_Name.text = data.GetField("user_name").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Play.text = data.GetField("play_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Win.text = data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Claim.text = data.GetField("claim_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Unclaim.text = data.GetField("unclaim_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_End.text = data.GetField("end_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Comm.text = data.GetField("commission_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_NTP.text = data.GetField("ntp_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);

    }
    #endregion
}
