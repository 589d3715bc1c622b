/*
 * A single menu entry that shows a title, sizes a black backing box to the text, and fades the
 * text and box between highlighted and unhighlighted alpha. On activation it either toggles a bool
 * tweak or runs a callback. Inert titles have their box hidden and ignore activation and mouse
 * hover. Hover forwards the stored index to the menu spawner so it can select this item, and
 * clicks go through Activate.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyMenuItem : MonoBehaviour {

    public bool DoSetBlackBoxWidth = true;

    public TweakControlBool BoolTweak;

    public int ColorPaletteIndex = 11;

    private bool inertTitle;
    private int index;
    public Transform Bottom;

    public Text Text;

    public Image Box;
    public Image BlackBox;

    public Canvas _Canvas;

    protected EmptyCallback Del;

    private float origtextwidth;

    public void Init(string title, EmptyCallback callback, bool inertTitle, int index)
    {
        // The width is captured before the title is set, so it measures whatever text the prefab
        // held at its scale. SetBlackBoxWidth measures against this baseline.
        origtextwidth = Text.rectTransform.rect.width * Text.transform.localScale.x;

        Del = callback;
        Text.text = title;

        // text size is calculated on the next canvas update, so we also need to calc the box width on that update
        Canvas.ForceUpdateCanvases();

        SetBlackBoxWidth();

        Highlight(false);

        SetInertTitle(inertTitle);

        this.index = index;
        this.inertTitle = inertTitle;
    }

    void SetInertTitle(bool inertTitle)
    {
        if (inertTitle == false)
            return;

        Box.enabled = false;
    }

    void SetBlackBoxWidth()
    {
        if (DoSetBlackBoxWidth == false)
            return;

        // The text width may have changed slightly, so allow for that
        float changeintextwidth = ((Text.rectTransform.rect.width * Text.transform.localScale.x) - origtextwidth);

        // The box is 20 plus the width change. For example, text growing from 100 to 130 gives a
        // box of 50, and text shrinking by more than 20 makes the width negative.
        BlackBox.rectTransform.sizeDelta = new Vector2(20f + changeintextwidth, BlackBox.rectTransform.sizeDelta.y);
    }
    public virtual void Highlight(bool dohighlight, bool disablebox = false)
    {
        if (disablebox)
            Box.enabled = false;

        if (dohighlight)
        {
            // Only the alpha is taken from the palette colours, so the text and box keep their own
            // RGB.
            Text.color = Tools.colorfromalpha(Text.color, Refs.Ref._playerColours.MenuHighlighted.a);
            Box.color = Tools.colorfromalpha(Box.color, Refs.Ref._playerColours.MenuHighlighted.a);
        }
        else
        {
            Text.color = Tools.colorfromalpha(Text.color, Refs.Ref._playerColours.MenuBoxUnhighlighted.a);
            Box.color = Tools.colorfromalpha(Box.color, Refs.Ref._playerColours.MenuBoxUnhighlighted.a);
        }
    }

    public virtual void Navigate(Direction dir) {  }

    // return true if you handled left right and can consume it
    public virtual bool LeftRight(bool left) { return false; } 

    // return true if you consumed the activate
    public virtual bool Activate() {
        if (inertTitle)
            return false;

        // A bool tweak takes precedence, so when one is set the callback is never called.
        if (BoolTweak != null)
        {
            BoolTweak.Toggle();
            return true;
        }

        // Activation is reported as consumed even when there is no callback.
        if (Del != null)
            Del();
        return true;
    }
    public void MouseOver()
    {
        if (inertTitle)
            return;

        if(MenuSceneMan.Instance != null && MenuSceneMan.Instance.Spawner != null)
            MenuSceneMan.Instance.Spawner.MouseSelect(index);
        else
            FindObjectOfType<MenuSpawner>().MouseSelect(index);
    }

    public void MouseClick()
    {
        Activate();
    }
}
