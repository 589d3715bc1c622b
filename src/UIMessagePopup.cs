/*
 * A text popup that removes itself. Spawn instantiates the popup prefab and sets its text. Start
 * then schedules the object's destruction after Constants.DisplayPopupMessageFor seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMessagePopup : MonoBehaviour
{
    public Text MessageText;
    public static void Spawn(string message)
    {
        GameObject go= Instantiate(Refs.Ref._Prefabs.UIPopupMessage);
        // Init runs right after Instantiate, so the text is already set before Start starts the
        // timer.
        go.GetComponent<UIMessagePopup>().Init(message);
    }
    public void Init(string message)
    {
        MessageText.text = message;
    }
    void Start()
    {
        Invoke(nameof(DestroyMe), Constants.DisplayPopupMessageFor);
    }
    void DestroyMe()
    {
        Destroy(gameObject);
    }
}
