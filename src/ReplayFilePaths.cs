/*
 * Builds the file name and the folder used for saving a replay.
 */
using UnityEngine;

public static class ReplayFilePaths
{
    public const string rectype = ".lgrec2";

    public static string GetFileName()
    {
        // Turns the current local time into text, with slashes, backslashes and spaces changed to
        // underscores and colons changed to dots, so it can serve as a file name.
        string filename =  System.DateTime.Now.ToString().Replace('\\','_').Replace('/','_').Replace(' ','_').Replace(':', '.');

        return filename + rectype;
    }
    public static string GetFilePath()
    {
        string path = Application.persistentDataPath;
        if (Constants.DemoBuild)
        {
            path = Application.dataPath;
        }
        path = path + "/" + Constants.ReplaysDirectoryName;
        return path;
    }
}
