/*
 * Opens a single-file browser titled "Replays" at the replay folder, with no extension filter.
 */
using UnityEngine;
using SFB;

public class OpenReplayFolder : MonoBehaviour
{
	public void OpenTheFolder()
    {
        StandaloneFileBrowser.OpenFilePanel("Replays", ReplayFilePaths.GetFilePath(), "", false);
    }

}
