/*
 * Builds map preview sprites keyed by map name. They come either from preview files in a map
 * directory or from Resources textures named after the default map list. Files are read as raw
 * pixel data into a fixed 502x256 RGB texture. Every sprite uses that full rect with a centred
 * pivot.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static class GetLocalSavedMapPreviewImages
{
    private const int previewtextureWidth = 502;
    private const int previewtextureHeight = 256;


    /// <summary>
    /// Returns an empty dictionary when the preview directory is missing. The key is the file name
    /// without its extension, so a later file with the same stem overwrites the earlier entry.
    /// </summary>
    public static Dictionary<string, Sprite> GetMapPreviewImages(bool defalt)
    {
        Dictionary<string, Sprite> previewImages = new Dictionary<string, Sprite>();
        if (!Directory.Exists(MapFilePath.GetFilePath(defalt, true)))
        {
            return previewImages;
        }            
        string[] files = Directory.GetFiles(MapFilePath.GetFilePath(defalt, true), "*" + MapFilePath.previewImagetype, SearchOption.TopDirectoryOnly);
        for (int i = 0; i < files.Length; i++)
        {
            Sprite previewImage = GetSpriteFromPath(files[i]);
            if (previewImage == null)
            {
                continue;
            }
            previewImages[Path.GetFileNameWithoutExtension(files[i])] = previewImage;
        }
        return previewImages;
    }

    public static Dictionary<string, Sprite> GetMapPreviewImagesFromResources()
    {
        Dictionary<string, Sprite> previewImages = new Dictionary<string, Sprite>();

        foreach (var map in GetLocalSavedMaps.GetListOfDefaultMapsFromResources())
        {
            // Each name from the default list gets the preview addendum appended to find its
            // texture inside the preview subfolder.
            Texture2D tx = Resources.Load(Constants.ResourcesDefaultMapFolder + "/" + Constants.PreviewImagesMapFolder + "/" + map + Constants.PreviewImgAddendum) as Texture2D;

            previewImages[map] = MapPreviewSpriteFromTexture2d(tx);
        }
        return previewImages;
    }

    /// <summary>
    /// The file bytes go straight into LoadRawTextureData, so they must be exactly the raw RGB24
    /// pixels for 502x256 (502*256*3 = 385,536 bytes). No image decoding takes place.
    /// </summary>
    static Sprite GetSpriteFromPath(string FilePath)
    {
        if (!File.Exists(FilePath))
        {
            return null;
        }

        byte[] bytes = File.ReadAllBytes(FilePath);
        Texture2D loadTexture = new Texture2D(previewtextureWidth, previewtextureHeight, TextureFormat.RGB24, false);
        loadTexture.LoadRawTextureData(bytes);
        loadTexture.Apply();

        return MapPreviewSpriteFromTexture2d(loadTexture);
    }

    /// <summary>
    /// The rect spans the whole fixed texture size from the origin, and pivot (0.5, 0.5) centres
    /// the sprite.
    /// </summary>
    static Sprite MapPreviewSpriteFromTexture2d(Texture2D theTexture)
    {
        return Sprite.Create(theTexture, new Rect(0.0f, 0.0f, previewtextureWidth, previewtextureHeight), new Vector2(0.5f, 0.5f));
    }

}
