/*
 * Mirrors log lines to an on-screen text panel that Shift+G shows or hides.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Pelrazo
{
    public class GJ_VisualDebugger : MonoBehaviour
    {
        public static GJ_VisualDebugger Instance;
        public GameObject DebugCanvas;
        public Text DebugText;

        void Awake()
        {
            GJ_VisualDebugger.Instance = this;
        }


        /// <summary>
        /// With no instance the line is dropped entirely, not even sent to the Unity console. Each
        /// entry is followed by a blank line.
        /// </summary>
        public static void AddLine(string newline)
        {
            if (GJ_VisualDebugger.Instance == null) { return; }

            Debug.Log(newline);
            GJ_VisualDebugger.Instance.DebugText.text += newline + "\n\n";
        }


        public void Update()
        {
            if (Input.GetKey(KeyCode.LeftShift) && Input.GetKeyDown(KeyCode.G))
            {
                this.DebugCanvas.SetActive(!this.DebugCanvas.activeSelf);
            }
        }
    }

}
