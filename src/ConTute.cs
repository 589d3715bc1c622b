/*
 * Runs a step-by-step tutorial from a fixed array of ConTuteMessage steps. Each step shows its
 * text, a highlight and a mask, and sets input restrictions through Activate. A coroutine then
 * polls the step's Check every frame until both red (player 1) and blue (player 2) have finished
 * it. Advance hides the visuals and, after 0.3 seconds, shows the next step. In single-player the
 * AI plays blue: GiveAICommand either marks blue done or tells the AI to buy or place. After the
 * last step, PlayOn lifts every restriction and starts a local match.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One tutorial step. The base version is finished once each player presses A (Space for red,
/// Return for blue); subclasses replace the red and blue checks with buy or place conditions.
/// </summary>
class ConTuteMessage
{
    public MultiLangMessage Message;
    public int? Highlight;
    public int? Mask;
    public bool RestrictPickup;
    /// <summary>
    /// These latch: once a side is done it is never checked again. The step objects are built once
    /// in ConTute's array field, so the flags last for the life of that component.
    /// </summary>
    protected bool redDone;
    protected bool blueDone;
    public bool Immob;

    /// <summary>
    /// Immob defaults to true, so plain steps freeze both players. Highlight and mask are indices
    /// into ConTute's Highlights and Masks arrays, and null shows none.
    /// </summary>
    public ConTuteMessage(MultiLangMessage msg , bool immob = true, int? highlight = null, int? mask = null, bool restrictPickup= false)
    {
        Highlight = highlight;
        Mask = mask;
        Message = msg;
        Immob = immob;
        RestrictPickup = restrictPickup;
    }

    /// <summary>
    /// Called once per frame by ConTute.Check. It returns true only when both sides have latched
    /// done, at which point ConTute advances.
    /// </summary>
    public bool Check(ConTute contute)
    {
        if (!redDone)
        {
            redDone = CheckRed(contute);
        }
        if (!blueDone)
        {
            blueDone = CheckBlue(contute);
        }

        // In single-player, once the human (red) is done but the AI's blue side is not, the AI is
        // pushed to full speed so the human waits less.
        if (contute.SinglePlayer && redDone && !blueDone )
        {
            contute.SpeedUpAI();
        }

        return blueDone && redDone;
    }

    /// <summary>
    /// Used by GiveAICommand on plain steps, so in single-player only red's press is needed.
    /// </summary>
    public void BlueDoneByAI()
    {
        blueDone = true;
    }

    /// <summary>
    /// Called once by AdvancePartTwo when the step is shown. It sets freezing from Immob and turns
    /// the buy, sell and place restrictions on.
    /// </summary>
    public virtual void Activate()
    {
        Immobiliser.ImmobilisePlayers(Immob);
        Immobiliser.PlayersCanOnlyBuyThis(true);
        Immobiliser.PlayersCantSell(true);
        Immobiliser.PlayersCantPlace(true);
    }

    protected virtual bool CheckRed(ConTute contute)
    {
        return CheckAOnController(1, contute.PressARed, contute);
    }

    protected virtual bool CheckBlue(ConTute contute)
    {
        return CheckAOnController(2, contute.PressABlue, contute);
    }

    /// <summary>
    /// A press counts if ConTuteTriggers recorded an action for this player this frame, or on the
    /// player's keyboard key. The prompt is hidden on the press frame, and because Check stops
    /// calling this once the side is done, it stays hidden.
    /// </summary>
    bool CheckAOnController(int playerindex , GameObject pressAmessage , ConTute contute)
    {
        bool down = ConTuteTriggers.IsThisPlayerDownThisFrame(playerindex);

        if (playerindex == 1 && Input.GetKeyDown(KeyCode.Space))
        {
            down = true;
        }
        if (playerindex == 2 && Input.GetKeyDown(KeyCode.Return))
        {
            down = true;
        }

        pressAmessage.SetActive(!down);

        if (down)
        {
            contute.Beep.Play();
        }

        return down;
    }
}

/// <summary>
/// A step that completes for a player as soon as that player holds any block. It does not check
/// which block is held; Activate is what limits buying to ting.
/// </summary>
class ConTuteMessageBuy : ConTuteMessage
{
    public Things ting;

    public ConTuteMessageBuy(MultiLangMessage msg, Things ting, int? highlight = null) : base(msg, false, highlight)
    {
        this.ting = ting;
    }

    public override void Activate()
    {
        Immobiliser.ImmobilisePlayers(false);
        Immobiliser.PlayersCanOnlyBuyThis(true, ting);
        Immobiliser.PlayersCantSell(true);
        Immobiliser.PlayersCantPlace(true);
    }

    protected override bool CheckRed(ConTute contute)
    {
        return CheckBought(1, contute);
    }

    protected override bool CheckBlue(ConTute contute)
    {
        return CheckBought(2, contute);
    }

    /// <summary>
    /// On success it turns off this player's highlight at the step's index and shows their Done
    /// marker.
    /// </summary>
    bool CheckBought(int playerindex , ConTute contute)
    {
        if (Refs.Ref.Players[playerindex]._Build.AreYeHoldin())
        {
            if (Highlight != null)
            {
                contute.GetHighLights(playerindex)[(int)Highlight].SetActive(false);
            }
            contute.GetDone(playerindex).SetActive(true);
            return true;
        }

        return false;
    }
}


/// <summary>
/// A step that completes when the grid cell at the player's coordinate holds a block of type ting.
/// RestrictPickup is passed as true, so once the step ends Advance restricts every block.
/// </summary>
class ConTuteMessagePlace : ConTuteMessage
{
    public Things ting;
    public Coord bluecord;
    Coord redcord;
    
    public ConTuteMessagePlace(MultiLangMessage msg, Things ting, Coord redcord, Coord bluecord, int? highlight = null) : base(msg, false, highlight, null, true)
    {
        this.ting = ting;
        this.redcord = redcord;
        this.bluecord = bluecord;
    }

    public override void Activate()
    {
        Immobiliser.ImmobilisePlayers(false);
        Immobiliser.PlayersCanOnlyBuyThis(true);
        Immobiliser.PlayersCantSell(true);
        Immobiliser.PlayersCantPlace(false);
    }

    /// <summary>
    /// GiveAICommand(false) at step start skips lazer placement, so here the AI is told to place
    /// its lazer only after red has placed one. Red is not checked again after this, so the command
    /// is sent once.
    /// </summary>
    protected override bool CheckRed(ConTute contute)
    {
        bool placed = CheckPlaced(redcord, 1, contute);
        if (contute.SinglePlayer && ting == Things.Lazer && placed)
        {
            contute.GiveAICommand(true);
        }
        return placed;
    }

    protected override bool CheckBlue(ConTute contute)
    {
        return CheckPlaced(bluecord, 2, contute);
    }
    /// <summary>
    /// After a match, the block is marked Restricted and the player's PlaceRestricted is set.
    /// </summary>
    bool CheckPlaced(Coord cord, int playerindex, ConTute contute)
    {
        Block block = Refs.Ref._SolidsGrid.GetThingHere(cord, playerindex);
        if (block != null && block.WhatAmI == ting)
        {
            block.Restricted = true;
            if (Highlight != null)
            {
                contute.GetHighLights(playerindex)[(int)Highlight].SetActive(false);
            }
            contute.GetDone(playerindex).SetActive(true);
            Refs.Ref.Players[playerindex]._Build.PlaceRestricted = true;
            return true;
        }
        return false;
    }
}

/// <summary>
/// Each player must have a Pgen at (x, 2) and a Wall at (x, 1), with x = 3 for red and x = 13 for
/// blue. Activate allows buying only Wall and Pgen.
/// </summary>
class ConTuteMessageSecondReactor : ConTuteMessage
{
    public ConTuteMessageSecondReactor(MultiLangMessage msg , int? highlight = null) : base(msg, false, highlight)
    {

    }

    public override void Activate()
    {
        Immobiliser.ImmobilisePlayers(false);
        Immobiliser.PlayersCanOnlyBuyThis(true, Things.Wall , Things.Pgen);
        Immobiliser.PlayersCantSell(true);
        Immobiliser.PlayersCantPlace(false);
    }

    protected override bool CheckRed(ConTute contute)
    {
        return CheckPlaced(3, 1, contute);
    }

    protected override bool CheckBlue(ConTute contute)
    {
        return CheckPlaced(13, 2, contute);
    }

    /// <summary>
    /// Worked example: red has a Pgen at (3,2) but nothing at (3,1), so pgendone is true and
    /// walldone is false, and the method returns false. A found block is still marked Restricted
    /// even when its partner is missing.
    /// </summary>
    bool CheckPlaced(int Xcord , int playerindex, ConTute contute)
    {
        // Each call drops a type from CanOnlyBuyThese the first time the player is seen holding
        // it.
        CheckBought(playerindex, Things.Pgen);
        CheckBought(playerindex, Things.Wall);
        bool pgendone = false;
        bool walldone = false;

        Block pgen = Refs.Ref._SolidsGrid.GetThingHere(new Coord(Xcord, 2), playerindex);
        Block wall = Refs.Ref._SolidsGrid.GetThingHere(new Coord(Xcord, 1), playerindex);
        if (pgen != null && pgen.WhatAmI == Things.Pgen)
        {
            pgen.Restricted = true;
            pgendone = true;
        }

        if (wall != null && wall.WhatAmI == Things.Wall)
        {
            wall.Restricted = true;
            walldone = true;
        }

        if (pgendone && walldone)
        {
            if (Highlight != null)
            {
                contute.GetHighLights(playerindex)[(int)Highlight].SetActive(false);
            }
            contute.GetDone(playerindex).SetActive(true);
            // After success, both buying and placing are restricted for this player.
            Refs.Ref.Players[playerindex]._Build.BuyRestricted = true;
            Refs.Ref.Players[playerindex]._Build.PlaceRestricted = true;
            return true;
        }
        return false;
    }

    void CheckBought(int playerindex , Things thing)
    {
        if (Refs.Ref.Players[playerindex]._Build.AreYeHoldin() && 
            Refs.Ref.Players[playerindex]._Build.WhatAreYeHoldin() == thing &&
            Refs.Ref.Players[playerindex]._Build.CanOnlyBuyThese.Contains(thing))
        {
            Refs.Ref.Players[playerindex]._Build.CanOnlyBuyThese.Remove(thing);
        }
    }
}

/// <summary>
/// Tutorial driver component. It owns the step list, the index of the current step, and the UI
/// objects that steps switch on and off.
/// </summary>
public class ConTute : MonoBehaviour {

    public GameObject Visuals; //object to turn off
    /// <summary>
    /// In two-player mode SetTwoPlayer replaces this with OldPressARed.
    /// </summary>
    public GameObject PressARed;
    public GameObject OldPressARed;
    public GameObject PressABlue;
    public GameObject DoneRed;
    public GameObject DoneBlue;
    public Text MainTxt;
    /// <summary>
    /// Highlights belongs to red and HighlightsR to blue. SetHighLight loops over Highlights.Length
    /// and uses the same index into HighlightsR, so HighlightsR must be at least as long.
    /// </summary>
    public GameObject[] Highlights;
    public GameObject[] HighlightsR;
    public GameObject[] Masks;
    public GameObject SkipText;
    public AudioSource Beep;
    public GameObject HighlightsRParent;
    /// <summary>
    /// Holds one sprite per Masks entry, in the same order, and is applied only in two-player mode.
    /// </summary>
    public Sprite[] TwoPlayerMasks;

    /// <summary>
    /// Array order is the tutorial order, and the trailing numbers are the indices. Highlight 10
    /// appears only if Highlights has at least 11 entries, since SetHighLight matches only existing
    /// indices. Steps 9 and 10 pick the gamepad text in a demo build.
    /// </summary>
    ConTuteMessage[] Messages = new ConTuteMessage[] {
        new ConTuteMessage(Constants.ConTuteMessages[ConTuteMsgs.RUReady]) ,  //0
        new ConTuteMessage(Constants.ConTuteMessages[ConTuteMsgs.ThisEbank] , true, 0 , 0 , true),//1
        new ConTuteMessage(Constants.ConTuteMessages[ConTuteMsgs.StoreEhere] , true , 0 , 0),//2
        new ConTuteMessage(Constants.ConTuteMessages[ConTuteMsgs.ThisShop], true, 1, 1), //3
        new ConTuteMessage(Constants.ConTuteMessages[ConTuteMsgs.BuyBlocksHere], true, 1, 1), //4
        new ConTuteMessage(Constants.ConTuteMessages[ConTuteMsgs.BlocksCostE] ),//5
        new ConTuteMessage(Constants.ConTuteMessages[ConTuteMsgs.ThesePrices] , true , 2 , 2),//6
        new ConTuteMessage( Constants.ConTuteMessages[ConTuteMsgs.ThisIsYourIncomeGauge],  true, 10, 3), //7
        new ConTuteMessage(Constants.ConTuteMessages[ConTuteMsgs.GaugeShowsZeroIncome] , true, 10 , 3), //8

        new ConTuteMessage(Constants.DemoBuild ? Constants.ConTuteMessages[ConTuteMsgs.MoveControlsGamePad] :Constants.ConTuteMessages[ConTuteMsgs.MoveControls], false), //9
        new ConTuteMessage(Constants.DemoBuild ? Constants.ConTuteMessages[ConTuteMsgs.ActionControlsGamePad] : Constants.ConTuteMessages[ConTuteMsgs.ActionControls], false), //10
        new ConTuteMessageBuy(Constants.ConTuteMessages[ConTuteMsgs.BuyReactor] , Things.Pgen, 3) ,//11
        new ConTuteMessagePlace(Constants.ConTuteMessages[ConTuteMsgs.PlaceReactor] , Things.Pgen , new Coord(3,8) , new Coord(13,8) , 4),//12
        new ConTuteMessage( Constants.ConTuteMessages[ConTuteMsgs.ReactorOnFuelMakesE] , false), //13
        new ConTuteMessage(Constants.ConTuteMessages[ConTuteMsgs.YourReactorMakingE], false), //14
        new ConTuteMessage(Constants.ConTuteMessages[ConTuteMsgs.ReactorNotConnected] , false), //15 
        new ConTuteMessageBuy(Constants.ConTuteMessages[ConTuteMsgs.BuyWall] , Things.Wall , 5),//16
        new ConTuteMessagePlace(Constants.ConTuteMessages[ConTuteMsgs.PlaceWall] , Things.Wall , new Coord(3, 9), new Coord(13, 9) , 6),//17
        new ConTuteMessage( Constants.ConTuteMessages[ConTuteMsgs.ReactorNowConnected] , false),//18
        new ConTuteMessage( Constants.ConTuteMessages[ConTuteMsgs.UAreEarning] , false),//19
        new ConTuteMessageSecondReactor(Constants.ConTuteMessages[ConTuteMsgs.BuildAnotherReactor] , 7 ) , //20
        new ConTuteMessage( Constants.ConTuteMessages[ConTuteMsgs.GaugeShowsTwoIncome],  false, 10, 3), //21
        new ConTuteMessage(Constants.ConTuteMessages[ConTuteMsgs.GoalIsDestroy], false), //22
        new ConTuteMessageBuy(Constants.ConTuteMessages[ConTuteMsgs.BuyLazer] , Things.Lazer , 8),//23
        new ConTuteMessagePlace(Constants.ConTuteMessages[ConTuteMsgs.PlaceLazer] , Things.Lazer , new Coord(4,1), new Coord(12,1) , 9),//24
        new ConTuteMessage( Constants.ConTuteMessages[ConTuteMsgs.LazersConsume] , false),//25
        new ConTuteMessage( Constants.ConTuteMessages[ConTuteMsgs.GaugeShowsOneIncomeNow] , false, 10, 3), //26
        new ConTuteMessage( Constants.ConTuteMessages[ConTuteMsgs.IfGuageIsPink] , false, 10, 3), //27
        new ConTuteMessage(Constants.ConTuteMessages[ConTuteMsgs.SellLazers] , false), //28 
        new ConTuteMessage(Constants.ConTuteMessages[ConTuteMsgs.PlayOn], false) , //29
    };

    /// <summary>
    /// Starts at -1 so the first Advance moves to step 0, and so RestrictPickupBlocks does nothing
    /// before any step exists.
    /// </summary>
    int MessageIndex = -1 ;

    /// <summary>
    /// Entry point. An AI player 2 means single-player. Players are frozen and pickup is blocked
    /// before the first step is shown.
    /// </summary>
    public void StartConventionalTurorial()
    {
        if (Refs.Ref.Players[2].Pinfo.AI)
        {
            SinglePlayer = true;
        }
        SetTwoPlayer();

        Immobiliser.ImmobilisePlayers(true);
        Immobiliser.PlayersCantPickup(true);
        Advance();
    }

    /// <summary>
    /// Two-player mode only. It shows the skip text, switches the red prompt, reveals blue's
    /// highlights, swaps in the two-player mask sprites, and enables the Done images along with
    /// their children.
    /// </summary>
    void SetTwoPlayer()
    {
        if (SinglePlayer)
        {
            return;
        }
        SkipText.SetActive(true);
        PressARed = OldPressARed;
        HighlightsRParent.SetActive(true);
        for (int ii = 0; ii < Masks.Length; ii++)
        {
            Masks[ii].GetComponent<SpriteRenderer>().sprite = TwoPlayerMasks[ii];
        }

        DoneBlue.GetComponent<Image>().enabled = true;
        foreach (Transform child in PressABlue.transform)
        {
            child.gameObject.SetActive(true);
        }
        foreach (Transform child in DoneBlue.transform)
        {
            child.gameObject.SetActive(true);
        }

        DoneRed.GetComponent<Image>().enabled = true;
        foreach (Transform child in DoneRed.transform)
        {
            child.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Index 2 gives blue; any other index gives red.
    /// </summary>
    public GameObject GetDone(int playaindex)
    {
        if (playaindex == 2)
        {
            return DoneBlue;
        }
        return DoneRed;
    }

    public GameObject[] GetHighLights(int playaindex)
    {
        if (playaindex == 2)
        {
            return HighlightsR;
        }
        return Highlights;
    }

    /// <summary>
    /// Steps run in this order: stop the polling coroutine, hide the visuals and the Done markers,
    /// apply the finished step's pickup restriction, then move the index. With 30 steps, finishing
    /// step 29 makes the index 30 and PlayOn runs. Otherwise the next step is shown after 0.3
    /// seconds, with the visuals hidden during the gap.
    /// </summary>
    void Advance()
    {
        StopAllCoroutines();

        Visuals.SetActive(false);
        DoneBlue.SetActive(false);
        DoneRed.SetActive(false);
        // This runs before the increment, so it reads the step just finished. For example,
        // finishing step 12 (place reactor) restricts all blocks.
        RestrictPickupBlocks();

        MessageIndex += 1;
        if (MessageIndex >= Messages.Length)
        {
            PlayOn();
            return;
        }

       
        Invoke("AdvancePartTwo" , 0.3f);
    }

    /// <summary>
    /// Sets the match type to Local, lifts every restriction, picks and starts the music, and hands
    /// the AI normal play. Deactivating this object stops Update and any coroutines.
    /// </summary>
    void PlayOn()
    {
        Refs.Ref.GM._Match.MatchType = SpecialMatchType.Local;
        Immobiliser.ImmobilisePlayers(false);
        Immobiliser.PlayersCanOnlyBuyThis(false);
        Immobiliser.PlayersCantSell(false);
        Immobiliser.PlayersCantPickup(false);
        Immobiliser.PlayersCantPlace(false);
        ArenaRefs.Instance._MusicPicker.Pick(Refs.Ref.GM._Match.MatchType);
        MusicPlayer.StartMusic();

        if (SinglePlayer)
        {
            Refs.Ref.Players[2]._AIController.PlayOn();
        }

        gameObject.SetActive(false);
    }

    /// <summary>
    /// Refreshes the text, highlight and mask, and calls Activate before the visuals appear. It
    /// then gives the AI its command for this step and restarts the per-frame check.
    /// </summary>
    void AdvancePartTwo()
    {
        SetMessage();
        SetHighLight();
        SetMask();

        Messages[MessageIndex].Activate();

        Visuals.SetActive(true);

        // With false, a lazer place step makes the AI wait until red has placed.
        GiveAICommand(false);

        StopAllCoroutines();
        StartCoroutine(Check());
    }

    void RestrictPickupBlocks()
    {
        if (MessageIndex < 0)
        {
            return;
        }
        if (Messages[MessageIndex].RestrictPickup)
        {
            Immobiliser.RestrictAllBlocks();
        }
    }

    void SetMessage()
    {
        MainTxt.text = Messages[MessageIndex].Message.GetString();
    }

    /// <summary>
    /// Turns on the highlight at the step's index for both players and turns off all the others.
    /// </summary>
    void SetHighLight()
    {
        for (int ii = 0; ii < Highlights.Length; ii++)
        {
            if (Messages[MessageIndex].Highlight != null && Messages[MessageIndex].Highlight == ii)
            {
                HighlightsR[ii].SetActive(true);
                Highlights[ii].SetActive(true);
            }
            else
            {
                Highlights[ii].SetActive(false);
                HighlightsR[ii].SetActive(false);
            }
        }
    }

    void SetMask()
    {
        for (int ii = 0; ii < Masks.Length; ii++)
        {
            if (Messages[MessageIndex].Mask != null && Messages[MessageIndex].Mask == ii)
            {
                Masks[ii].SetActive(true);
            }
            else
            {
                Masks[ii].SetActive(false);
            }
        }
    }

    /// <summary>
    /// While the current step does not freeze players, this undoes any freezing every frame.
    /// </summary>
    void Update()
    {
        if (!Messages[MessageIndex].Immob)
        {
            Immobiliser.ImmobilisePlayers(false);
        }
    }

    /// <summary>
    /// Polls the current step once per frame. Advance stops all coroutines, including this one, and
    /// break ends the loop.
    /// </summary>
    IEnumerator Check()
    {
        while (true)
        {
            if (Messages[MessageIndex].Check(this ))
            {
                Advance();
                break;
            }

            yield return null;
        }
    }

    public bool SinglePlayer;

    /// <summary>
    /// Sets the AI's speed to Constants.FullBotSpeed.
    /// </summary>
    public void SpeedUpAI()
    {
        Refs.Ref.Players[2]._AIController.Personality.Speed = Constants.FullBotSpeed;
    }

    /// <summary>
    /// Dispatches on the exact runtime type of the current step. A plain step marks blue done at
    /// once. A buy step makes the AI buy ting. A place step makes the AI place at bluecord, except
    /// a lazer, which waits for placelazer. The second-reactor step builds at (13,1) and (13,2),
    /// matching blue's x = 13 check.
    /// </summary>
    public void GiveAICommand(bool placelazer = false)
    {
        if (!SinglePlayer)
        {
            return;
        }

        // This is an exact type comparison: every step type derives from ConTuteMessage, so an
        // "is" test would mark blue done on every step.
        System.Type type = Messages[MessageIndex].GetType();
        if (type== typeof(ConTuteMessage))
        {
            Messages[MessageIndex].BlueDoneByAI();
            return;
        }

        if (type == typeof(ConTuteMessageBuy))
        {
            Refs.Ref.Players[2]._AIController.BuyThis(((ConTuteMessageBuy)Messages[MessageIndex]).ting); 
            return;
        }

        if (type == typeof(ConTuteMessagePlace))
        {
            if (placelazer == false && ((ConTuteMessagePlace)Messages[MessageIndex]).ting == Things.Lazer)
            {
                return;
            }
            Refs.Ref.Players[2]._AIController.PlaceHere(((ConTuteMessagePlace)Messages[MessageIndex]).bluecord);
        }

        if (type == typeof(ConTuteMessageSecondReactor))
        {
            Refs.Ref.Players[2]._AIController.BuildSecondReactor(new Coord(13,1), new Coord(13, 2));
        }
    }
}
