/*
 * Block is the component behind every grid piece: Init stamps its placement time and cell, sets
 * hit points once, and registers it with the solids, pipe or power grid, the team energy grid, the
 * lazer grid and the team base as its kind requires. Damage lowers hit points, or is passed to an
 * attached Infrastructure, updates the visuals and explodes the block at zero. OnDisable undoes
 * the registrations, so deactivating a block is enough to take it out of play. Elevate and
 * Delevate switch it between the small raised look used while carried and its normal placed look.
 */
using UnityEngine;

public class Block : MonoBehaviour {

    public float TimePlaced;

    public Things WhatAmI;
    public BlockTypes BlockType;
    public bool CannotDestroy;
    public bool UnPickupable;
    public bool SelfInit;

    public int PlayerNum;
    public int TeamNum;

    /// <summary>
    /// The default is replaced by HPSetter's value for WhatAmI the first time Init runs.
    /// </summary>
    public float HitPoints = 10.0f;
    public SpriteRenderer _Sprite;
    public BlockArt _BlockArt;
    /// <summary>
    /// Divisor for every health ratio below; it stays zero until InitHP has run.
    /// </summary>
    float StartingHitPoints;
    public bool DontTint;
    public bool Rotateable;
    public bool TintOnAwake;

    public Direction Facing;
    public DamageType HPType;

    public UniqueBlockID ID;
    public bool NoArt;

    Hurt hurter = new Hurt();

    [System.NonSerialized]
    public bool BeingDamaged;

    [System.NonSerialized]
    public bool DefenseBlock;

    [System.NonSerialized]
    public bool Restricted;

    [System.NonSerialized]
    public Coord Position;

    public bool SpawnArtOnAwake = true;

    public EnergyBlock Energon;

    public Player _Player;
    public Shop _Shop;
    public Infrastructure Infra;

    public int? FacingData;

    GameObject shadow;

    /// <summary>
    /// Art is spawned here, before Start or Init, so Tint and SetFacing find _BlockArt.
    /// </summary>
    void Awake () {
        if (SpawnArtOnAwake) {
            SpawnArt(WhatAmI);
        }
    }

    /// <summary>
    /// Returns early when NoArt is set or art already exists, so repeated calls never stack a
    /// second art object.
    /// </summary>
    public void SpawnArt (Things whatami) {
        if (NoArt) {
            return;
        }
        if (_BlockArt != null) {
            return;
        }
        _BlockArt = ArtSpawner.SpawnBlockArt (transform, whatami);
    }

    /// <summary>
    /// Only SelfInit blocks register themselves; the others wait for Build.ActualPlace to call
    /// Init.
    /// </summary>
    void Start () {
        if (SelfInit) {
            Init();
        }
    }



    /// <summary>
    /// Build calls this on every placement, including re-placing a block that was picked up, so
    /// each step here must tolerate running more than once.
    /// </summary>
    public void Init () {


        TimePlaced = Time.timeSinceLevelLoad;

        Position = new Coord (transform.position);

        InitHP();


        switch (BlockType) {

            case BlockTypes.Shop:
                Refs.Ref._SolidsGrid.BuildHere (Position, this);
            break;

            case BlockTypes.Power:
                Refs.Ref._PowerNodes.BuildHere (Position, this);
            // This returns instead of breaking, so power blocks skip the stacking check, neutral
            // tint, energy and Pgen registration below.
            return;

            case BlockTypes.None:
            break;

            default:
                if (AmIPipe()) {
                    Refs.Ref.PipeGrid.BuildHere(Position, this);

                } else {
                    Refs.Ref._SolidsGrid.BuildHere(Position, this);
                }
            break;

        }
        Refs.Ref._SolidsGrid.CheckForStacking (Position);


        if (PlayerNum==Constants.NeutralPlayerNum) {
            Tint (Refs.Ref._playerColours.GetPalette(Constants.NeutralPlayerColorPaletteIndex), false);
        }

        if (Energon != null) {
            Energon.SetFacing (Facing);
            Energon.Awake ();
            AddEnergonToEnergyGrid();
            if (WhatAmI == Things.Lazer) {
                LazerGrid.Instance.LazerPlaced(this);
            }
        }

        if (WhatAmI == Things.Pgen) {
            Infrastructure inf = ArenaRefs.Instance._BaseManager.GetABaseOfThisTeam(TeamNum);
            if (inf != null) {
                inf.AllMyPgens.Add(this);
            }
        }

    }

    void AddEnergonToEnergyGrid() {
        // Universal pipes only switch on their connection lines and join no team grid; a team with
        // no energy grid entry is skipped.
        if (AmIUniPipe()) {
            Energon.ConnectionLines.ForceTurnOnConnectionLines(this);
            return;
        }
        if (!ArenaRefs.Instance.TinfraMan.EnergyGrids.ContainsKey(TeamNum)) {
            return;
        }
        ArenaRefs.Instance.TinfraMan.EnergyGrids[TeamNum].AddToGrids(this);
    }

    /// <summary>
    /// Moves the block to the raised z, shrinks it to SmallifyRatio and flattens z scale to 0.05;
    /// Delevate restores all three.
    /// </summary>
    public void Elevate () {
        transform.position = Tools.ZofOther (transform.position, Constants.ElevatedBlockZpos);
        MakeSmall ();

        transform.localScale = Tools.ZofOther (transform.localScale, 0.05f);
    }

    public void Delevate () {
        MakeNormalSize ();
        transform.position = Tools.ZofOther (transform.position, 0.0f);

        transform.localScale = Tools.ZofOther (transform.localScale, 1f);
    }

    public void MakeSmall () {
        // The sign of x scale is kept so a mirrored block stays mirrored: x of -1 becomes
        // -SmallifyRatio.
        transform.localScale = new Vector3 (Constants.SmallifyRatio * (transform.localScale.x<0 ? -1:1), Constants.SmallifyRatio, 1);
    }

    public void MakeNormalSize () {
        transform.localScale = new Vector3 (1 * (transform.localScale.x<0 ? -1:1), 1, 1);
    }

    /// <summary>
    /// Ignored for blocks that are not Rotateable; for those that are, _BlockArt must exist.
    /// </summary>
    public void SetFacing (Direction dir) {
        if (!Rotateable) {
            return;
        }
        Facing = dir;

        _BlockArt.SetFacing (dir);
    }

    /// <summary>
    /// The HpInited guard means a picked-up block that is placed again keeps its damaged HP instead
    /// of resetting to full.
    /// </summary>
    void InitHP () {
        if (HpInited) {
            return;
        }
        HpInited = true;
        StartingHitPoints = HPSetter.GetHP (WhatAmI);
        HitPoints = StartingHitPoints;
    }

   public void SetHP (float hp) {
        HitPoints = hp;
        // Passes the total HP lost as the damage amount: starting at 10 and set to 4, the colour
        // step uses 6.
        SetColorBasedOnHp (StartingHitPoints - HitPoints);
    }

    void LateUpdate () {
        // Cleared after every frame's updates, so BeingDamaged reads true only within the frame it
        // was set.
        BeingDamaged = false;
    }

    public void Damage (float damage) {

        // A block tied to Infrastructure hands all damage to it and its own HitPoints are left
        // unchanged.
        if (Infra != null) {
            Infra.TakeDamage (damage);
            return;
        }

        HitPoints -= damage;

        if (HitPoints <= 0f) {
            Splode ();

        } else {
            if (_Player != null) {
                _Player.StartHurting();
            }
            if (_BlockArt != null) {
                _BlockArt.Hurt (HitPoints, damage, TeamNum);
            }
        }

        // Runs even after Splode; Unity's Destroy is deferred, so the object is still valid here.
        SetColorBasedOnHp(damage);
    }

    /// <summary>
    /// Player visuals take priority, then a plain sprite, then block art. The sprite path darkens
    /// by this hit's share only, so hits compound: 2 damage against 10 starting HP darkens by 0.2
    /// each time.
    /// </summary>
    void SetColorBasedOnHp (float damage) {
        if (_Player != null) {
            _Player.SetDamageVisuals (HitPoints / StartingHitPoints);

            return;
        }

        if (_Sprite != null) {
            float howMuch = damage / StartingHitPoints;
            _Sprite.color = Tools.Darken (_Sprite.color, howMuch);
            return;
        }

        if (_BlockArt != null) {
            _BlockArt.SetDamage (HitPoints / StartingHitPoints);
            return;
        }
    }

    /// <summary>
    /// Nothing happens during a ConTute match or for blocks owned by a remote player; player blocks
    /// go to Died, and others report their position to MyGSManager before exploding.
    /// </summary>
    public void Splode () {
        if (Refs.Ref.GM._Match != null && Refs.Ref.GM._Match.MatchType==SpecialMatchType.ConTute) {
            return;
        }
        if (Refs.Ref.Players.ContainsKey(PlayerNum) && Refs.Ref.Players[PlayerNum].Pinfo._LocalOrRemote == LocalOrRemote.Remote) {
            return;
        }
        if (_Player != null) {
            _Player.Died();
            return;
        }

        SplodeOut();
        ActualSplode();
    }

    /// <summary>
    /// Makes ActualSplode run at most once per block.
    /// </summary>
    bool dead;
    public void ActualSplode () {
        if (dead) {
            return;
        }
        dead = true;
        // An AI owner is told where it lost a defense block.
        if (DefenseBlock && Refs.Ref.Players[PlayerNum]._AIController != null) {
            Refs.Ref.Players[PlayerNum]._AIController.DefenseBlockSploded (Position);
        }

        RecordBlockSplode();

        GameObject.Instantiate (Refs.Ref._Prefabs.DorreriaBlockSplosion, transform.position, Quaternion.identity).GetComponent<DorreriaParticleColourer>().SetColor (Refs.Ref.Teams.GetTeamColour(TeamNum));
        GameObject.Instantiate (Refs.Ref._Prefabs.Splosion, transform.position, Quaternion.identity);
        if (Constants.GetControlBool(ControlPrefs.ScreenShake)) {
            ArenaRefs.Instance.CameraTrembler.Tremble();
        }

        // Infrastructure blocks are only deactivated rather than destroyed; OnDisable runs in both
        // cases.
        if (Infra != null) {
            Infra.Die();
            gameObject.SetActive(false);
        } else {
            Destroy(gameObject);
        }

    }

    void RecordBlockSplode () {
        if (GameRecorder.Recording == false) {
            return;
        }
        GameRecorder.RecordAction(new RecordedActionBlockDie(PlayerNum, Position));
    }

    void SplodeOut () {
        MyGSManager.Instance.MyBlockSploded (Position);
    }

    /// <summary>
    /// Runs on deactivation as well as destruction, including when Build disables a block it picks
    /// up, so a carried block is out of every grid, the pipe and power grids among them.
    /// </summary>
    public void OnDisable () {
        // All three grids are cleared whatever the block type, so removal does not depend on where
        // Init put it.
        Refs.Ref._SolidsGrid.RemoveHere (Position, this);
        Refs.Ref.PipeGrid.RemoveHere (Position, this);
        Refs.Ref._PowerNodes.RemoveHere (Position, this);
        if (Energon != null) {
            EnergyGrids eg = ArenaRefs.Instance.TinfraMan.GetMyTeamsEnergyGrid(TeamNum);
            if (eg != null) {
                eg.RemoveFromGrids(this);
            }
            if (WhatAmI == Things.Lazer) {
                LazerGrid.Instance.LazerUnplaced(this);
            }
        }
        if (WhatAmI == Things.Pgen) {
            Infrastructure inf = ArenaRefs.Instance._BaseManager.GetABaseOfThisTeam(TeamNum);
            if (inf != null && inf.AllMyPgens.Contains(this)) {
                inf.AllMyPgens.Remove(this);
            }
        }

    }

    /// <summary>
    /// Looks up the palette by index and tints without forcing, so DontTint still applies.
    /// </summary>
    public void Tint (int colourindex) {
        Tint (Refs.Ref._playerColours.GetPalette(colourindex), false);
    }

    public void Tint (ColourPalette col, bool force = false) {
        if (!force && DontTint) {
            return;
        }
        if (_Sprite != null) {
            _Sprite.color = col.BaseColour;
        }
        if (_BlockArt != null) {
            _BlockArt.SetColour (col);
        }
    }

    /// <summary>
    /// Scales the price by remaining health and rounds: full price 5 at 2.5 of 10 HP gives 1.25,
    /// which rounds to 1. Lerp clamps the ratio to the range 0 to 1, so HP above the start still
    /// yields full price.
    /// </summary>
    public int CalculatePrice (int fullprice) {
        return Mathf.RoundToInt (Mathf.Lerp (0, fullprice, HitPoints / StartingHitPoints));
    }

    public bool AmIPipe () {
        return WhatAmI==Things.PipeSegment;
    }

    public bool AmIUniPipe () {
        // Only pipes owned by the universal player number count.
        return AmIPipe() && PlayerNum==Constants.UniversalPlayerNum;
    }

    bool HpInited;


}
