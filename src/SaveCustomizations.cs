/*
 * When disabled, copies player 1's appearance into the local appearance and uploads it to the
 * server.
 */
using UnityEngine;

public class SaveCustomizations : MonoBehaviour
{
    private void OnDisable()
    {
        Refs.Ref.LocalAppearance = Refs.Ref.Players[1].Pinfo.Appearance;
        MyGSManager.Instance.SaveAppearancetoServer(Refs.Ref.LocalAppearance);
    }
}
