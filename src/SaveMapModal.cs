/*
 * Modal that asks for a map name and focuses its input field on Start. It rejects empty or invalid
 * names and names already used by saved map files, showing the reason in an error text. On success
 * it hands the name to SaveMapButton and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SaveMapModal : MonoBehaviour
{
    public InputField Input;
    public Text ErrorText;

    void Start()
    {
        EventSystem.current.SetSelectedGameObject(Input.gameObject);
    }

    public void CancelButtonPressed()
    {
        Destroy(this.gameObject);
    }

    public void SaveButtonPressed()
    {
        // An empty name, or any character invalid in a file name, rejects the name before the
        // duplicate check.
        if (Input.text == string.Empty)
        {
            // An empty name shows the invalid-characters message too.
            NameInvalid();
            return;
        }
        // The invalid set comes from the running platform, so it can differ between systems.
        var invalidpath = System.IO.Path.GetInvalidFileNameChars();

        foreach (var c in invalidpath)
        {
            if (Input.text.Contains(c.ToString()))
            {
                NameInvalid();
                return;
            }
        }

        foreach (string name in GetLocalSavedMaps.GetFileNames(false, new string[] { MapFilePath.mapfiletype, MapFilePath.newmapfiletype }))
        {
            // An exact, case-sensitive comparison against the names of saved files of either map
            // file type.
            if (name == Input.text)
            {
                NameAlreadyTaken();
                return;
            }
        }

        NameAccepted(Input.text);
    }

    void NameInvalid()
    {
        ErrorText.text = "EPIC FAIL: That name contained invalid characters";
    }

    void NameAlreadyTaken()
    {
        ErrorText.text = "There's already a map called that";
    }

    void NameAccepted(string name)
    {
        // The name is passed before the modal goes away; Destroy takes effect at frame end.
        SaveMapButton.Instance.AcceptableNameEntered(name);
        Destroy(this.gameObject);
    }
}
