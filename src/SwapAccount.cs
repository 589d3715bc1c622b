/*
 * Switches the signed-in account. Start pre-fills the sign-in fields from saved credentials. A
 * swap logs out and logs in with the newly entered details. On success the new credentials are
 * saved and the account scene reloads after 1.5 seconds. On failure the error is shown, then the
 * previous credentials are tried again, and the scene reloads whatever that second attempt
 * returns.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwapAccount : MonoBehaviour
{
    public GameObject AllButMessage;
    public GameObject Message;
    public Text MessageText;
    //the usual sign in page
    public InputField ExistingUsername;
    public InputField ExistingPassword;
    //sign up a new account
    public InputField NewUsername;
    public InputField NewPassword;

    /// <summary>
    /// Null when nothing was saved; AttemptTwo then skips the relogin.
    /// </summary>
    Credentials currentCreds;
    Credentials newCreds;
    void Start()
    {

        if (!CredentialsManager.AreThereSavedCredentials()) { return; }
        currentCreds = CredentialsManager.GetSavedCredentials();
        ExistingUsername.text = currentCreds.Username;
        ExistingPassword.text = currentCreds.Password;
    }
    public void SwapButtonPressed()
    {
        // A null message hides both the form and the message panel while the request runs.
        ShowMessage(true, null);
        newCreds = new Credentials(NewUsername.text, NewPassword.text);
        MyGSManager.Instance.LogoutAndLogin(newCreds, AttemptDone);
    }
    /// <summary>
    /// A null error means success; any other string is the failure text.
    /// </summary>
    public void AttemptDone(string error)
    {
        if (error == null)
        {
            Success();
            return;
        }
        Failed(error);
    }
    void Success()
    {
        ShowMessage(true, Constants.GetRandomString(RandomStrings.Success));
        CredentialsManager.SaveCredentials(newCreds);
        Invoke(nameof(ReloadScene), 1.5f);
    }
    void Failed(string error)
    {
        ShowMessage(true, Constants.GetRandomString(RandomStrings.Failed) + "\n" + error);
        // The 1.5-second delay leaves the failure message on screen before the relogin starts.
        Invoke(nameof(AttemptTwo), 1.5f);
    }
    void AttemptTwo()
    {
        if (currentCreds == null) { ReloadScene(); return; }
        MyGSManager.Instance.UserNameAndPasswordLogin(currentCreds, AttemptTwoDone);
    }
    /// <summary>
    /// The relogin result is ignored; the scene reloads either way.
    /// </summary>
    public void AttemptTwoDone(string error)
    {
        ReloadScene();
    }
    void ShowMessage(bool doshow, string msg)
    {

        AllButMessage.SetActive(!doshow);
        // The message panel shows only when there is text, so ShowMessage(true, null) leaves the
        // screen blank apart from other objects.
        Message.SetActive(doshow && msg != null);
        MessageText.text = msg;
    }
    void ReloadScene()
    {
        MenuDelegates.Account();
    }
}
