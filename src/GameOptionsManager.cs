/*
 * Ties four controls to the match game options, in the editor or in the lobby. Awake sends each
 * control's change event to IntChanged or BoolChanged. While editing is set, changes go into that
 * data; otherwise they go to MatchManager. Show writes values into the controls with showing
 * raised, so that writing them is not taken as a change. GotNewMatchDataFromHost refreshes the
 * lobby view, and only the host can use the controls.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game options panel. In the map editor it edits the options handed to SetEditor; in the
/// lobby it shows the match's options and the host's changes go to the match.
/// </summary>
public class GameOptionsManager : MonoBehaviour
{
    public static GameOptionsManager Instance;

    public Slider MaxLazerSize;
    public Toggle RotateLazers;
    public Toggle ExclusionZonesGoOnDeath;
    public Toggle BlocksGoOnDeath;

    MatchGameOptionsData editing;
    bool showing;

    void Awake()
    {
        Instance = this;
        // The slider's float is rounded, so 3.6 becomes 4.
        MaxLazerSize.onValueChanged.AddListener(v => IntChanged(MatchGameOptions.MaxLazerSize, Mathf.RoundToInt(v)));
        RotateLazers.onValueChanged.AddListener(v => BoolChanged(MatchGameOptions.Rotatelazers, v));
        ExclusionZonesGoOnDeath.onValueChanged.AddListener(v => BoolChanged(MatchGameOptions.ExclusionZonesGoOnDeath, v));
        BlocksGoOnDeath.onValueChanged.AddListener(v => BoolChanged(MatchGameOptions.BlocksGoOnDeath, v));
    }

    void OnEnable()
    {
        // Once SetEditor has run, re-enabling the panel keeps the editor's data and does not load
        // the lobby's.
        if (editing == null)
        {
            GotNewMatchDataFromHost();
        }
    }

    public void SetEditor(MatchGameOptionsData data)
    {
        editing = data;
        Show(data);
    }

    /// <summary>
    /// Shows the lobby match's options; only the host may change them.
    /// </summary>
    public static void GotNewMatchDataFromHost()
    {
        // Nothing happens with no panel, or while the panel edits editor data.
        if (Instance == null || Instance.editing != null)
        {
            return;
        }
        MapData map = MatchManager.PendingMatchData.MapData.MapData;
        // A map with no options shows a new MatchGameOptionsData's values.
        Instance.Show(map != null && map.GameOptions != null ? map.GameOptions : new MatchGameOptionsData());
        // Players who are not the host see the values but cannot change them.
        Instance.MaxLazerSize.interactable = Instance.RotateLazers.interactable = MatchManager.IAmHost;
        Instance.ExclusionZonesGoOnDeath.interactable = Instance.BlocksGoOnDeath.interactable = MatchManager.IAmHost;
    }

    void Show(MatchGameOptionsData data)
    {
        // Setting value or isOn raises onValueChanged; the flag makes the handlers drop those, so
        // options being shown are not sent back as changes.
        showing = true;
        MaxLazerSize.value = data.MaxLazerSize;
        RotateLazers.isOn = data.RotateLazers;
        ExclusionZonesGoOnDeath.isOn = data.ExclusionZonesGoOnDeath;
        BlocksGoOnDeath.isOn = data.BlocksGoOnDeath;
        showing = false;
    }

    void IntChanged(MatchGameOptions option, int value)
    {
        if (showing)
        {
            return;
        }
        // Whether editing is set decides where the change goes: the editor's data or the match.
        if (editing != null)
        {
            editing.SetInt(option, value);
        }
        else
        {
            MatchManager.IChangedGameOptionInt(option, value);
        }
    }

    void BoolChanged(MatchGameOptions option, bool value)
    {
        if (showing)
        {
            return;
        }
        if (editing != null)
        {
            editing.SetBool(option, value);
        }
        else
        {
            MatchManager.IChangedGameOptionBool(option, value);
        }
    }
}
