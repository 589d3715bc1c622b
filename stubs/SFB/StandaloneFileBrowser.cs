// Stand-in for the native file dialog plug-in: no dialog opens here, so there is no choice.
namespace SFB
{
    public static class StandaloneFileBrowser
    {
        public static string[] OpenFilePanel(string title, string directory, string extension, bool multiselect)
        {
            UnityEngine.Debug.Log("File dialog: " + title + " at " + directory);
            return new string[0];
        }
    }
}
