/*
 * Drives the Spine animation shared by the pre-match VS screen and the post-match win/lose screen,
 * and pins characters, colour squares and scores to its bones every frame. Winlose sets each
 * side's body, colours, scores, labels and winner character, then queues the animation and spawns
 * the menu a second later; MatchFound does the VS equivalent. Static rematch and quit calls go
 * through Instance. CurrentMenu blocks a second quit-only menu and enables VS bone-following.
 */
using Rewired;
using Spine;
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WinLoseAnimationHandler : MonoBehaviour
{
    public static WinLoseAnimationHandler Instance;

    public SkeletonAnimation WinLoseVSAnim;
    public Transform Grrl;
    public Transform LTron;
    public SpineColourer GrrlColorer;
    public SpineColourer TronColorer;
    public MeshRenderer[] Txts;
    
    public Transform WinSquareParent;
    public Transform LoseSquareParent;
    public MeshRenderer WinSquare;
    public MeshRenderer LoseSquare;
    public Transform WinTxt;
    public Transform LoseTxt;
    public TextMesh WinNum;
    public TextMesh LoseNum;

    public Transform GrrlTxt;
    public Transform TronTxt;
    public GameObject GrrlAltTxt;
    public GameObject TronAltTxt;

    public Transform VS;
    public GameObject GiantLazer;
    public GameObject GiantLazerTwo;

    public MenuSpawner Menu;

    public Rematch WinnerRematchReady;
    public Rematch LoserRematchReady;

    public AudioSource Hey;

    private Transform WinnerSpine;
    private Transform LoserSpine;

    private Menus CurrentMenu;

    /// <summary>
    /// No-op before any handler exists. The winner flag picks which Rematch slot is marked ready;
    /// for the loser, its character's renderer also moves to the ultraontop sorting layer, which
    /// needs LoserSpine already assigned.
    /// </summary>
    public static void PlayerReadyForRematch(bool winner, bool sayhey = false)
    {
        if (Instance == null)
        {
            return;
        }

        if (sayhey)
        {
            Instance.Hey.Play();
        }
       
        if (winner)
        {
            Instance.WinnerRematchReady.RematchReady();
            
        }
        else
        {
            Instance.LoserRematchReady.RematchReady();
            
            //give toplayer
            Instance.LoserSpine.GetComponentInChildren<MeshRenderer>().sortingLayerName = "ultraontop";
        }



    }

    public static void OtherPlayerQuit(bool winplayer)
    {
        if (Instance == null)
        {
            return;
        }

        // Repeated quit notices are ignored once the quit-only menu is open.
        if (Instance.CurrentMenu == Menus.WinLoseQuitOnly)
        {
            return;
        }

         Instance.SpawnQuitOnlyMenu(winplayer);
    }

    private void SpawnQuitOnlyMenu(bool winplayer)
    {
        Menu.SpawnMenu(Menus.WinLoseQuitOnly);
        CurrentMenu = Menus.WinLoseQuitOnly;

        // The quitting side's slot is first marked ready (including the loser's sorting change)
        // and then marked gone.
        PlayerQuit(winplayer);
    }

    private void PlayerQuit(bool winner)
    {
        PlayerReadyForRematch(winner);

        if (winner)
        {
            WinnerRematchReady.IveGone();
        }
        else
        {
            LoserRematchReady.IveGone();
        }
    }

    private void Awake()
    {
        Instance = this;

        WinSquare.sortingLayerName = LoseSquare.sortingLayerName = "megaontop";

        foreach(MeshRenderer txt in Txts)
        {
            txt.sortingLayerName = "megaontop";
        }

    }

    public void Winlose(int winPlyrIndex, int losePlyrIndex)
    {
        //set up bodys

        foreach (Player ply in Refs.Ref.Players.Values)
        {
            if (ply.Pinfo.LeftOrRight == LeftRight.Left)
            {
                ply.Pinfo.Appearance.BodyNum = 0;
            }
            else if (ply.Pinfo.LeftOrRight == LeftRight.Right)
            {
                ply.Pinfo.Appearance.BodyNum = 1;
            }

        }

        SetupWinnerAndLoser(winPlyrIndex, losePlyrIndex);


        SetAnimation(WinLoseVS.Winlose);
    }

    private void SetupWinnerAndLoser(int winPlyrIndex,int losePlyrIndex)
    {
        WinSquare.material.color = Refs.Ref.Players[winPlyrIndex].Colour.BaseColour;
        LoseSquare.material.color = Refs.Ref.Players[losePlyrIndex].Colour.BaseColour;

        SetSpineColors();

        // Scores are indexed by team number, not player index.
        WinNum.text = Refs.Ref.GM._Match.Scores[Refs.Ref.Players[winPlyrIndex].Pinfo.TeamNum].ToString();
        LoseNum.text = Refs.Ref.GM._Match.Scores[Refs.Ref.Players[losePlyrIndex].Pinfo.TeamNum].ToString();

        // When the winner is body 0, the labels are swapped before names are filled and Grrl
        // becomes WinnerSpine, following the UP_ bones. Example: the Left player wins, so body 0,
        // so Grrl follows UP_chr and LTron follows B_chr.
        if (Refs.Ref.Players[winPlyrIndex].Pinfo.Appearance.BodyNum == 0)
        {
            SwapNames();
        }
        SetupNames();

        if (Refs.Ref.Players[winPlyrIndex].Pinfo.Appearance.BodyNum == 0)
        {
            WinnerSpine = Grrl;
            LoserSpine = LTron;
        }
        else
        {
            WinnerSpine = LTron;
            LoserSpine = Grrl;
        }


    }

    private void SetSpineColors()
    {
        // Each player's body picks the colourer; if two players share a body, the later one in
        // enumeration overwrites the earlier.
        foreach (Player ply in Refs.Ref.Players.Values)
        {
            if (ply.Pinfo.Appearance.BodyNum == 0) 
            {
                GrrlColorer.Colourize(ply.Colour);
            }
            else if (ply.Pinfo.Appearance.BodyNum == 1)
            {
                TronColorer.Colourize(ply.Colour);
            }
        
        }
    }

    private void SetupNames()
    {
        foreach(KeyValuePair<int,Player> ply in Refs.Ref.Players)
        {
           
            // A player with a null name keeps the default mesh label; otherwise the alternate UI
            // Text shows the name and every mesh renderer under that label is hidden.
            if (ply.Value.Pinfo.Name != null)
            {
                if (ply.Value.Pinfo.Appearance.BodyNum == 0)
                {
                    GrrlAltTxt.SetActive(true);
                    foreach ( MeshRenderer childtxt in GrrlTxt.gameObject.GetComponentsInChildren<MeshRenderer>() )
                    {
                        childtxt.enabled = false;
                    }
                    GrrlAltTxt.GetComponentInChildren<Text>().text = ply.Value.Pinfo.Name;
                }
                else if (ply.Value.Pinfo.Appearance.BodyNum == 1)
                {
                    TronAltTxt.SetActive(true);
                    foreach (MeshRenderer childtxt in TronTxt.gameObject.GetComponentsInChildren<MeshRenderer>())
                    {
                        childtxt.enabled = false;
                    }
                    TronAltTxt.GetComponentInChildren<Text>().text = ply.Value.Pinfo.Name;
                }
            }


        }
    }

    private void SwapNames()
    {
        // Swaps the two labels' parents and world positions; assigning parent keeps world
        // position, so each label is moved explicitly afterwards. Calling it twice restores the
        // layout.
        Transform Grrlpar = GrrlTxt.transform.parent;
        Vector3 Grrlpos = GrrlTxt.transform.position;
        
        GrrlTxt.transform.parent = TronTxt.transform.parent;
        GrrlTxt.transform.position = TronTxt.transform.position;
        
        TronTxt.transform.parent = Grrlpar;
        TronTxt.transform.position = Grrlpos;
       
    }

    public void MatchFound()
    {

        SetAnimation(WinLoseVS.VS);

        SetSpineColors();
    }

    public void SetAnimation(WinLoseVS whichanim)
    {
        switch (whichanim)
        {
            case WinLoseVS.Winlose:
                GotoWinLose();
            break;
            case WinLoseVS.VS:
                GotoVS();
            break;
        }
    }

    void GotoWinLose()
    {

        // AddAnimation with delay 0 queues behind whatever is on track 0, so the intro plays once
        // and the loop follows.
        WinLoseVSAnim.AnimationState.AddAnimation(0, "winlose_in", false, 0);
        WinLoseVSAnim.AnimationState.AddAnimation(0, "winlose_loop", true, 0);

        StartCoroutine(SpawnWinLoseMenu(1f));

    }

    IEnumerator SpawnWinLoseMenu(float timetowait)
    {
        // WaitForSecondsRealtime ignores Time.timeScale, so the delay holds even when the game is
        // paused or slowed.
        yield return new WaitForSecondsRealtime(timetowait);

        // A non-null PlayerLeftIsWinner opens the quit-only menu, its value choosing the winner or
        // loser slot; null opens the regular menu with the spectator flag.
        if (Refs.Ref.GM._Match.PlayerLeftIsWinner != null)
        {
            SpawnQuitOnlyMenu((bool)Refs.Ref.GM._Match.PlayerLeftIsWinner);
        }
        else
        {
            Menu.SpawnMenu(Menus.WinLose, MatchManager.AmISpectator());
            CurrentMenu = Menus.WinLose;
        }

        // The scale is multiplied, so each call compounds on the current MenuParent scale.
        Menu.MenuParent.localScale *= Constants.WinLoseMenuScale;

    }

    void GotoVS()
    {
        // Palettes 0 and 1 are fallbacks, replaced by the colours of the first Left and first
        // Right player found.
        ColourPalette col1 = Refs.Ref._playerColours.GetPalette(0);
        ColourPalette col2 = Refs.Ref._playerColours.GetPalette(1);

        foreach (Player ply in Refs.Ref.Players.Values)
        {
            if (ply.Pinfo.LeftOrRight == LeftRight.Left)
            {
                col1 = Refs.Ref._playerColours.GetPalette(ply.Pinfo.Appearance.Colour);
                break;
            }
        }
        foreach (Player ply in Refs.Ref.Players.Values)
        {
            if (ply.Pinfo.LeftOrRight == LeftRight.Right)
            {
                col2 = Refs.Ref._playerColours.GetPalette(ply.Pinfo.Appearance.Colour);
                break;
            }
        }

        VS.gameObject.SetActive(true);

        // VS has no winner: Grrl is fixed to the UP_ bones and LTron to B_, with the left palette
        // on WinSquare and the right on LoseSquare.
        LoserSpine = LTron;
        WinnerSpine = Grrl;

        WinNum.gameObject.SetActive(false);
        LoseNum.gameObject.SetActive(false);
       
        // Both labels shift 6.5 units along their local negative x (Translate defaults to local
        // space) and are always swapped here, unlike Winlose, where the swap depends on the
        // winner.
        GrrlTxt.Translate(-6.5f, 0, 0);
        TronTxt.Translate(-6.5f, 0, 0);

        SwapNames();
        SetupNames();


        LoserSpine.GetComponentInChildren<MeshRenderer>().sortingLayerName = "ultraontop";
        WinnerSpine.GetComponentInChildren<MeshRenderer>().sortingLayerName = "ultraontop";

        WinSquare.material.color = col1.BaseColour;
        LoseSquare.material.color = col2.BaseColour;


        WinLoseVSAnim.AnimationState.AddAnimation(0, "VS", false, 0);

        // Setting VS is what makes Update start calling VSMovement.
        CurrentMenu = Menus.VS;
    }

    void Update()
    {
        TransformsFollowBones();
        if (CurrentMenu == Menus.VS)
        {
            VSMovement();
        }
        
    }

    void VSMovement()
    {
        // Pins the VS label and both lazer objects to their bones only while the VS screen is up.
        SpineTools.FollowBoneWithThing(WinLoseVSAnim, VS,               "VS",             true,   false,      true,       false,      false);
        SpineTools.FollowBoneWithThing(WinLoseVSAnim, GiantLazer.transform,  "B_megaLazer",       true,   false,      false,      false,       true);
        SpineTools.FollowBoneWithThing(WinLoseVSAnim, GiantLazerTwo.transform,  "UP_megaLazer",       true,   false,      false,      false,       true);
    }


    void TransformsFollowBones()
    {

        // UP_ bones carry the winner-side character, square and score; B_ bones carry the loser
        // side.
        SpineTools.FollowBoneWithThing(WinLoseVSAnim, WinnerSpine, "UP_chr", true, true, true, false, false);
        SpineTools.FollowBoneWithThing(WinLoseVSAnim, LoserSpine, "B_chr", true, true, true, false, false);

        SpineTools.FollowBoneWithThing(WinLoseVSAnim, WinSquareParent, "UP_line", true, false, true, false, false);
        SpineTools.FollowBoneWithThing(WinLoseVSAnim, LoseSquareParent, "B_line", true, false, true, false, false);

        SpineTools.FollowBoneWithThing(WinLoseVSAnim, WinTxt, "UP_number", false, false, true, true, false);
        SpineTools.FollowBoneWithThing(WinLoseVSAnim, LoseTxt, "B_number", false, false, true, true, false);


    }
}
