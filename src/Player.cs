/*
 * Sets up and runs one in-game character. Initialise registers it in Refs.Ref.Players, then either
 * places a dummy at (15,15) and deactivates it, or wires up team, side, sound pan, AI, art,
 * colour, block, movement, build cursor, name and controls. Its score is read from the current
 * match by team number. Death goes through Died, which records and reports the event, then calls
 * ActualDie for visuals, grid removal and the team update before telling the match. IAmDead makes
 * each of these run once.
 */
using GameSparks.Api.Messages;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour
{
    public LazerGrrlAnimator Anim = new LazerGrrlAnimator();
    public PlayerInfo Pinfo;
    public Team _Team;
    public ControlScheme _ControlScheme;
    public ColourPalette Colour;
    public Build _Build;
    public Block _Block;
    [System.NonSerialized]
    public AIController _AIController;
    public SpineColourer _SpineColourer;
    public PlayerInGameName NameDisplay;
    public Move _Move;
    public FreeMove _FreeMove;
    public AudioSource Buy, Sell, Hurt, Die, PlaceBlock, PickupBlock, Negatory;
    bool hurting;
    [System.NonSerialized]
    public bool IAmDead;
    bool aidead;
    
    /// <summary>
    /// Falls back to 0 when there is no match, no score table or no entry for this player's team.
    /// Teammates share one score.
    /// </summary>
    public int Score
    {
        get
        {
            if (Refs.Ref.GM._Match == null)
            {
                return 0;
            }

            if (Refs.Ref.GM._Match.Scores == null)
            {
                return 0;
            }

            if (!Refs.Ref.GM._Match.Scores.ContainsKey(Pinfo.TeamNum))
            {
                return 0;
            }

            return Refs.Ref.GM._Match.Scores[Pinfo.TeamNum];
        }
    }

    public void Initialise(PlayerInfo pinfo)
    {
        Pinfo = pinfo;
        // Registered first, so later setup steps can look this player up by number.
        Refs.Ref.Players[pinfo.PlayerNum] = this;

        if (pinfo.Dummy)
        {
            DummySetup();
        }
        else
        {
            SetTeam();
            SetLeftRightPlayerRefs();
            SetSFXPan();
            SetAI();
            // SpawnArt must run before SetColour, which uses the _SpineColourer it finds.
            // SetColour must run before NameDisplay.Init, which reads Colour.
            SpawnArt();
            SetColour();
            _Block.PlayerNum = pinfo.PlayerNum;
            _Block.TeamNum = pinfo.TeamNum;
            _Block.Init();
            _Move.Initialise(pinfo.LeftOrRight);

            // A cursor is created only when none is assigned, so a second Initialise reuses the
            // existing one.
            if (_Build == null)
            {
                _Build = Instantiate(Refs.Ref._Prefabs.Cursor).GetComponent<Build>();
            }

            _Build.Initialise(this);
            NameDisplay.Init(this);
            AssignControlScheme();

            // Right-side players turn to face left only after the build cursor exists, because
            // Mirror positions its build zone.
            if (pinfo.LeftOrRight == LeftRight.Right)
            {
                Mirror();
            }
        }
    }

    void SetTeam()
    {
        Refs.Ref.Teams.TeamMemberAdded(this);
        _Team = Refs.Ref.Teams.Teams[Pinfo.TeamNum];
    }

    void SetLeftRightPlayerRefs()
    {
        if (Pinfo.LeftOrRight == LeftRight.Left)
        {
            Refs.Ref.PlayersBySide[LeftRight.Left] = this;
        }
        else
        {
            Refs.Ref.PlayersBySide[LeftRight.Right] = this;
        }
    }

    void SetAI()
    {
        if (!Pinfo.AI)
        {
            return;
        }

        _AIController = gameObject.AddComponent<AIController>();
        _AIController.Init(this);
    }

    void SpawnArt()
    {
        var art = Instantiate(Refs.Ref._Prefabs.GetCharacterArt((Characters)Pinfo.Appearance.BodyNum), transform);
        _SpineColourer = art.GetComponent<SpineColourer>();
        Anim.Initialise(art.GetComponentInChildren<Spine.Unity.SkeletonAnimation>());
    }

    /// <summary>
    /// Hurt, death and block sounds are always panned by side. Buy, Sell and Negatory are panned
    /// only in Local or ConTute matches.
    /// </summary>
    void SetSFXPan()
    {
        float pan = SFXPanDecider.GetPanValue(Pinfo.LeftOrRight);
        Hurt.panStereo = pan;
        Die.panStereo = pan;
        PlaceBlock.panStereo = pan;
        PickupBlock.panStereo = pan;

        if (Refs.Ref.GM._Match != null)
        {
            if (Refs.Ref.GM._Match.MatchType == SpecialMatchType.Local || Refs.Ref.GM._Match.MatchType == SpecialMatchType.ConTute)
            {
                Buy.panStereo = pan;
                Sell.panStereo = pan;
                Negatory.panStereo = pan;
            }
        }
    }

    public void AssignControlScheme()
    {
        _ControlScheme = ControlScheme.GetScheme(this);
    }

    /// <summary>
    /// Only local, human, non-dummy players outside demo matches take input. For them this switches
    /// input to character control and registers the player number.
    /// </summary>
    public void AssignControls()
    {
        if (Pinfo.AI || Pinfo.Dummy || Pinfo.ProperDummy)
        {
            return;
        }

        if (Pinfo._LocalOrRemote != LocalOrRemote.Local)
        {
            return;
        }

        if (Refs.Ref.GM._Match != null)
        {
            if (Refs.Ref.GM._Match.MatchType == SpecialMatchType.Demo)
            {
                return;
            }
        }
        
        InputManager.SetControllingWhat(ControllingWhat.Character);
        InputManager.Instance.AddLocalPlayer(Pinfo.PlayerNum);
    }

    /// <summary>
    /// Falls back to a default palette when the player's team is not registered.
    /// </summary>
    public ColourPalette TeamColour
    {
        get
        {
            if (Refs.Ref.Teams.Teams.ContainsKey(Pinfo.TeamNum))
            {
                return Refs.Ref._playerColours.GetPalette(Refs.Ref.Teams.Teams[Pinfo.TeamNum].Color);
            }

            return new ColourPalette();
        }
    }
    
    void DummySetup()
    {
        _Block.Position = new Coord(15, 15);
        gameObject.SetActive(false);
    }

    public void SetColour()
    {
        Colour = Refs.Ref._playerColours.GetPalette(Pinfo.Appearance.Colour);
        // The palette is shifted by the appearance's ColorOffset times
        // Constants.ShiftPlayerColourBy, so players with the same base colour can still look
        // different.
        _SpineColourer.Colourize(Colour.ReturnShifted(Pinfo.Appearance.ColorOffset * Constants.ShiftPlayerColourBy));
    }

    void Mirror()
    {
        _Move.ActualTurn(Direction.Left, true, false);
        Anim.SetAnimator(Direction.Left, false);
        _Build.PositionBuildZone(_Block.Position, Direction.Left);
    }

    /// <summary>
    /// Ignored while a yelp is pending, so repeated damage plays the hurt sound at most once per
    /// Constants.HurtingYelpInterval.
    /// </summary>
    public void StartHurting()
    {
        if (hurting)
        {
            return;
        }

        hurting = true;
        StartCoroutine(PlayHurtSFX());
    }

    public void SetDamageVisuals(float hpratio)
    {
        _SpineColourer.Damage(hpratio);
    }

    /// <summary>
    /// Plays once, waits, then clears hurting, so the loop body runs a single time per start.
    /// </summary>
    IEnumerator PlayHurtSFX()
    {
        while (hurting)
        {
            Hurt.Play();
            yield return new WaitForSeconds(Constants.HurtingYelpInterval);
            hurting = false;
        }
    }

    /// <summary>
    /// Records the death when recording is on and reports it to the server only for local players.
    /// It then ends the character and tells the match.
    /// </summary>
    public void Died()
    {
        if (IAmDead)
        {
            return;
        }

        if (GameRecorder.Recording)
        {
            GameRecorder.RecordAction(new RecordedActionPlayerDie(Pinfo.PlayerNum));
        }

        if (Pinfo._LocalOrRemote == LocalOrRemote.Local)
        {
            MyGSManager.Instance.MyGrrlSploded(Pinfo.PlayerNum);
        }

        // ActualDie updates Teams before the match is told, so the dead player is already counted
        // when OldMatch looks for a winning team.
        ActualDie();
        Refs.Ref.GM._Match.PlayerDied(Pinfo.PlayerNum);
        IAmDead = true;
    }

    /// <summary>
    /// OldMatch also calls this directly for a disconnected player, which skips recording and
    /// reporting.
    /// </summary>
    public void ActualDie()
    {
        if (IAmDead)
        {
            return;
        }

        IAmDead = true;
        var particle = Instantiate(Refs.Ref._Prefabs.DorreriaPlayerSplosion, transform.position, Quaternion.identity).GetComponent<DorreriaParticleColourer>();
        particle.SetColor(Colour);
        GameObject.Instantiate(Refs.Ref._Prefabs.PlayerDeath);
        _SpineColourer.gameObject.SetActive(false);
        _Build.gameObject.SetActive(false);
        Refs.Ref._SolidsGrid.RemoveHere(_Block.Position, _Block, true);
        NameDisplay.gameObject.SetActive(false);
        Refs.Ref.Teams.PlayerDied(this);
    }
}
