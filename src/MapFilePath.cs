/*
 * Builds map directory paths. Built-in maps go under the application data folder. User maps go
 * under the persistent data folder, or the data folder in a new demo build. Either kind can take
 * an optional images subfolder.
 */
using UnityEngine;

public static class MapFilePath
{
    public const string mapfiletype = ".lgmap";
    public const string newmapfiletype = ".lgmap3";
    public const string previewImagetype = ".lgmap2";

    public static string GetFilePath(bool defalt, bool images = false, bool json = true)
    {
        if (defalt)
        {
            string retpath = Application.dataPath + "/" + Constants.DefaultMapsDir;
            if (images)
                return retpath + "/" + Constants.MapImagesDirectoryName;
            return retpath;
        }
       
        string retstring = Application.persistentDataPath;

        // Both demo flags must be set for user maps to use the data folder.
        if (Constants.DemoBuild && Constants.NewDemoBuild)
            retstring = Application.dataPath;


        return retstring + "/" + Constants.MapsDirectoryName + (images ? "/" + Constants.MapImagesDirectoryName : "");
    }


}
