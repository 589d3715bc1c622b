/*
 * Lets a logged-in player change their display name. It waits for login before filling the field,
 * filters the typed name and sends it through MyGSManager. When the reply reports success, the
 * name is copied into the local display name. The Back button hides the form and switches menus
 * one frame later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class ChangeNamePW : MonoBehaviour
{
    public InputField Name;

    public GameObject MessagePanel;
    public Text Message;

    public GameObject Fields;
    public GameObject ChangeButton;
    public GameObject BackButton;

    private bool back;
    private string usenm;

    void Start()
    {
        StartCoroutine(WaitTillLoggedIn());
    }

    IEnumerator WaitTillLoggedIn()
    {
        // Polls once per frame until login completes, so the field is filled only once the current
        // display name is known.
        while (!MyGSManager.Instance.IamLoggedOn)
        {
            yield return null;
        }

        FillInCurrentCredentials();
    }

    private void FillInCurrentCredentials()
    {
        // A name containing the default name leaves the field as it was.
        if (MyGSManager.Instance.MyDisplayName.Contains(Constants.DefaultName)) { return; }

        Name.text = MyGSManager.Instance.MyDisplayName;
    }

    public void SaveNewCredsButtonPressed()
    {
        // A rejected name returns silently, with no message and nothing sent.
        if(badwords.IsThisBad(Name.text))
        {
            
            return;
        }


        // Keeps only letters and digits, so "Bob_99!" becomes "Bob99". The result is held in usenm
        // so that SaveCredsResponse applies the same name that was sent.
        usenm = new string(Name.text.Where(c => char.IsLetter(c) || char.IsDigit(c)).ToArray());

        MyGSManager.Instance.SetPlayerInfo( usenm , SaveCredsResponse);
    }

    private void SaveCredsResponse(string response)
    {
        // A null response means success; the local name is then set to the name that was sent.
        if (response == null)
        {
            MyGSManager.Instance.MyDisplayName = usenm;
        }
    }

    private void DisplayMessage(string msg)
    {
        Message.text = msg;
        MessagePanel.SetActive(true);
    }

    private void ResetMenu()
    {
        MenuDelegates.ChangeName();
    }

    public void BackButtonPressed()
    {
        // The flag makes repeated presses do nothing once the menu change has started.
        if(back) { return; }

        back = true;
        Fields.SetActive(false);
        ChangeButton.SetActive(false);
        BackButton.SetActive(false);
        StartCoroutine(BackInOneFrame());
    }

    public IEnumerator BackInOneFrame()
    {
        yield return null;

        MenuDelegates.Options();
    }
}
