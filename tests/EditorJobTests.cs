using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 11: the map editor.
/// </summary>
public class EditorJobTests
{
    static void ClickAt(float x, float y)
    {
        TestGame.Run($"mouse {x} {y}", "mousedown", "frames 2", "mouseup", "frames 2");
    }

    static int Pieces<T>() where T : MapMakerElement
    {
        return Object.FindObjectsOfType<T>().Length;
    }

    [Fact]
    public void PiecesArePlacedEditedSavedLoadedAndTested()
    {
        foreach (string old in Directory.Exists(MapFilePath.GetFilePath(false)) ? Directory.GetFiles(MapFilePath.GetFilePath(false)) : new string[0])
            File.Delete(old);
        TestGame.ToMainMenu();
        TestGame.Run("press DownArrow", "press DownArrow", "press Return", "frames 2", "press DownArrow", "press Return", "seconds 1");
        Assert.Contains("== MapEditor", TestGame.Screen());

        // A volume, a base with team 2 from the number keys, and a power node.
        TestGame.Run("click Volume");
        ClickAt(5, 5);
        TestGame.Run("press Alpha2", "click Base");
        ClickAt(1, 5);
        // The node goes on the floor, with a click held for six frames.
        TestGame.Run("click PowerNode", "mouse 6 4", "mousedown", "frames 6", "mouseup", "frames 2");
        Assert.Equal(1, Pieces<MapMakerVolume>());
        Assert.Equal(2, Object.FindObjectOfType<MapMakerBase>().Team);
        Assert.Equal(1, Pieces<MapMakerPowerNode>());

        // Select the node: its options show; copy it next to it.
        TestGame.Run("click Select");
        ClickAt(6, 4);
        Assert.Contains("Title: PowerNode", TestGame.Screen());
        TestGame.Run("click Copy");
        ClickAt(7, 4);
        Assert.Equal(2, Pieces<MapMakerPowerNode>());

        // Box-select both; the copy's handle drags both two cells down. Then delete the copy.
        TestGame.Run("click Select", "mouse 7 2", "mousedown", "frames 2", "mouse 6 4", "frames 2", "mouseup", "frames 2");
        TestGame.Run("mouse 7 4", "mousedown", "frames 2", "mouse 7 3", "frames 2", "mouse 7 2", "frames 2", "mouseup", "frames 2");
        Assert.Equal(new[] { 2f, 2f }, Object.FindObjectsOfType<MapMakerPowerNode>().Select(n => n.transform.position.y));
        ClickAt(10, 10);
        ClickAt(7, 2);
        TestGame.Run("click Delete", "frames 2");
        Assert.Equal(1, Pieces<MapMakerPowerNode>());

        // A pipe, on its own.
        TestGame.Run("click Pipe");
        ClickAt(8, 8);

        // Save under a name; an empty name, a bad name and a taken name are refused.
        TestGame.Run("click Save", "frames 2", "click Save map", "frames 2");
        Assert.Contains("invalid characters", TestGame.Screen());
        TestGame.Run("type mymap", "click Save map", "frames 30");
        Assert.True(File.Exists(Path.Combine(MapFilePath.GetFilePath(false), "mymap.lgmap3")));
        Assert.True(File.Exists(Path.Combine(MapFilePath.GetFilePath(false, true), "mymap.lgmap2")));
        TestGame.Run("click Save as", "frames 2", "type my/map", "click Save map", "frames 2");
        Assert.Contains("invalid characters", TestGame.Screen());
        TestGame.Run("click Cancel", "frames 2", "click Save as", "frames 2", "type mymap", "click Save map", "frames 2");
        Assert.Contains("already a map called that", TestGame.Screen());
        TestGame.Run("click Cancel", "frames 2");

        // Load it back into a fresh editor; a broken map file beside it is left out of the list.
        File.WriteAllText(Path.Combine(MapFilePath.GetFilePath(false), "broken.lgmap3"), "{\"Name\":");
        File.WriteAllText(Path.Combine(MapFilePath.GetFilePath(false), "broken.lgmap"), "not a map");
        TestGame.Run("click Load", "frames 2");
        Assert.Contains("MapName: mymap", TestGame.Screen());
        TestGame.Run("click mymap", "seconds 1");
        Assert.Equal(1, Pieces<MapMakerVolume>());
        Assert.Equal(1, Pieces<MapMakerPowerNode>());
        Assert.Equal("mymap", SaveMapButton.Instance.MapName);
        // A pipe of its team put beside the loaded one joins it.
        Vector3 loaded = Object.FindObjectOfType<MapMakerSegmentPipe>().transform.position;
        TestGame.Run("press Alpha2", "click Pipe");
        ClickAt(loaded.x + 1, loaded.y);
        Assert.All(Object.FindObjectsOfType<MapMakerSegmentPipe>(), p => Assert.Equal(1, p.Lines.HowManyConnections()));

        // Test opens a lobby on the map; back to the editor brings the map again.
        TestGame.Run("click Test", "seconds 2");
        Assert.Contains("== DorreriaMenu", TestGame.Screen());
        Assert.Equal(DefaultMapType.Custom, MatchManager.PendingMatchData.MapData.MapType);
        Assert.Equal("mymap", MatchManager.PendingMatchData.MapData.MapData.Name);
        TestGame.Run("click Back to editor", "seconds 1");
        Assert.Contains("== MapEditor", TestGame.Screen());
        Assert.Equal(1, Pieces<MapMakerPowerNode>());
    }
}
