/*
 * One row in the replay list: Init fills the title, time, date and map labels from a recording,
 * and pressing the row starts that replay through the game manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReplayMenuItem : MonoBehaviour
{
    public Text Title;
    public Text TimeTxt;
    public Text DateTxt;
    public Text MapName;

    string fullfilepath;
    MatchRecording recording;

    public void Init(MatchRecording recording)
    {
        this.recording = recording;

        Title.text = GetNames(recording);
        TimeTxt.text = GetTime(recording);
        DateTxt.text = GetDate(recording);
        MapName.text = GetMapName(recording);
    }

    string GetDate(MatchRecording recording)
    {
        // Day without padding, then the month's short name in the current culture, then the year,
        // separated by spaces.
        return (recording.DatePlayed.Day + " " + recording.DatePlayed.ToString("MMM") + " " + recording.DatePlayed.Year);
    }

    string GetTime(MatchRecording recording)
    {
        // The hour isn't padded but minutes are, so 9 and 5 give "9:05".
        return (recording.DatePlayed.Hour + ":" + recording.DatePlayed.Minute.ToString("D2"));
    }

    string GetNames(MatchRecording recording)
    {
        string toret = "";

        // Names are joined with ", " and none after the last, so no players gives an empty title.
        for(int i = 0; i< recording.MatchData.Players.Count; i++)
        {
            toret += GetName(recording.MatchData.Players[i]);

            if( i < recording.MatchData.Players.Count - 1)
            {
                toret += ", ";
            }
        }

        return toret;
    }

    string GetName(PlayerMatchData playa)
    {
        // Each name is wrapped in its palette's highlight colour.
        return Tools.ColorAStringForUnityNUI(Refs.Ref._playerColours.GetPalette(playa.Col).HighLightColour, playa.Name);
    }

    string GetMapName(MatchRecording recording)
    {
        // Built-in maps show their enum name; custom maps show the saved map's name.
        if(recording.MatchData.MapData.MapType != DefaultMapType.Custom)
        {
            return recording.MatchData.MapData.MapType.ToString();
        }
        else
        {
            return recording.MatchData.MapData.MapData.Name;
        }
    }

    public void ButtonHit()
    {
        Debug.Log(recording.FilePath);
        Refs.Ref.GM.CustomMatchReplayLaunched(recording, false, false);
    }
}
