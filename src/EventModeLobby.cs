/*
 * Runs event-mode setup as a chain of step prefabs, instantiated under Canvas one at a time. The
 * chosen player count, mode and map live in static fields that later steps and Done read. Once the
 * last step advances, or a map is picked through MapSelected, Done either opens the AI chooser or
 * launches a local custom match.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventModeLobby : MonoBehaviour
{
    public static EventModeLobby Instance;

    public static int NumPlayers = 1;
    public static EventGameMode GameMode = EventGameMode.vsAI;
    public static DefaultMapType MapType = DefaultMapType.Arena;
    public static MapData custommap;
    
    public BigMenuItem BigMenu;
    public Transform Canvas;
    public GameObject BackButton;
    public Text Title;
    public GameObject[] BitsPrefabs;
    public GameObject CurrentBitGob;

    private int currentbit = -1;

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        NextBit();
    }

    public void NextBit()
    {
        // currentbit starts at -1, so the NextBit called from Start shows step 0.
        currentbit++;
        if (currentbit > BitsPrefabs.Length - 1)
        {
            Done();
            return;
        }

        currentbit = Mathf.Min(currentbit, BitsPrefabs.Length - 1);
        ChangeBits();
    }

    public void PreviousBit()
    {
        // Despite the name, this always returns to the first step, not the one before.
        currentbit = 0;
        ChangeBits();
    }

    void ChangeBits()
    {
        BackButton.SetActive(currentbit != 0);

        Destroy(CurrentBitGob);

        CurrentBitGob = Instantiate(BitsPrefabs[currentbit], Canvas);
    }

    public static void MapSelected(DefaultMapType maptype, MapData map = null)
    {
        MapType = maptype;
        custommap = map;
        Instance.Done();
    }

    void Done()
    {
        Debug.Log("done");

        if (GameMode == EventGameMode.vsAI)
        {
            MenuSceneMan.GotoMenu(Menus.ChooseAI);
            return;
        }

        Refs.Ref.GM.CustomMatchLaunchedLocal( new GetOldMatchForNewMaps().GetMatch(NumPlayers, GameMode, MapType, custommap) );
    }
}
