/*
 * Builds the PlayerInfo descriptions of who plays in a match. For an online match they come from
 * the matchmaking participants, for a local match they are pairs of left and right players, and
 * there are also fixed neutral and universal players. Online, each participant that is not a
 * spectator becomes a player whose peer ID is its player number. The participant matching this
 * client's peer ID is local, on the left and in team 1; every other one is remote, on the right
 * and in team 2. Both builders then make sure two players never share a colour, and the online
 * builder also settles the sides when neither player is local.
 */
using GameSparks.Api.Messages;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class PlayerInfoFromNET
{
    public static PlayerInfo[] CreateRemotePlayerinfo(GameSparksRTUnity rt)
    {
        List<PlayerInfo> Players = new List<PlayerInfo>();
        // With no manager or no match info, an empty array is returned, not null.
        if (MyGSManager.Instance == null)
            return Players.ToArray();
        if (MyGSManager.Instance.MatchInfo == null)
            return Players.ToArray();
        foreach (MatchFoundMessage._Participant participant in MyGSManager.Instance.MatchInfo.Participants)
        {
            PlayerInfo pinfo = PlayerInfoFromParticipant(rt, participant);
            // Spectators come back as null and are skipped, so the result can hold fewer players
            // than there are participants.
            if (pinfo != null) Players.Add(pinfo);
        }
        IfBothRemoteFlipHighest(ref Players);
        IfSameColorSwap(ref Players);
        return Players.ToArray();
    }

    private static PlayerInfo PlayerInfoFromParticipant(GameSparksRTUnity rt, MatchFoundMessage._Participant participant)
    {
        if (participant.ParticipantData != null)
        {
            // Any participant whose data carries the spectator key is not treated as a player.
            if (participant.ParticipantData.ContainsKey(Constants.GSSpectatorKey))
            {
                return null;
            }
        }

        // The participant is local when its peer ID equals this client's real-time peer ID, and
        // every field below follows from that one test.
        bool local = rt.PeerId.Value == participant.PeerId.Value;

        // The resolver's name wins; the matchmaking display name is used only when the resolver
        // returns null.
        string ResolvedName = PelrazoNameResolver.ResolveNames(participant);

        return new PlayerInfo()
        {
            _LocalOrRemote = local ? LocalOrRemote.Local : LocalOrRemote.Remote,
            LeftOrRight = local ? LeftRight.Left : LeftRight.Right,
            TeamNum = (local ? 1 : 2),
            HomeBaseID = local ? 0 : 1,
            PlayerNum = participant.PeerId.Value,
            Appearance = GetAppearance(local, participant),
            Name = ResolvedName != null ? ResolvedName : participant.DisplayName
        };
    }

    private static PlayerAppearance GetAppearance(bool local, MatchFoundMessage._Participant participant)
    {
        // The palette defaults to 0 for the local player and 1 for the remote one, and is replaced
        // by the participant's own palette value when it has one.
        int pal = local ? 0 : 1;
        if (participant.ParticipantData != null)
        {
            if (participant.ParticipantData.ContainsKey(Constants.GSPaletteKey))
            {
                pal = participant.ParticipantData.GetInt(Constants.GSPaletteKey).Value;
            }
        }
        // A palette index past the end of the colour table reverts to the default. For example,
        // with four palettes a value of 4 becomes 0 for the local player or 1 for the remote one.
        if (pal > Refs.Ref._playerColours.Players.Length - 1)
        {
            pal = local ? 0 : 1;
        }
        int bnum = local ? 0 : 1;
        if (participant.ParticipantData != null)
        {
            if (participant.ParticipantData.ContainsKey(Constants.GSCharacterKey))
            {
                bnum = participant.ParticipantData.GetInt(Constants.GSCharacterKey).Value;
            }
        }
        // The body number is capped at the last Characters value. For example, with five
        // characters a value of 7 becomes 4.
        bnum = Mathf.Min(bnum, System.Enum.GetValues(typeof(Characters)).Length-1);
        return new PlayerAppearance
        {
            Colour = pal,
            BodyNum = bnum,
            VisorNum = local ? 0 : 1
        };
    }

    /// <summary>
    /// When both players are remote, the one with the higher PlayerNum is moved to the left with
    /// body 1. The other keeps the Right side it already had and gets body 0. For peer IDs 2 and 3,
    /// player 3 goes on the left.
    /// </summary>
    private static void IfBothRemoteFlipHighest(ref List<PlayerInfo> Players)
    {
        if (Players.Count != 2)
            return;

        if (Players[0]._LocalOrRemote == LocalOrRemote.Remote && Players[1]._LocalOrRemote == LocalOrRemote.Remote)
        {
            PlayerInfo left = Players[0];
            PlayerInfo right = Players[1];
            if (Players[1].PlayerNum > Players[0].PlayerNum)
            {
                left = Players[1];
                right = Players[0];
            }
            left.LeftOrRight = LeftRight.Left;
            left.Appearance.BodyNum = 1;
            right.Appearance.BodyNum = 0;

        }
    }
    /// <summary>
    /// When the two players share a colour, the player on the right is changed: it gets 1 if the
    /// left player has colour 0, and 0 if the left player has 1. The right player is chosen by
    /// LeftOrRight, so this must run after the sides are final.
    /// </summary>
    private static void IfSameColorSwap(ref List<PlayerInfo> Players)
    {
        if (Players.Count != 2)
            return;
        if(Players[0].Appearance.Colour!=Players[1].Appearance.Colour)
            return;

        PlayerInfo left = Players[0];
        PlayerInfo right = Players[1];
        if (left.LeftOrRight== LeftRight.Right)
        {
            left = Players[1];
            right = Players[0];
        }
        if (left.Appearance.Colour == 0)
            right.Appearance.Colour = 1;
        else if (left.Appearance.Colour == 1)
            right.Appearance.Colour = 0;
        else
            right.Appearance.Colour = -right.Appearance.Colour;

    }

    /// <summary>
    /// Builds numPlayersPerTeam pairs of left and right players for a local match. Left players get
    /// odd numbers and right players even ones, so two per team gives left players 1 and 3 and
    /// right players 2 and 4.
    /// </summary>
    public static PlayerInfo[] CreateLocalPlayerinfo(int? rightplayercolpal = null, int numPlayersPerTeam = 1)
    {
        // The local display name is used only when it is non-empty and does not contain the
        // default name; otherwise the player is called Unnamed.
        string localplayername = "Unnamed";
        if (MyGSManager.Instance != null)
        {
            if (MyGSManager.Instance.MyDisplayName != null)
            {
                if (MyGSManager.Instance.MyDisplayName != string.Empty)
                {
                    if (!MyGSManager.Instance.MyDisplayName.Contains(Constants.DefaultName))
                    {
                        localplayername = MyGSManager.Instance.MyDisplayName;
                    }
                }
            }
        }
        List<PlayerInfo> PList = new List<PlayerInfo>();

        for(int it=0;it<numPlayersPerTeam;it++)
        {
            int playerindex = (it*2)+1;
            PList.Add(new PlayerInfo()
            {
                _LocalOrRemote= LocalOrRemote.Local,
                LeftOrRight= LeftRight.Left,
                PlayerNum= playerindex,
                Appearance= new PlayerAppearance()
                {
                    Colour=Refs.Ref.LocalAppearance.Colour,
                    BodyNum= GetLocalBodNum(numPlayersPerTeam, playerindex, it, true)
                },

                TeamNum=1,
                HomeBaseID=0,
                Name=localplayername
            });
            playerindex = (it * 2) + 2;
            // Right players take the other of palettes 0 and 1. They get 0 when the local colour
            // is 1, and 1 for any other local colour.
            PList.Add(new PlayerInfo()
            {
                _LocalOrRemote = LocalOrRemote.Local,
                LeftOrRight = LeftRight.Right,
                PlayerNum = (it*2)+2,
                Appearance = new PlayerAppearance()
                {
                    Colour = Refs.Ref.LocalAppearance.Colour == 1 ? 0 : 1,
                    BodyNum = GetLocalBodNum(numPlayersPerTeam,playerindex,it,false),
                    VisorNum = 1
                },
                TeamNum = 2,
                HomeBaseID = 1,
                Name = "LazerTron"
            });

        }

        // Spawn positions are set before any colour override, and the override only touches
        // PList[1], the first right player.
        AssignSpawnPosition.SetLocalPositions(ref PList);
        if (rightplayercolpal != null)
            PList[1].Appearance.Colour = rightplayercolpal.Value;

        // A forced right colour that equals the local colour is resolved here by the same swap
        // used online.
        IfSameColorSwap(ref PList);

        return PList.ToArray();
    }

    /// <summary>
    /// The local player uses the saved local body; every other player gets body 1.
    /// </summary>
    private static int GetLocalBodNum(int numplayers, int playerindex, int iterator,bool myplayer)
    {
        if (myplayer)
            return Refs.Ref.LocalAppearance.BodyNum;
        else
            return 1;
    }
    /// <summary>
    /// The neutral player takes its number, team and home base all from Constants.NeutralPlayerNum,
    /// and its colour from the neutral palette constant.
    /// </summary>
    public static PlayerInfo CreateNeutralPlayer()
    {

        return new PlayerInfo()
        {
            _LocalOrRemote = LocalOrRemote.Local,
            LeftOrRight = LeftRight.Left,
            PlayerNum = Constants.NeutralPlayerNum,
            Appearance = new PlayerAppearance()
            {
                Colour = Constants.NeutralPlayerColorPaletteIndex,
            },
            TeamNum = Constants.NeutralPlayerNum,
            HomeBaseID = Constants.NeutralPlayerNum,
            Name = "Neutral"
        };
    }
    /// <summary>
    /// Built the same way as the neutral player, but using Constants.UniversalPlayerNum and palette
    /// 5.
    /// </summary>
    public static PlayerInfo CreateUniversalPlayer()
    {

        return new PlayerInfo()
        {
            _LocalOrRemote = LocalOrRemote.Local,
            LeftOrRight = LeftRight.Left,
            PlayerNum = Constants.UniversalPlayerNum,
            Appearance = new PlayerAppearance()
            {
                Colour = 5,
            },
            TeamNum = Constants.UniversalPlayerNum,
            HomeBaseID = Constants.UniversalPlayerNum,
            Name = "Universal"
        };
    }
}

/// <summary>
/// Visual choices for one player. Colour is an index into the player colour table that
/// GetAppearance checks against.
/// </summary>
public class PlayerAppearance
{
    public int Colour;
    public int ColorOffset;
    public int BodyNum;
    public int VisorNum;
    public int Skill;
    public bool HasBeenInverted=false;
}

public class PlayerInfo
{
    public string Name;

    public int PlayerNum = 1;       //unique network ID
    public LocalOrRemote _LocalOrRemote;

    public PlayerAppearance Appearance = new PlayerAppearance();

    public LeftRight LeftOrRight;
    public bool OnMirroredSide = false;
    public int TeamNum;
    public bool OnMyTeam;
    public int HomeBaseID;

    public Coord SpawnPos = Coord.Null;
    public bool Dummy;
    public bool ProperDummy;
    public bool AI;
    public AIPersonality _AIPersonality;
    public void AddAIPersonality(AIPersonas AIpersona)
    {
        _AIPersonality = AIPersonalities.GetPersonality(AIpersona);
        Name = _AIPersonality.Name;
    }
    /// <summary>
    /// An explicit SpawnPos wins, and it is mirrored across Constants.XMirrorPos when mirror is
    /// set. Without one, the default spawn for the player's side is returned without mirroring.
    /// </summary>
    public Coord GetSpawnPos(bool mirror)
    {
        if (SpawnPos != Coord.Null)
        {
            Coord coord = SpawnPos;
            if (mirror)
                coord.MirrorX(Constants.XMirrorPos);
            return coord;
        }
        if (LeftOrRight == LeftRight.Left)
            return Constants.DefaultLeftSpawnPos;
        else
            return Constants.DefaultRightSpawnPos;
    }
}
