/*
 * Fades a set of renderers and UI components between a shown and a hidden alpha. Init records each
 * component's current colour as one end state and derives the other end with colorfromalpha and
 * Min or Max, depending on whether the things start Visible. Fade then runs FadeLerp, which lerps
 * every component between those two arrays through an AnimationCurve and calls an optional
 * callback at the end. Component kinds are resolved once into FadeTypes, so GetColour and
 * SetColour can switch on them each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Used to fade out sprites and images
/// suggested for transitioning between menus, screens, cutscenes etc.
/// </summary>
public class FadeThingInOut : MonoBehaviour
{
    /// <summary>
    /// NotFadeable covers any component whose exact type is not one of the listed ones; such
    /// entries read as white and are never written.
    /// </summary>
    enum FadeTypes { NotFadeable, Mesh, Sprite, RawImage, UIImage, UIText, UICanvasGroup };

    [Tooltip("Drag components to fade here")]
    public Component[] ThingsToFade;
    [Tooltip("do these things start faded in or out?")]
    public bool Visible = true;
    [Tooltip("The amount of time it takes to fade")]
    public float FadeTime = 1.0f;
    [Tooltip("The maximum alpha value the image will fade to")]
    public float Max = 1.0f;
    [Tooltip("The minimum alpha value the image will fade to")]
    public float Min;
    public bool FadeOnAwake;
    public float Delay;
    public AnimationCurve InCurve = AnimationCurve.Linear(0,0,1,1);
    public AnimationCurve OutCurve = AnimationCurve.Linear(0,0,1,1);

    //spriterenderers, rawimage, images, CanvasGroup, text

    List<FadeTypes> TypesOfThingsTofade;
    /// <summary>
    /// Per-component colours for the shown and hidden states, indexed like ThingsToFade and rebuilt
    /// by every Init call.
    /// </summary>
    Color[] InColour;
    Color[] OutColor;

    /// <summary>
    /// Set by Init, so Fade only initialises on its own when nothing called Init first.
    /// </summary>
    bool Inited;
    void Awake()
    {
        Init();
        if (FadeOnAwake)
        {

            // A Delay of zero or less fades inside Awake itself; otherwise Invoke schedules
            // FadeNow by name.
            if (Delay <= 0)
            {
                FadeNow();
            }
            else
            {
                Invoke("FadeNow", Delay);
            }
        }
    }

    void FadeNow()
    {
        // Fades to the opposite of the current state, for example out when Visible is true.
        Fade(!Visible);
    }

    public void Init()
    {
        GetTypes();
        // The current colours are taken as the state the things are in now: when visible they
        // become InColour and the hidden colours use Min; when hidden they become OutColor and the
        // shown colours use Max.
        if (Visible)
        {
            GetOriginalColours(ref InColour, ref OutColor, Min);
        }
        else
        {
            GetOriginalColours(ref OutColor, ref InColour, Max);
        }
        Inited = true;
    }

    void GetTypes()
    {
        TypesOfThingsTofade = new List<FadeTypes>();
        foreach (Component thing in ThingsToFade)
        {
            // Matching is on the exact runtime type, so a subclass of Image, for example, ends up
            // NotFadeable.
            System.Type type = thing.GetType();
            TypesOfThingsTofade.Add(TypeToEnum(type));
        }
    }

    void GetOriginalColours(ref Color[] one, ref Color[] two, float other)
    {
        one = new Color[ThingsToFade.Length];
        two = new Color[ThingsToFade.Length];

        for (int a = 0; a < ThingsToFade.Length;a++ ){
            one[a] = GetColour(a);
            two[a] = one[a].colorfromalpha(other);
        }
    }

    /// <summary>
    /// Changing Min needs a fresh Init, which re-reads the components' current colours; Min only
    /// feeds in when Visible is true at that moment.
    /// </summary>
    public void Fade(bool inout,float fadetime, float min,EmptyCallback callback = null){
        FadeTime = fadetime;
        Min = min;
        Init();
        Fade(inout, callback);
    }

    public void Fade(bool inout, float fadetime, EmptyCallback callback = null)
    {
        FadeTime = fadetime;
        Fade(inout, callback);
    }

    public void Fade(bool inout, EmptyCallback callback = null)
    {
        if(!Inited){
            Init();
        }
        // inout true means fade in. A fade only runs when it changes the state; StopAllCoroutines
        // cancels any fade in progress, and the new fade starts from the full from-array rather
        // than from the current colours.
        if (inout && !Visible)
        {
            StopAllCoroutines();
            StartCoroutine(FadeLerp(OutColor, InColour, inout,InCurve, callback));
        }
        else if (!inout && Visible)
        {
            StopAllCoroutines();
            StartCoroutine(FadeLerp(InColour, OutColor, inout, OutCurve, callback));
        }
        else
        {
            //You're trying to fade something in when its already in or OUT when its already out. WTF?
			if(callback != null){
				// Nothing needs fading, but the callback still runs at once so code waiting on it
				// carries on.
				callback();
			}
        }
    }

    /// <summary>
    /// Writes the alpha straight to every component without touching Visible or the stored colours,
    /// so a later Fade still lerps between the colours captured by Init.
    /// </summary>
    public void SetAlphas(float alpha)
    {
        for (int a = 0; a < ThingsToFade.Length; a++)
        {
            Color col = GetColour(a);
            col = col.colorfromalpha(alpha);
            SetColour(a, col);
        }
 
    }

    IEnumerator FadeLerp(Color[] from, Color[] to, bool endstate,AnimationCurve curve, EmptyCallback callback)
    {
        // Visible flips at the start, so a second Fade in the same direction during this lerp is
        // treated as already done.
        Visible = endstate;
        float nowtime = 0;

        //SOFORT!! the actual fadin's here!
        while (nowtime < FadeTime)
        {
            nowtime += Time.deltaTime;
            // With FadeTime 1 and frames of 0.25 s, ratio goes 0.25, 0.5, 0.75, 1, and each value
            // is mapped through the curve before lerping.
            float ratio = nowtime / FadeTime;

            for (int a = 0; a < ThingsToFade.Length; a++)
            {
                Color col = Color.Lerp(from[a], to[a], curve.Evaluate(ratio));

                SetColour(a, col);
            }
            yield return null;
        }

        //finish off
        for (int a = 0; a < ThingsToFade.Length; a++)
        {
            // Lands on the target colours even if the curve does not end at 1.
            SetColour(a, to[a]);
        }

        if (callback != null)
        {
            callback();
        }

    }

    FadeTypes TypeToEnum(System.Type thing)
    {
        if (thing == typeof(MeshRenderer))
        {
            return FadeTypes.Mesh;
        }
        else if (thing == typeof(SpriteRenderer))
        {
            return FadeTypes.Sprite;
        }
        else if (thing == typeof(RawImage))
        {
            return FadeTypes.RawImage;
        }
        else if (thing == typeof(Image))
        {
            return FadeTypes.UIImage;
        }
        else if (thing == typeof(Text))
        {
            return FadeTypes.UIText;
        }
        else if (thing == typeof(CanvasGroup))
        {
            return FadeTypes.UICanvasGroup;
        }
        else
        {
            return FadeTypes.NotFadeable;
        }
    }

    Color GetColour(int index)
    {
        switch (TypesOfThingsTofade[index])
        {

            case FadeTypes.Mesh:
                return (ThingsToFade[index] as MeshRenderer).material.color;
            case FadeTypes.Sprite:
                return (ThingsToFade[index] as SpriteRenderer).color;
            case FadeTypes.RawImage:
                return (ThingsToFade[index] as RawImage).color;
            case FadeTypes.UIImage:
                return (ThingsToFade[index] as Image).color;
            case FadeTypes.UIText:
                return (ThingsToFade[index] as Text).color;
            case FadeTypes.UICanvasGroup:
                // A CanvasGroup only has an alpha, so it is read as white with that alpha, and
                // SetColour writes back only the alpha.
                return Color.white.colorfromalpha((ThingsToFade[index] as CanvasGroup).alpha);
            default:
                return Color.white;
        }
    }

    void SetColour(int index, Color col)
    {
        // Components destroyed since Init compare equal to null under Unity's overloaded == and
        // are skipped.
        if (ThingsToFade[index] == null){
            return;
        }
        switch (TypesOfThingsTofade[index])
        {

            case FadeTypes.Mesh:
                (ThingsToFade[index] as MeshRenderer).material.color = col;
                break;
            case FadeTypes.Sprite:
                (ThingsToFade[index] as SpriteRenderer).color = col;
                break;
            case FadeTypes.RawImage:
                (ThingsToFade[index] as RawImage).color = col;
                break;
            case FadeTypes.UIImage:
                (ThingsToFade[index] as Image).color = col;
                break;
            case FadeTypes.UIText:
                (ThingsToFade[index] as Text).color = col;
                break;
            case FadeTypes.UICanvasGroup:
                (ThingsToFade[index] as CanvasGroup).alpha = col.a;
                break;
        }
    }
}
