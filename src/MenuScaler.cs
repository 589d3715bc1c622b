/*
 * Shrinks each child of MenuParent for one menu value; any other value leaves the menu unchanged.
 */
using UnityEngine;

public class MenuScaler : MonoBehaviour
{
    public Transform MenuParent;
    public void ScaleMenu(Menus whichmenu)
    {
        switch (whichmenu)
        {
            case Menus.KickStarter:

                foreach (Transform item in MenuParent.transform)
                {
                    // Multiplies the current scale, so calls compound: a scale of 1 becomes
                    // 0.6122058, then about 0.3748.
                    item.transform.localScale =item.transform.localScale *.6122058f;
                }

                break;
            default:
                break;
        }
    }
}
