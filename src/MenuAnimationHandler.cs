/*
 * Drives the menu background animator and colours the two menu characters and their lazer balls
 * and beams. A static Instance set in Awake lets static calls from elsewhere recolour the scene,
 * and Start paints it once from the local appearance. GotoMenu maps each menu to one of three
 * animator steps. For a one-step move it sets a next or previous bool; for a longer jump it plays
 * the target loop state directly. GetRoboCol and SetMenuGrrlColours choose a palette for the
 * second character that differs from the local colour index.
 */
using static Refs;
using UnityEngine;

public class MenuAnimationHandler : MonoBehaviour
{
    private static MenuAnimationHandler Instance;

    public Sprite MobileLogo;
    public SpriteRenderer LogoRen;

    public Animator PabsMenuAnimator;
    /// <summary>
    /// Holds the capped step after most moves, but the raw Menus value after CharacterCreator.
    /// </summary>
    private int currentMenuAnim = 0;

    public AllCharactersForMenu LtronColourer;
    public AllCharactersForMenu GrrlColourer;

    public SpriteRenderer TitleRen;
    public SpriteRenderer[] MyBalls;
    public SpriteRenderer[] TheirBalls;
    public DorreriaLazerBeam[] MyBeams;
    public DorreriaLazerBeam[] TheirBeams;

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        SetMyMenuCharacter(false);
        SetMenuGrrlColours();
        SetupLazersBallsAndBeams();
    }

    public void CharacterSelectMoveLazers()
    {
        PabsMenuAnimator.SetBool("CharacterChange", true);
    }

    public void GotoMenu(Menus whichmenu)
    {
        // Leaving CustomiseCharacter only plays the back transition, whatever the target is.
        if (currentMenuAnim == (int)Menus.CustomiseCharacter && whichmenu != Menus.CustomiseCharacter)
        {
            GoBack();
            return;
        }

        if (whichmenu == Menus.CharacterCreator)
        {
            currentMenuAnim = (int)whichmenu;
            GotoCharacterCustomisation();
            return;
        }

        // Menus values above 3 share step 3, and ExitGame is forced to step 1. From step 1 to step
        // 3 the gap is 2, so the target loop plays directly. From step 2 to step 3 only next is
        // set.
        int _tempAnimNum = Mathf.Min((int)whichmenu, 3);

        if (whichmenu == Menus.ExitGame)
        {
            _tempAnimNum = 1;
        }

        if (Mathf.Abs(_tempAnimNum - currentMenuAnim) > 1)
        {
            ExplicitGotoMenu(whichmenu);
            currentMenuAnim = _tempAnimNum;
            return;
        }

        if (_tempAnimNum > currentMenuAnim)
        {
            GoForward();
        }

        if (_tempAnimNum < currentMenuAnim)
        {
            GoBack();
        }

        currentMenuAnim = _tempAnimNum;
    }

    private void ExplicitGotoMenu(Menus whichmenu)
    {
        // GotoMenu overwrites this raw value with the capped step straight after the call.
        currentMenuAnim = (int)whichmenu;

        switch (whichmenu)
        {
            case Menus.StartMenu:
            case Menus.ExitGame:
                // Plays on layer 0 and skips the transition animations.
                PabsMenuAnimator.Play("1_loop", 0);
                break;
            case Menus.MainMenu:
                PabsMenuAnimator.Play("2_loop", 0);
                break;
            default:
                PabsMenuAnimator.Play("3_loop", 0);
                break;
        }
    }

    private void GoBack()
    {
        PabsMenuAnimator.SetBool("previous", true);
    }

    private void GoForward()
    {
        PabsMenuAnimator.SetBool("next", true);
    }

    private void GotoCharacterCustomisation()
    {
        PabsMenuAnimator.SetBool("CharacterSelect", true);
    }

    public void CharacterChanged()
    {
        PabsMenuAnimator.SetBool("CharacterChange", true);
    }

    /// <summary>
    /// By default the local side uses palette 0 and the other side palette 1. Null array entries
    /// are skipped by the setters.
    /// </summary>
    public void SetupLazersBallsAndBeams(int myColor = 0, int theirColor = 1)
    {
        foreach (SpriteRenderer ball in MyBalls)
        {
            SetALazerBallColor(ball, Ref._playerColours.GetPalette(myColor));
        }

        foreach (SpriteRenderer ball in TheirBalls)
        {
            SetALazerBallColor(ball, Ref._playerColours.GetPalette(theirColor));
        }

        foreach (DorreriaLazerBeam beam in MyBeams)
        {
            SetALazerBeamColor(beam, Ref._playerColours.GetPalette(myColor));
        }

        foreach (DorreriaLazerBeam beam in TheirBeams)
        {
            SetALazerBeamColor(beam, Ref._playerColours.GetPalette(theirColor));
        }
    }

    private void SetALazerBallColor(SpriteRenderer ren, ColourPalette pal)
    {
        if (ren == null)
        {
            return;
        }

        // Unity's Renderer.material gives this renderer its own material instance, so the colours
        // do not spread to other renderers sharing the asset.
        ren.material.SetColor("_Color1", pal.HighLightColour);
        ren.material.SetColor("_Color0", pal.BaseColour);
    }

    private void SetALazerBeamColor(DorreriaLazerBeam beam, ColourPalette pal)
    {
        if (beam == null)
        {
            return;
        }

        beam.SetColour(pal);
    }

    private static ColourPalette GetLocalColor()
    {
        return Ref._playerColours.GetPalette(Ref.LocalAppearance.Colour);
    }

    private static Characters GetLocalCharacter()
    {
        return (Characters)Ref.LocalAppearance.BodyNum;
    }

    private static ColourPalette GetRoboCol()
    {
        // Local colour 1 gives palette 0, and any other value gives palette 1, so the result never
        // equals the local colour index.
        if (Ref.LocalAppearance.Colour == 1)
        {
            return Ref._playerColours.GetPalette(0);
        }
        else
        {
            return Ref._playerColours.GetPalette(1);
        }
    }

    private static Characters GetTronIndex()
    {
        // BodyNum 1 shows LazerGrrl as the second character, and any other value shows RoboTron.
        if (Ref.LocalAppearance.BodyNum == 1)
        {
            return Characters.LazerGrrl;
        }
        else
        {
            return Characters.RoboTron;
        }
    }

    public static void SetMyMenuCharacter(bool setAllLazersToMe)
    {
        Instance.GrrlColourer.ShowCharacter(GetLocalCharacter(), GetLocalColor());
        Instance.LtronColourer.ShowCharacter(GetTronIndex(), GetRoboCol());
        // With setAllLazersToMe, both lazer sides take the local colour. Otherwise the other side
        // takes 0 when the local colour is 1, else 1, matching GetRoboCol.
        Instance.SetupLazersBallsAndBeams(Ref.LocalAppearance.Colour, setAllLazersToMe ? Ref.LocalAppearance.Colour : (Ref.LocalAppearance.Colour == 1 ? 0 : 1));
    }

    public static void SetMenuGrrlColours()
    {
        if (Instance == null)
        {
            return;
        }

        Instance.GrrlColourer.ShowCharacter(GetLocalCharacter(), GetLocalColor());
        Instance.SetupLazersBallsAndBeams(1, Ref.LocalAppearance.Colour);

        // The lazer colours set just above are replaced here. Local colour 1 gives the second
        // character palette 0 with lazers 0 and 1. Any other colour gives palette 1 with lazers 1
        // and the local colour.
        if (Ref.LocalAppearance.Colour == 1)
        {
            SetMenuTronColours(0, 1);
        }
        else
        {
            SetMenuTronColours(1, Ref.LocalAppearance.Colour);
        }
    }

    public static void SetMenuTronColours(int tronpalindex, int grrpallindex)
    {
        if (Instance == null)
        {
            return;
        }

        Instance.LtronColourer.ShowCharacter(GetTronIndex(), Ref._playerColours.GetPalette(tronpalindex));
        // Local-side lazers take tronpalindex and the other side takes grrpallindex.
        Instance.SetupLazersBallsAndBeams(tronpalindex, grrpallindex);
    }
}
