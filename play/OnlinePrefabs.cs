// The online screens: the version gate's screen, joining (the list of pending matches), hosting,
// the account and name screens, and the join-host-spectate screen.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Builds each online screen as a template and stores it in its slot on p. A null back name
    /// makes Back call MenuSceneMan.BackOne, while the name screen passes the name of its own
    /// method instead.
    /// </summary>
    static void BuildOnlinePrefabs(Prefabs p)
    {
        p.OldVersionNoOnline = BigMenu<Text>("OldVersionNoOnline", null);
        p.OldVersionNoOnline.GetComponent<Text>().text = "A newer version is out: online play needs it.";

        GameObject join = BigMenu<FindCustomMatch>("MenuJoin", null);
        FindCustomMatch find = join.GetComponent<FindCustomMatch>().Fill("Joining", "Display", "FailMessage", "FailTxt", "ScrollWindowContents", "ExtraToggle");
        // The joining and failure views start hidden and the extra toggle starts on.
        find.Joining.SetActive(false);
        find.FailMessage.SetActive(false);
        find.ExtraToggle.isOn = true;
        // The Refresh button is kept twice, as a Button and as its GameObject, under the field
        // names as they stand.
        find.RefeshButtonButton = Make.Button(join.transform, "Refresh", find.RefreshButtonHit);
        find.RefreshButton = find.RefeshButtonButton.gameObject;
        // BigMenu makes Back before Refresh is added, so the first Button found is expected to be
        // Back; BackButtonHit is added to it alongside BackOne.
        join.GetComponentInChildren<Button>().onClick.AddPersistentListener(find.BackButtonHit);
        // The match row kept as the prefab is hidden, and its click calls its own Clicked.
        CustomMatchListItem item = Make.Obj<CustomMatchListItem>("CustomMatchListItem", join.transform).Fill("HostName", "MapName");
        item.gameObject.AddComponent<Button>().onClick.AddPersistentListener(item.Clicked);
        item.gameObject.SetActive(false);
        find.CustomMatchListItemPrefab = item.gameObject;
        p.MenuJoin = join;

        GameObject host = BigMenu<HostGameExtra>("ExtraHostGame", null);
        Make.Button(host.transform, "Host", MenuDelegates.HostCutomOneVOne);
        p.ExtraHostGame = host;

        GameObject account = BigMenu<SwapAccount>("AccountMenu", null);
        SwapAccount swap = account.GetComponent<SwapAccount>().Fill("AllButMessage", "Message", "MessageText");
        // The second Fill looks under AllButMessage for the four credential fields.
        swap.Fill(swap.AllButMessage.transform, "ExistingUsername", "ExistingPassword", "NewUsername", "NewPassword");
        swap.Message.SetActive(false);
        // Swap and Change name are placed inside AllButMessage, next to the fields.
        Make.Button(swap.AllButMessage.transform, "Swap", swap.SwapButtonPressed);
        Make.Button(swap.AllButMessage.transform, "Change name", MenuDelegates.ChangeName);
        p.AccountMenu = account;

        GameObject name = BigMenu<ChangeNamePW>("MenuChangeUserName", "BackButtonPressed");
        ChangeNamePW change = name.GetComponent<ChangeNamePW>().Fill("MessagePanel", "Message", "Fields");
        change.Name = Make.Obj<InputField>("Name", change.Fields.transform);
        change.ChangeButton = Make.Button(change.Fields.transform, "Change", change.SaveNewCredsButtonPressed).gameObject;
        // Transform.Find searches only direct children by name, here the Back button BigMenu made.
        change.BackButton = name.transform.Find("Back").gameObject;
        // The message panel starts hidden, leaving the fields in view.
        change.MessagePanel.SetActive(false);
        p.MenuChangeUserName = name;

        // This screen's component is only a Text, which holds its heading. Its Host button calls
        // the same delegate as the one on ExtraHostGame.
        GameObject hjs = BigMenu<Text>("JoinHostSpectate", null);
        hjs.GetComponent<Text>().text = "Join, host or spectate";
        Make.Button(hjs.transform, "Join", MenuDelegates.Join);
        Make.Button(hjs.transform, "Host", MenuDelegates.HostCutomOneVOne);
        p.JoinHostSpectate = hjs;
    }
}
