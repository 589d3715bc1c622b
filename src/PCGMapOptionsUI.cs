/*
 * Panel for procedural map settings, made of two symmetry toggles and four sliders. It shows only
 * when the procedural map type is selected, reads the controls into a MapGenerationOptions, and
 * keeps the last one read in a static field so another instance can restore it. Randomise fills
 * the controls with random values, and Generate asks the lobby to select the procedural map.
 */
using UnityEngine;
using UnityEngine.UI;

public class PCGMapOptionsUI : MonoBehaviour
{
    public GameObject OptionsUI;

    public Toggle SymX;
    public Toggle SymY;
    public Slider Nodes;
    public Slider Walls;
    public Slider HomeNodes;
    public Slider HomeNodeDist;

    /// <summary>
    /// Static, so it outlives this component and is shared by every instance; it stays null until
    /// GetOptions first runs.
    /// </summary>
    static MapGenerationOptions LastGenerationOptions;

    public void MapSelected(DefaultMapType maptype)
    {
        if (maptype == DefaultMapType.Procedural)
        {
            OptionsUI.SetActive(true);
        }
        else
        {
            OptionsUI.SetActive(false);
        }
    }

    public MapGenerationOptions GetOptions()
    {
        // Slider values round to the nearest integer, so 3.6 becomes 4 and 2.4 becomes 2.
        LastGenerationOptions = new MapGenerationOptions()
        {
            symmetryX = SymX.isOn,
            symmetryY = SymY.isOn,
            randomNodes = Mathf.RoundToInt(Nodes.value),
            walls = Mathf.RoundToInt(Walls.value),
            homenodesPerPlayer = Mathf.RoundToInt(HomeNodes.value),
            homenodedistance = Mathf.RoundToInt(HomeNodeDist.value),
        };

        return LastGenerationOptions;
    }

    public void SetOptionsToLastChoice()
    {
        // Before any options have been read there is nothing to restore, so the controls keep
        // their current values.
        if (LastGenerationOptions == null)
        {
            return;
        }

        SymX.isOn = LastGenerationOptions.symmetryX;
        SymY.isOn = LastGenerationOptions.symmetryY;
        SetSlider(Nodes, LastGenerationOptions.randomNodes);
        SetSlider(Walls, LastGenerationOptions.walls);
        SetSlider(HomeNodes, LastGenerationOptions.homenodesPerPlayer);
        SetSlider(HomeNodeDist, LastGenerationOptions.homenodedistance);
    }

    void SetSlider(Slider slider, float value)
    {
        slider.value = ((int)value);
    }

    public void Save()
    {
    }

    public void Generate()
    {
        Lobby.Instance.MapSelected(DefaultMapType.Procedural, false, null);
    }

    public void Randomise()
    {
        SymX.isOn = Tools.RandomBool();
        SymY.isOn = Tools.RandomBool();

        RandomiseSlider(Nodes);
        RandomiseSlider(Walls);
        RandomiseSlider(HomeNodes);
        RandomiseSlider(HomeNodeDist);
    }

    void RandomiseSlider(Slider slider)
    {
        // The float overload of Random.Range can return any value from minValue to maxValue
        // inclusive.
        slider.value = Random.Range(slider.minValue, slider.maxValue);
    }
}
