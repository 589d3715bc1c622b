/*
 * Forwards a UI button press to the shared map-maker copy handler's CopyPressed.
 */
using UnityEngine;

public class CopyElemenUIButton : MonoBehaviour
{
    public void CopyButtonPressed()
    {
        MapMakerCopyElement.Instance.CopyPressed();
    }
}
