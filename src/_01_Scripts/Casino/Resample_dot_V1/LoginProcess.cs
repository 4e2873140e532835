/*
 * Subscribes in Awake to the static socket-open event and loads the Login scene asynchronously
 * each time it fires.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoginProcess : MonoBehaviour
{
    public static LoginProcess Inst;
    internal string UserName, UserPassword, AT, Permissions;

    void Awake()
    {
        Inst = this;
        SocketHandler.OnSocketOpenCustomCall += OnGetCallFromSocketOpen;
    }

    internal void OnGetCallFromSocketOpen()
    {
        SceneManager.LoadSceneAsync("Login");
    }
}
