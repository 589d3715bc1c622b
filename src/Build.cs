/*
 * Build is a player's build cursor: Action buys, sells, places or picks up at BuildPos, and the
 * carried block lives in inHand, disabled and parented under the cursor. Methods ending in In
 * apply an action received from elsewhere, such as a remote peer or playback. Methods ending in
 * Out send a local action to MyGSManager and the recorder, and return early for remote players so
 * nothing is sent twice. Each action ends through UnHold or EnableReticle, which keep the reticle
 * and tractor beam in step with whether something is held.
 */
using UnityEngine;
using System.Collections.Generic;

public class Build : MonoBehaviour {

    public Coord BuildPos = new Coord(1, 0);
    public PabsTractorBeamColourer TractorBeam;
    /// <summary>
    /// Incremented before each new ID is made, so the first shop purchase uses 3.
    /// </summary>
    int TotalBlocksBought = 2;
    Block inHand;
    public Player _Player;
    public SpriteRenderer Reticle;

    public void Initialise (Player playa) {
        _Player = playa;
        // Starts one cell right of a left-side player and one cell left of a right-side player.
        BuildPos = playa._Block.Position + (playa.Pinfo.LeftOrRight==LeftRight.Left ? new Coord(1, 0) : new Coord(-1 , 0));
        transform.position = BuildPos.ToVec3(0);
        Reticle.color = playa.Colour.HighLightColour;
        TractorBeam.Colourize (playa.Colour);
    }

    public bool AreYeHoldin () {
        return inHand != null;
    }

    public Things WhatAreYeHoldin () {
        if (inHand==null) {
            return Things.Nothing;
        }
        return inHand.WhatAmI;
    }

    public UniqueBlockID WhatsIDofThingYereHoldin () {
        if (inHand==null) {
            return null;
        }
        return inHand.ID;
    }

    public void PositionBuildZone (Coord grlpos, Direction dir) {
        BuildPos = grlpos + DirectionTools.DirToCoord(dir);
        if (Constants.CursorReflect) {
            ReflectCursor(grlpos, dir);

        }
        transform.position = BuildPos.ToVec3(0);
    } 

    /// <summary>
    /// If the cell ahead is outside the map, the cursor flips to the opposite side: facing right at
    /// (0,0) with (1,0) outside gives (-1,0). The flipped cell is not checked again.
    /// </summary>
    void ReflectCursor (Coord grlpos, Direction dir) {
        if (!ArenaRefs.Instance._VolumesManager.IsThisWithinMapVolumes (BuildPos)) {
            BuildPos = grlpos + DirectionTools.DirToCoord (DirectionTools.Reverse(dir));
        }
    }

    public void BuyIn (Things ting, Coord shoppos) {
        // Because a shop purchase is requested, ActualBuy replaces the team argument with the
        // shop's team whenever a shop is found at shoppos.
        ActualBuy (ting, null, shoppos, true, 999);
        if (GameRecorder.Recording) {
            GameRecorder.RecordAction (new RecordedActionBuy (_Player.Pinfo.PlayerNum, ting, shoppos));
        }
    }

    void BuyOut (Things ting, Coord shoppos) {
        if (_Player.Pinfo._LocalOrRemote == LocalOrRemote.Remote) {
            return;
        }
        MyGSManager.Instance.IHaveBought (ting, shoppos);
        if (GameRecorder.Recording) {
            GameRecorder.RecordAction (new RecordedActionBuy (_Player.Pinfo.PlayerNum, ting, shoppos));
        }
    }

    /// <summary>
    /// Replays a placement: any held block is discarded, a fresh block with the given ID is
    /// spawned, moved to pos and placed with the supplied HP. The team comes from the ID's player,
    /// so id must not be null.
    /// </summary>
    public void PlaceIn (Coord pos, Things ting, float hp, Direction facing, UniqueBlockID id) {
        if (inHand != null) {
            Destroy(inHand.gameObject);
        }

        ActualBuy (ting, id, Coord.Zero, false, Refs.Ref.Players[id.PlayerNum]._Team.TeamNum);
        inHand.transform.position = pos.ToVec3(0);
        ActualPlace (pos, facing, hp);

        if (GameRecorder.Recording) {
            GameRecorder.RecordAction (new RecordedActionPlace (_Player.Pinfo.PlayerNum, ting, pos, facing, hp));
        }


    }

    void PlaceOut (Coord pos, Things ting, float hp, Direction facing, UniqueBlockID id) {
        if (_Player.Pinfo._LocalOrRemote == LocalOrRemote.Remote) {
            return;
        }
        // HP is sent rounded and never below 1.
        MyGSManager.Instance.IHavePlaced (pos, ting, Mathf.Max (1, Mathf.RoundToInt (hp)), facing, id);
        if (GameRecorder.Recording) {
            GameRecorder.RecordAction (new RecordedActionPlace (_Player.Pinfo.PlayerNum, ting, pos, facing, hp));
        }
    }

    public void PickUpIn (Coord pos, Things ting, float health, UniqueBlockID id) {

        if (inHand != null) {
            Destroy(inHand.gameObject);
        }
        // The block is first removed from the grid at pos, then a matching copy is spawned in hand
        // with the sent health.
        Refs.Ref._SolidsGrid.RemotePickUp (pos, _Player.Pinfo.PlayerNum);
        ActualBuy (ting, id, Coord.Zero, false, Refs.Ref.Players[id.PlayerNum]._Team.TeamNum);
        inHand.SetHP (health);
        if (!PlayBack.noSFX) {
            _Player.PickupBlock.Play();
        }
        DupeChecker.BlockPickedUpByRemote(id, _Player.Pinfo.PlayerNum);
        if (GameRecorder.Recording) {
            GameRecorder.RecordAction (new RecordedActionPickup (_Player.Pinfo.PlayerNum, pos, ting, health));
        }
    }

    void PickUpOut (Coord pos, Things ting, float health, UniqueBlockID id) {
        if (_Player.Pinfo._LocalOrRemote == LocalOrRemote.Remote) {
            return;
        }
        MyGSManager.Instance.IHavePickedUp (pos, ting, health, id);

        if (GameRecorder.Recording) {
            GameRecorder.RecordAction (new RecordedActionPickup (_Player.Pinfo.PlayerNum, pos, ting, health));
        }

    }

    public void SellIn (Coord shoppos) {
        ActualSell (shoppos);
    }

    void SellOut (Coord shoppos) {
        if (_Player.Pinfo._LocalOrRemote == LocalOrRemote.Remote) {
            return;
        }
        MyGSManager.Instance.IHaveSold (shoppos);
    }


    /// <summary>
    /// One-shot tutorial hook: when set, the next Action press only runs it and clears it.
    /// </summary>
    public EmptyCallback TuteMessageCallback;

    /// <summary>
    /// The order matters: the tutorial hook is checked first, then a shop at the cursor (sell when
    /// holding, buy otherwise), and only then place or pick up.
    /// </summary>
    public void Action () {
        ConTuteTriggers.ActionPressed (_Player.Pinfo.PlayerNum);
        if (TuteMessageCallback != null) {
            TuteMessageCallback();
            TuteMessageCallback = null;
            return;
        }


        if (Refs.Ref._SolidsGrid.IsSomethingHere(BuildPos)) {
            if (Refs.Ref._SolidsGrid.GetThingHere (BuildPos).BlockType==BlockTypes.Shop) {
                if (inHand != null) {
                    Sell();
                } else {
                    Buy();
                }
                return;
            }

        }

        if (inHand != null) {

            Place();
        } else {
            // The surrounded-place counter resets whenever the player is empty-handed.
            surroundedtries = 0;
            if (Refs.Ref._SolidsGrid.IsAnyBlockHere(BuildPos)) {
                Pickup();
            }
        }
    }

    int surroundedtries = 0;

    public void YouAreHoldingDupe () {
        if (inHand==null) {
            return;
        }
        Destroy (inHand.gameObject);
        inHand = null;
        _Player.Anim.UnGrab(_Player._Move.Facing);
        EnableReticle (true);
    }

    public void RotateHeldBlock (Direction dir) {
        inHand.SetFacing (dir);
    }

    /// <summary>
    /// Returns false on the first neighbour that is both empty and inside the map.
    /// </summary>
    bool AmISurrounded () {
        foreach (Coord adjacent in _Player._Block.Position.VonNeumann()) {
            if (!Refs.Ref._SolidsGrid.IsSomethingHere(adjacent) && VolumesManager.Instance.IsThisWithinMapVolumes (adjacent)) {
                return false;
            }
        }
        return true;
    }

    void Place () {
        if (!ArenaRefs.Instance._VolumesManager.IsThisWithinMapVolumes (BuildPos)) {
            return;
        }
        if (PlaceRestricted) {
            return;
        }

        // When the target is taken and every neighbour is blocked, failed presses are counted;
        // past SurroundedMaxPlaceTries the held block is destroyed.
        if (Refs.Ref._SolidsGrid.IsSomethingHere(BuildPos)) {
            if (AmISurrounded()) {
                surroundedtries++;
                if (surroundedtries>Constants.SurroundedMaxPlaceTries) {
                    DestroyHeld();
                    surroundedtries = 0;
                }
            } else {
                surroundedtries = 0;
            }

            _Player._Move.Rotating = false;
            _Player.Negatory.Play();
            return;
        }
        // With lazer rotation on, the first press only enters rotating mode and a second press
        // places.
        if (Refs.Ref.GameOptions.RotateLazers && inHand.WhatAmI == Things.Lazer) {
            if (!_Player._Move.Rotating) {
                _Player._Move.Rotating = true;
                return;
            }
        }
        _Player._Move.Rotating = false;


        ActualPlace (BuildPos, inHand.Facing);
    }

    /// <summary>
    /// DupeChecker runs first, then facing and owner are set before Init registers the block in the
    /// grids. hp is applied after Init, because Init sets starting HP on a fresh block and would
    /// otherwise leave it at full.
    /// </summary>
    void ActualPlace (Coord pos, Direction facing, float? hp = null) {
        DupeChecker.DestroyDupesOnGrid(inHand.ID);
        inHand.SetFacing (facing);
        inHand.PlayerNum = _Player.Pinfo.PlayerNum;
        inHand.Delevate();
        inHand.transform.parent = null;
        inHand.enabled = true;
        inHand.Init();
        if (hp.HasValue) {
            inHand.SetHP (hp.Value);
        }
        PlaceOut (pos, inHand.WhatAmI, inHand.HitPoints, facing, inHand.ID);
        UnHold();
    }

    void DestroyHeld () {
        Destroy (inHand.gameObject);
        UnHold();
    }

    void UnHold () {
        if (!PlayBack.noSFX) {
            _Player.PlaceBlock.Play();
        }
        _Player.Anim.UnGrab(_Player._Move.Facing);
        EnableReticle (true);
        inHand = null;
    }

    void Pickup () {


        inHand = Refs.Ref._SolidsGrid.GetThingHere(BuildPos);
        // Rejected when absent, unpickupable, owned by another team unless universal, restricted
        // while pickups are restricted, or a player.
        if (inHand==null || inHand.UnPickupable || (inHand.TeamNum!=_Player._Block.TeamNum && inHand.TeamNum!=Constants.UniversalPlayerNum) || (PickupRestricted && inHand.Restricted) || inHand.WhatAmI==Things.Player) {
            _Player.Negatory.Play();
            inHand = null;
            return;
        }
        // Disabling fires Block.OnDisable, which takes the block out of every grid while it is
        // carried.
        inHand.enabled = false;
        inHand.transform.parent = transform;
        inHand.Elevate();
        if (!PlayBack.noSFX) {
            _Player.PickupBlock.Play();
        }
        _Player.Anim.Grab (_Player._Move.Facing, true);
        EnableReticle (false);

        DupeChecker.DestroyDupesOnGrid(inHand.ID);

        PickUpOut (BuildPos, inHand.WhatAmI, inHand.HitPoints, inHand.ID);


    }

    public bool BuyRestricted;
    public List<Things> CanOnlyBuyThese;
    public List<Things> HytuteShoppingList;
    public bool shoppingListRestricted;
    public bool SellRestricted;
    public bool PlaceRestricted;
    public bool PickupRestricted;

    void Buy () {

        Block shopblok = Refs.Ref._SolidsGrid.GetThingHere(BuildPos);
        if (shopblok!=null) {
            // Shops of another team are ignored silently, without the negatory sound.
            if (shopblok.TeamNum != Constants.UniversalPlayerNum && shopblok.TeamNum != _Player._Block.TeamNum) {
                return;
            }
            Shop shop = shopblok._Shop;
            // A null from CanIAffordThis means the team cannot pay.
            if (shop.CanIAffordThis() == null) {
                _Player.Negatory.Play();
                return;
            }

            Things shopselling = shop.WhatISell;
            if (CheckConTuteBuyRestriction (shopselling) || CheckHybridTuteRestriction (shopselling)) {
                _Player.Negatory.Play();
                return;
            }


            if (!_Player.Pinfo.AI && !PlayBack.noSFX) {
                _Player.Sell.Play();
            }
            TotalBlocksBought++;

            ActualBuy (shopselling, UniqueBlockIDGenerator.CreateUniqueBlockID(shopblok.TeamNum, TotalBlocksBought, MyGSManager.WhatsMyPeerID()), shopblok.Position, true, shopblok.TeamNum);
        }
    }

    bool CheckHybridTuteRestriction (Things shopselling) { // called shopping list restriction: if a shop is hit that isn't on the current order, then it results in a fail
        if (!shoppingListRestricted) {
            return false;
        }
        // A matching entry is removed, so each entry on the list allows one purchase; the search
        // runs from the end and removes the last match.
        for (int i = HytuteShoppingList.Count-1; i>-1; i--) {
            if (HytuteShoppingList[i] == shopselling) {
                HytuteShoppingList.RemoveAt(i);
                return false;
            }
        }
        return true;
    }

    bool CheckConTuteBuyRestriction (Things shopselling) { // Buy Restricted: If a shop other than a "CanOnlyBuyThese" is hit, ConTute is shatered
        if (BuyRestricted) {
            foreach (Things ting in CanOnlyBuyThese) {
                if (shopselling==ting) {
                    return false;
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// When bought in a shop, the shop's price is charged through Transact and the energy slot, and
    /// the team is taken from the shop. Any held block is destroyed before the new one is spawned
    /// under the cursor. A team number at or above NeutralPlayerNum becomes both owner and team;
    /// otherwise the block belongs to this player.
    /// </summary>
    void ActualBuy (Things ting, UniqueBlockID id, Coord shoppos, bool actuallyBoughtInShop, int blokTeamNum) {

        Block shopblok = null;
        if (actuallyBoughtInShop) {
            Block shopblok2 = Refs.Ref._SolidsGrid.GetThingHere(shoppos);
            if (shopblok2 != null && shopblok2._Shop != null) {
                shopblok = shopblok2;
                shopblok._Shop.Transact (-Buyable.GetPrice (shopblok._Shop.WhatISell));
                shopblok._Shop._EnergySlot.BoughtFrom(Buyable.GetPrice(shopblok._Shop.WhatISell));
                blokTeamNum = shopblok.TeamNum;
            }
        }

        if (inHand != null) {
            Destroy(inHand.gameObject);
            inHand = null;
        }

        GameObject blok = GameObject.Instantiate (Refs.Ref._Prefabs.GetThing(ting), transform);

        inHand = blok.GetComponent<Block>();

        inHand.ID = id;

        inHand.Tint (Refs.Ref.Teams.GetTeamColour (blokTeamNum));

        inHand.PlayerNum = (blokTeamNum >= Constants.NeutralPlayerNum ? blokTeamNum : _Player._Block.PlayerNum);
        inHand.TeamNum = (blokTeamNum >= Constants.NeutralPlayerNum ? blokTeamNum : _Player._Block.TeamNum);

        inHand.SetFacing (GetDefaultInHandFacing (shopblok));
        inHand.Elevate();
        _Player.Anim.Grab (_Player._Move.Facing, true);
        EnableReticle (false);
        BuyOut (ting, shoppos);
    }

    /// <summary>
    /// With lazer rotation on, a new block copies the shop's facing; otherwise it faces away from
    /// the player's side.
    /// </summary>
    Direction GetDefaultInHandFacing (Block shop) {
        if (Refs.Ref.GameOptions.RotateLazers && shop != null) {
            return shop.Facing;
        } else {
            return DirectionTools.Reverse(DirectionTools.LeftRightToDirection (_Player.Pinfo.LeftOrRight));
        }
    }

    void Sell () {

        // Action has already confirmed a block here, so shopblok is not null.
        Block shopblok = Refs.Ref._SolidsGrid.GetThingHere(BuildPos);
        if (shopblok.TeamNum != Constants.UniversalPlayerNum && shopblok.TeamNum != _Player.Pinfo.TeamNum) {
            _Player.Negatory.Play();
            return;
        }
        if (SellRestricted) {
            _Player.Negatory.Play();
            return;
        }
        if (!_Player.Pinfo.AI && !PlayBack.noSFX) {
            _Player.Buy.Play();
        }
        ActualSell(shopblok.Position);
        SellOut (shopblok.Position);

    }

    void ActualSell (Coord shoppos) {
        if (GameRecorder.Recording) {
            GameRecorder.RecordAction (new RecordedActionSell (_Player.Pinfo.PlayerNum, shoppos));
        }
        if (inHand != null) {
            // The refund is the held block's Buyable price scaled by its remaining health, so a
            // half-broken block returns about half.
            int portionofprice = inHand.CalculatePrice (inHand.GetComponent<Buyable>().Price);
            Refs.Ref._SolidsGrid.GetThingHere(shoppos)._Shop.Transact(portionofprice);
            Destroy(inHand.gameObject);
        }
        _Player.Anim.UnGrab (_Player._Move.Facing);
        EnableReticle (true);
        inHand = null;
    }

    /// <summary>
    /// The reticle shows only when nothing is held, and the tractor beam only when something is.
    /// </summary>
    void EnableReticle (bool on) {
        Reticle.enabled = on;
        TractorBeam.gameObject.SetActive (!on);
    }
}
