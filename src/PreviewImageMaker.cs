/*
 * Saves a preview image of the custom map from a dedicated camera. The camera is framed to the
 * bounds of every Corners component and map block. After the frame ends, it renders into its
 * target texture, and those pixels are read back and written to the preview folder under the map's
 * name. The coroutine enables the camera for the shot and disables it afterwards.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PreviewImageMaker : MonoBehaviour
{
    public Camera ScreenshotCam;

    public MapCamera mapcam;

    public static PreviewImageMaker Instance;

    void Awake ()
    {
        Instance = this;
    }

    public void SaveCustomMapPreviewImage (string name)
    {
        StartCoroutine(TakeScreenShot(name));
    }

    public IEnumerator TakeScreenShot (string mapName)
    {
		ScreenshotCam.enabled = true;
        
        LetterBoxScreenShotCamera();
        
		// We should only read the screen buffer after rendering is complete
		yield return new WaitForEndOfFrame();
        
		Camera Cam = ScreenshotCam;

		RenderTexture currentRT = RenderTexture.active;

		// The previously active render texture is stored and restored afterwards, because
		// ReadPixels reads from whichever one is active.
		RenderTexture.active = Cam.targetTexture;

		Cam.Render();

		// Read screen contents into the texture 
		Texture2D screenshot = new Texture2D(Cam.targetTexture.width, Cam.targetTexture.height, TextureFormat.RGB24, false);
        
        screenshot.ReadPixels(new Rect(0, 0, Cam.targetTexture.width, Cam.targetTexture.height), 0, 0);   
        
		screenshot.Apply();

		RenderTexture.active = currentRT;

		// These bytes are the texture's raw RGB24 pixel data, not an encoded image file.
		byte[] bytes = screenshot.GetRawTextureData(); 
		Destroy(screenshot);
        
        SaveFiles.SaveFile(MapFilePath.GetFilePath(false, true, true), mapName + MapFilePath.previewImagetype, bytes, null);

		ScreenshotCam.enabled = false;
    }

    void LetterBoxScreenShotCamera()
    {
        // Clearing first lets the camera fit only the map currently in the editor.
        CameraManager.Instance.Clear();

        SetCornersForAllInMapMaker();

        CameraManager.Instance.SetCameraToVolumeBounds(ScreenshotCam);
    }

    void SetCornersForAllInMapMaker()
    {
        foreach(Corners c in FindObjectsOfType<Corners>())
        {
            c.AddCornersToCamManager();
        }

        foreach(MapMakerBlock block in FindObjectsOfType<MapMakerBlock>())
        {
            MapLoader.AddCornerOfBlocktoCamMan(block.GetData(Coord.Zero));
        }
    }
}
