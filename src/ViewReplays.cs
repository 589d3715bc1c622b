/*
 * Lists saved match replays. Every file with the replay extension in the replay folder is read as
 * JSON. Files that fail to parse are skipped. The rest are shown newest first, one menu row each,
 * and the template row is then destroyed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ViewReplays : MonoBehaviour
{
    public Transform ContentParent;
    public GameObject ReplayMenuItemOriginal;
    /// <summary>
    /// Not used by the code shown.
    /// </summary>
    public GameObject DayDividerMenuItemOriginal;
    void Start()
    {
        // Sorted by DatePlayed descending, so the most recent match appears at the top.
        foreach (var item in GetSavedMatchRecordings().OrderByDescending(o => o.DatePlayed).ToList())
        {
            GameObject go = Instantiate(ReplayMenuItemOriginal, ContentParent);
            go.GetComponent<ReplayMenuItem>().Init(item);
        }
        Destroy(ReplayMenuItemOriginal);
    }
    public static List<MatchRecording> GetSavedMatchRecordings()
    {
        List<MatchRecording> recs = new List<MatchRecording>();
        // A missing replay folder gives an empty list instead of an exception.
        if (!System.IO.Directory.Exists(ReplayFilePaths.GetFilePath())) { return recs; }
        foreach (var item in System.IO.Directory.GetFiles(ReplayFilePaths.GetFilePath(), "*" + ReplayFilePaths.rectype, System.IO.SearchOption.TopDirectoryOnly))
        {
            MatchRecording rec = DeserializeJson(item);
            if (rec != null)
            {
                // DeSerialize runs on each record that parsed, and FilePath is then set to the
                // file it came from.
                rec.DeSerialize();
                rec.FilePath = item;
                recs.Add(rec);
            }
        }
        return recs;
    }
    public static string NicefyFilePath(string filepath)
    {
        // Removes the folder prefix, every backslash and the extension text, leaving a bare file
        // name. Replace removes every occurrence, not only the leading or trailing one.
        return filepath.Replace(ReplayFilePaths.GetFilePath(), "").Replace("\\", "").Replace(ReplayFilePaths.rectype, "");
    }
    static MatchRecording DeserializeJson(string filepath)
    {
        try
        {
            string rawJson = System.IO.File.ReadAllText(filepath);
            return JsonUtility.FromJson<MatchRecording>(rawJson);
        }
        catch (System.Exception e)
        {
            Debug.LogError(filepath + " Playback deserialize failed!!" + e.Message);
        }
        return null;
    }
}
