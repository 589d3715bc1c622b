/*
 * Wraps the GameSparks services for one scene object: it logs the player in, runs matchmaking,
 * opens the real-time session and relays in-match game events between peers. Login starts from
 * Start once GameSparks reports it is available; it registers first and falls back to
 * authentication for an existing account, then loads account details and appearance. A
 * MatchFoundMessage from either matchmaking path calls StartNewRTSession, which adds a
 * GameSparksRTUnity component and wires one of two callback sets, chosen by the extra flag.
 * Outgoing I.../My... methods send only while RealTimeSessionInProgress is set; they pack fields
 * under integer keys, or as raw bytes, tagged with a NetworkCodes opcode. Incoming packets pass
 * through OnPacketReceived, which dispatches by opcode to the matching Other... handler; that
 * handler decodes the packet, mirrors coordinates when needed, and forwards the result to Refs.Ref
 * or MatchManager.
 */
using GameSparks.Api.Messages;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;
using GameSparks.RT;
using GameSparks.Core;

using System.Collections.Generic;
using UnityEngine;

using System.Linq;
using System.Diagnostics;
using System.IO;

using GameSparks;
using System.Text;
using UnityEngine.UI;
using Rewired;
using System;

using Debug = UnityEngine.Debug;

public class MyGSManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start. The static peer helpers return offline defaults while it is still null.
    /// </summary>
    public static MyGSManager Instance;
    RTSessionInfo tempRTSessionInfo;

    /// <summary>
    /// Added by StartNewRTSession each time a match is found. EndInternetMatch disconnects it and
    /// destroys the component on this object.
    /// </summary>
    public GameSparksRTUnity RTcomp;
    public RTSessionInfo sessionInfo;

    //Auth
    public delegate void RegCallback(RegistrationResponse _authResp);
    public delegate void AuthCallback(AuthenticationResponse _authresp2);

    /// <summary>
    /// Both flags are cleared by Logout. The GameSparksAvailable handler in Start begins a login
    /// only when both are false.
    /// </summary>
    bool registering = false;
    bool registered = false;

    public bool IamLoggedOn = false;
    public bool GotAppearance = false;

    bool LookingForMatch = false;
    bool MatchFound = false;

    public Credentials creds;

    public MatchFoundMessage MatchInfo;

    /// <summary>
    /// Gate read by ShallIsendMultiplayerMsgs, so every outgoing game message is dropped until it
    /// is set. MatchReady or OnRTReadyExtra sets it; CancelMatchmakingRequest and EndInternetMatch
    /// clear it.
    /// </summary>
    bool RealTimeSessionInProgress = false;

    Dictionary<int, PlayerAppearance> appearances = new Dictionary<int, PlayerAppearance>();

    /// <summary>
    /// Active peers minus the local peer. SetOtherPlayers rebuilds it, and it is the target list
    /// for the gameplay sends further down.
    /// </summary>
    int[] OtherPlayers;

    /// <summary>
    /// A standard match counts as ready once ActivePeers.Count exceeds totalplayernum - 1. With the
    /// default of 2, that happens when the second peer is connected.
    /// </summary>
    public int totalplayernum = 2;

    public string MyDisplayName;

    /// <summary>
    /// Holds the last raw payload built by IHaveMovedHere or IHaveTurned. Each call replaces it.
    /// </summary>
    ArraySegment<byte> unstructuredData;

    /// <summary>
    /// Requests a custom match as a non-host participant.
    /// </summary>
    public void FindCustomMatch(EmptyCallback found, EmptyCallback notfound, string matchShortCode, bool extra)
    {
        HostOrFindCustomMatch(false, found, notfound, matchShortCode, extra);
    }

    /// <summary>
    /// Builds the match data and participant data, sends the matchmaking request, then installs the
    /// found and not-found listeners. These listeners are assigned with =, so they replace any set
    /// earlier, including those from FindPlayers. Extra is both written into the match data and
    /// passed to StartNewRTSession to choose the callback set.
    /// </summary>
    public void HostOrFindCustomMatch(bool host, EmptyCallback found, EmptyCallback notfound, string matchShortCode, bool Extra, string externalid = null, string myPelrazoID = null)
    {
        var dispname = MyDisplayName;
        var palindex = Refs.Ref.LocalAppearance.Colour;
        var bodyindex = Refs.Ref.LocalAppearance.BodyNum;

        Dictionary<string, object> matchdict = new Dictionary<string, object>();

        if (host)
        {
            matchdict.Add(Constants.GSHostKey, dispname);
            // The pending match ID is the GameSparks user ID followed by 16 random characters. It
            // is stored in MatchManager and also placed in the match data.
            MatchManager.MyPendingMatchID = GS.GSPlatform.UserId + RandomStringGenerator.GenerateRandomString(16);
            Debug.Log("hosted: " + MatchManager.MyPendingMatchID);
            matchdict.Add(Constants.GSPendingMatchIDKey, MatchManager.MyPendingMatchID);
        }

        if (Extra)
        {
            matchdict.Add(Constants.GSExtraKey, 1);
        }
        
        if (externalid != null)
        {
            matchdict.Add(Constants.GSExternalMatchID, externalid);
        }

        // Participant data carries name, palette and body index. Other clients can read these from
        // the participants in MatchFoundMessage.
        Dictionary<string, object> participantdict = new Dictionary<string, object>();

        participantdict.Add(Constants.GSNameKey, dispname);
        participantdict.Add(Constants.GSPaletteKey, palindex);
        participantdict.Add(Constants.GSCharacterKey, bodyindex);

        if (myPelrazoID != null)
        {
            participantdict.Add(Constants.GSPelrazoPlayerID, myPelrazoID);
        }

        if (host)
        {
            // The host marker goes in both dictionaries: match data gets the display name, and
            // participant data gets 1.
            participantdict.Add(Constants.GSHostKey, 1);
        }

        LookingForMatch = true;

        new MatchmakingRequest()
            .SetMatchShortCode(matchShortCode)
            .SetSkill(Refs.Ref.LocalAppearance.Skill)
            .SetMatchData(new GSRequestData(matchdict))
            .SetParticipantData(new GSRequestData(participantdict))
            .Send((response) =>
            {
                // The send callback handles request errors only. An accepted request reports its
                // outcome later, through MatchFoundMessage or MatchNotFoundMessage.
                if (response.HasErrors)
                {
                    Debug.LogError("GSM| MatchMaking Error \n" + response.Errors.JSON);
                    LookingForMatch = false;

                    if (notfound != null)
                    {
                        notfound();
                    }
                }
            });

        MatchNotFoundMessage.Listener = (message) =>
        {
            Debug.Log("match not found");
            LookingForMatch = false;

            if (notfound != null)
            {
                notfound();
            }
        };

        MatchFoundMessage.Listener = (message) =>
        {
            Debug.Log("MATCH FOUND: " + message.MatchId);

            MatchFound = true;
            LookingForMatch = false;

            // The session starts connecting before MatchInfo is stored and before found() runs.
            tempRTSessionInfo = new RTSessionInfo(message);

            StartNewRTSession(tempRTSessionInfo, Extra);

            MatchInfo = message;

            if (found != null)
            {
                found();
            }
        };// ends match found listener
    }

    /// <summary>
    /// Asks for up to 100 pending matches. For each one with match data containing the host key, it
    /// calls found once. On an error, or when nothing qualifies, found is never called.
    /// </summary>
    public void ListCustomMatches(PendingMatchInfoDel found, string matchShortCode)
    {
        new FindPendingMatchesRequest()
            .SetMatchShortCode(matchShortCode)
            .SetMaxMatchesToFind(100)
            .Send(response =>
            {
                if (response.HasErrors)
                {
                    Debug.LogError(response.Errors.JSON);
                }
                else
                {
                    var matches = response.PendingMatches.ToArray();

                    foreach (var match in matches)
                    {
                        if (match.MatchData == null)
                        {
                            continue;
                        }

                        if (!match.MatchData.ContainsKey(Constants.GSHostKey))
                        {
                            continue;
                        }

                        if (found != null)
                        {
                            found(match);
                        }
                    }
                }
            });
    }

    /// <summary>
    /// On error, failed is invoked without a null check, so callers must supply one. A successful
    /// join is only logged here.
    /// </summary>
    public void JoinCustomMatch(FindPendingMatchesResponse._PendingMatch jointhis, EmptyCallback failed)
    {
        new JoinPendingMatchRequest()
            .SetMatchShortCode(jointhis.MatchShortCode)
            .SetPendingMatchId(jointhis.Id)
            .Send(response =>
            {
                if (response.HasErrors)
                {
                    failed();
                    Debug.Log("join pending Match fail");
                }
                else
                {
                    Debug.Log("join pending Match succeed");
                }
            });
    }

    /// <summary>
    /// Clears the session flag and disconnects real-time first, so no game message goes out while
    /// the cancel action is sent.
    /// </summary>
    public void CancelMatchmakingRequest(string matchShortCode)
    {
        RealTimeSessionInProgress = false;

        if (RTcomp != null)
        {
            RTcomp.Disconnect();
        }

        new MatchmakingRequest()
            .SetMatchShortCode(matchShortCode)
            .SetAction(Constants.GSCancelAction)
            .Send((response) =>
            {
                if (response.HasErrors)
                {
                    Debug.Log("Cancel match FAILED!!");
                }
                else
                {
                    Debug.Log("Cancel match succeed");
                }
            });
    }

    public int[] GetOtherPlayers()
    {
        return OtherPlayers;
    }

    /// <summary>
    /// Returns 1 when there is no instance or no real-time component. Otherwise it returns the
    /// connected peer count, which includes the local peer (SetOtherPlayers removes it from the
    /// same list).
    /// </summary>
    public static int HowManyPlayersAreThere()
    {
        if (Instance == null)
        {
            return 1;
        }

        if (Instance.RTcomp == null)
        {
            return 1;
        }

        return Instance.RTcomp.ActivePeers.Count;
    }

    public bool ShallIsendMultiplayerMsgs()
    {
        if (!RealTimeSessionInProgress)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Looks up the local player in Refs.Ref.Players by peer ID. Returns team 0 when that peer has
    /// no entry.
    /// </summary>
    public static int WhatsMyTeamNum()
    {
        int myPeerID = WhatsMyPeerID();        

        if (!Refs.Ref.Players.ContainsKey(myPeerID))
        {
            return 0;
        }

        return Refs.Ref.Players[myPeerID].Pinfo.TeamNum;
    }

    /// <summary>
    /// Falls back to 1 with no instance, no component or no assigned peer ID, so an offline player
    /// acts as peer 1.
    /// </summary>
    public static int WhatsMyPeerID()
    {
        if (Instance == null)
        {
            return 1;
        }

        if (Instance.RTcomp == null)
        {
            return 1;
        }

        if (!Instance.RTcomp.PeerId.HasValue)
        {
            return 1;
        }

        return Instance.RTcomp.PeerId.Value;
    }

    /// <summary>
    /// Scans the participants of the last found match, skipping any whose participant data has the
    /// spectator key, and optionally skipping one peer ID. It starts at 1000 and returns that
    /// unchanged when there is no match or nothing qualifies. Example: participants 1 (spectator),
    /// 2 and 3 with ignorethisnum 2 give 3.
    /// </summary>
    public static int GetLowestPeerID(bool ignorespectators = true, int? ignorethisnum = null)
    {
        int lowest = 1000;

        if (Instance == null)
        {
            return lowest;
        }

        if (Instance.RTcomp == null)
        {
            return lowest;
        }

        if (Instance.MatchInfo == null)
        {
            return lowest;
        }

        if (Instance.MatchInfo.Participants == null)
        {
            return lowest;
        }

        foreach (MatchFoundMessage._Participant participant in Instance.MatchInfo.Participants)
        {
            if (ignorespectators)
            {
                if (participant.ParticipantData != null)
                {
                    if (participant.ParticipantData.ContainsKey(Constants.GSSpectatorKey))
                    {
                        continue;
                    }
                }
            }

            if (ignorethisnum != null)
            {
                if (participant.PeerId == ignorethisnum)
                {
                    continue;
                }
            }

            if (participant.PeerId.Value < lowest)
            {
                lowest = participant.PeerId.Value;
            }
        }

        return lowest;
    }

    /// <summary>
    /// Unlike GetLowestPeerID, this compares against the peers currently connected, not the match
    /// participant list.
    /// </summary>
    public static bool AmILowestActivePeer()
    {
        if (Instance == null)
        {
            return false;
        }

        if (Instance.RTcomp == null)
        {
            return false;
        }

        int myid = WhatsMyPeerID();

        int lowestid = Instance.RTcomp.ActivePeers.Min();

        return myid == lowestid;
    }

    /// <summary>
    /// Offline this returns false: WhatsMyPeerID gives 1 while GetLowestPeerID returns 1000.
    /// </summary>
    public static bool AmILowest(int? ignorethisnum = null)
    {
        if (WhatsMyPeerID() == GetLowestPeerID(true, ignorethisnum))
        {
            return true;
        }

        return false;
    }
        

    /// <summary>
    /// Resets the GameSparks connection and the login flags. Any real-time session is left as it
    /// is.
    /// </summary>
    public void Logout()
    {
        GS.Reset();
        registered = false;
        registering = false;
        IamLoggedOn = false;
    }

    public void LogoutAndLogin(Credentials withthesecreds, StringDel callback)
    {
        Logout();
        UserNameAndPasswordLogin(withthesecreds, callback);
    }



    // Use this for initialization
    void Start()
    {
        Instance = this;
        // The guard keeps this handler from starting another login once one is in progress or
        // done.
        GS.GameSparksAvailable += (isAvailable) =>
        {
            if (isAvailable)
            {
                if ((!registered) && (!registering))
                {
                    GetCredsAndAuthenticate();
                }
            }
        };
    }

    /// <summary>
    /// Keeps creds in the field so OnRegistration can save them if the account turns out to be new.
    /// </summary>
    public void GetCredsAndAuthenticate()
    {
        creds = CredentialsManager.GetMeSomeCredentials();
        AuthenticateUser(creds.Username, creds.Password, OnRegistration, OnAuthentication);
    }

    /// <summary>
    /// Saves credentials only when registration succeeded and created a new player. It returns
    /// early once registered is set.
    /// </summary>
    void OnRegistration(RegistrationResponse _resp)
    {
        if (registered)
        {
            return;
        }

        if (!_resp.HasErrors)
        {
            if (_resp.NewPlayer.Value)
            {
                registered = true;
                CredentialsManager.SaveCredentials(creds);
            }
        }
    }

    void OnAuthentication()
    {
        registered = true;
        registering = false;
        LoggedOn();
    }

    /// <summary>
    /// GetPlayerInfo is asynchronous, so IamLoggedOn becomes true before the display name and
    /// appearance arrive.
    /// </summary>
    void LoggedOn()
    {
        GetPlayerInfo();

        IamLoggedOn = true;

        CheckVersion.CheckAmIUpToDate();
        NewsFeed.LoggedIn();

        SaveAndLoadControlPrefs.LoadAll();
    }

    /// <summary>
    /// Tries registration with a generated display name first. On success it calls both callbacks.
    /// If registration fails and NewPlayer is false, the account already exists, so it retries as
    /// an authentication request. Other failures are only logged, and neither callback runs.
    /// </summary>
    public void AuthenticateUser(string _userName, string _password, RegCallback _regcallback, EmptyCallback _authcallback)
    {
        new RegistrationRequest()
            .SetDisplayName(DefaultNameGenerator.GenerateName())
            .SetUserName(_userName)
            .SetPassword(_password)
            .Send((regResp) =>
            {
                if (!regResp.HasErrors)
                {
                    Debug.Log("GSM| Registration Successful...");
                    _regcallback(regResp);

                    _authcallback();
                }
                else
                {
                    if (!regResp.NewPlayer.Value)
                    {
                        Debug.LogWarning("GSM| Existing User, Switching to Authentication");
                        new AuthenticationRequest()
                            .SetUserName(_userName)
                            .SetPassword(_password)
                            .Send((authResp) =>
                            {
                                if (!authResp.HasErrors)
                                {
                                    Debug.Log("Authentication Successful...");
                                    _authcallback();
                                }
                                else
                                {
                                    Debug.LogWarning("GSM| Error Authenticating User \n" + authResp.Errors.JSON);
                                }
                            });
                    }
                    else
                    {
                        Debug.LogWarning("GSM| Error Authenticating User \n" + regResp.Errors.JSON);
                    }
                }
            });
    }

    /// <summary>
    /// Sets registering first so the availability handler in Start will not begin a second login.
    /// The delegate receives null on success, or the error JSON on failure, which also clears
    /// registering.
    /// </summary>
    public void UserNameAndPasswordLogin(Credentials creds, StringDel del)
    {
        registering = true;
        new GameSparks.Api.Requests.AuthenticationRequest()
            .SetUserName(creds.Username)
            .SetPassword(creds.Password)
            .Send(response =>
            {
                if (!response.HasErrors)
                {
                    OnAuthentication();

                    del(null);
                    Debug.Log("logged in with username and password");
                }
                else
                {
                    del(response.Errors.JSON);
                    registering = false;
                    Debug.Log("Error logging in with username and password");
                }
            });
    }

    /// <summary>
    /// Device login with a generated display name. Success takes the same OnAuthentication path as
    /// username login.
    /// </summary>
    void DeviceAuthentication()
    {
        new DeviceAuthenticationRequest()
            .SetDisplayName(DefaultNameGenerator.GenerateName())
            .Send((response) =>
            {
                if (!response.HasErrors)
                {
                    OnAuthentication();
                    Debug.Log("Device Authenticated...");
                }
                else
                {
                    Debug.Log("Error Authenticating Device...");
                }
            });
    }

    /// <summary>
    /// Disconnects, clears the match state and removes the GameSparksRTUnity component. The next
    /// StartNewRTSession then adds a fresh one.
    /// </summary>
    public void EndInternetMatch()
    {
        Debug.Log("END INTERNET MATCH");

        if (RTcomp != null)
        {
            RTcomp.Disconnect();
        }

        appearances = new Dictionary<int, PlayerAppearance>();

        LookingForMatch = false;
        MatchFound = false;

        RealTimeSessionInProgress = false;

        MatchInfo = null;

        GameSparksRTUnity GSRT = gameObject.GetComponent<GameSparksRTUnity>();

        if (GSRT != null)
        {
        Destroy(GSRT);
        }
    }

    /// <summary>
    /// Public matchmaking. It sends only palette and body index, with no match data, and starts the
    /// session without extra. Readiness is therefore decided by peer count in
    /// OnPlayerConnectedToGame and OnRTReady.
    /// </summary>
    public void FindPlayers(string matchCode, EmptyCallback found, EmptyCallback notfound)
    {
        LookingForMatch = true;
                
        var palindex = Refs.Ref.LocalAppearance.Colour;
        var bodyindex = Refs.Ref.LocalAppearance.BodyNum;

        Dictionary<string, object> participantdict = new Dictionary<string, object>();

        participantdict.Add(Constants.GSPaletteKey, palindex);
        participantdict.Add(Constants.GSCharacterKey, bodyindex);

        TV.SetTxt(Constants.GetRandomString(RandomStrings.SearchingForMatch),3);

        Debug.Log("GSM| Attempting Matchmaking...");

        new MatchmakingRequest()
            .SetMatchShortCode(matchCode)
            .SetSkill(Refs.Ref.LocalAppearance.Skill)
            .SetParticipantData(new GSRequestData(participantdict))
            .Send((response) =>
            {
                if (response.HasErrors)
                {
                    Debug.LogError("GSM| MatchMaking Error \n" + response.Errors.JSON);
                    LookingForMatch = false;

                    if (notfound != null)
                    {
                        notfound();
                    }
                }
            });
        
            // These replace any listeners installed by HostOrFindCustomMatch, because the listener
            // properties are single assignments.
            MatchNotFoundMessage.Listener = (message) =>
            {
                LookingForMatch = false;

                if (notfound != null)
                {
                    notfound();
                }
            };

            MatchFoundMessage.Listener = (message) =>
            {
                Debug.Log("Match found!");

                MatchFound = true;
                LookingForMatch = false;

                tempRTSessionInfo = new RTSessionInfo(message);

                StartNewRTSession(tempRTSessionInfo);

                MatchInfo = message;

                if (found != null)
                {
                    found();
                }
            };// ends match found listener
    }
    
    /// <summary>
    /// Builds a readable summary of the match and its participants for the on-screen debug text.
    /// The opponent line counts all participants.
    /// </summary>
    void DebugMatchInfo(MatchFoundMessage _message)
    {

        StringBuilder _matchInfo = new StringBuilder();
        _matchInfo.AppendLine("Match Found...");
        _matchInfo.AppendLine("Host URL:" + _message.Host);
        _matchInfo.AppendLine("Port:" + _message.Port);
        _matchInfo.AppendLine("Access Token:" + _message.AccessToken);
        _matchInfo.AppendLine("MatchId:" + _message.MatchId);
        _matchInfo.AppendLine("Opponents:" + _message.Participants.Count());
        _matchInfo.AppendLine("_________________");
        _matchInfo.AppendLine();

        foreach (MatchFoundMessage._Participant _player in _message.Participants)
        {
            _matchInfo.AppendLine("Player:" + _player.PeerId + " User Name:" + _player.DisplayName);
        }

        VisDebug.SetTxt(_matchInfo.ToString());
    }
    
    /// <summary>
    /// Adds a new real-time component on every call. It builds the connect request from the
    /// session's port, host and access token. Extra sessions track OtherPlayers and hand off to
    /// MatchManager; standard sessions wait for totalplayernum peers. Both sets route packets to
    /// OnPacketReceived.
    /// </summary>
    public void StartNewRTSession(RTSessionInfo _info, bool extra = false)
    {

        Debug.Log("GSM| Creating New RT Session Instance...");

        sessionInfo = _info;

        RTcomp = gameObject.AddComponent<GameSparksRTUnity>();

        // Build the request
        FindMatchResponse _connectRequest = new FindMatchResponse(new GSRequestData()
            .AddNumber("port", _info.GetPortID())
            .AddString("host", _info.GetHostURL())
            .AddString("accessToken", _info.GetAccessToken()));

        if (extra)
        {
            // And pass in to our real time component
            RTcomp.Configure(
                _connectRequest,
                (peerId) => { OnPlayerConnectedToGameExtra(peerId); },
                (peerId) => { OnPlayerDisconnectedExtra(peerId); },
                (ready) => { OnRTReadyExtra(ready); },
                (packet) => { OnPacketReceived(packet); }
            );

            // Connect!
            RTcomp.Connect();
        }
        else
        {
            // And pass in to our real time component
            RTcomp.Configure(
            _connectRequest,
            (peerId) => { OnPlayerConnectedToGame(peerId); },
            (peerId) => { OnPlayerDisconnected(peerId); },
            (ready) => { OnRTReady(ready); },
            (packet) => { OnPacketReceived(packet); }
        );

            // Connect!
            RTcomp.Connect();
        }
    }
    
    /// <summary>
    /// Example layout: each value is stored under an integer key and can hold a nested RTData. The
    /// same object is sent with opcode 120 and opcode 121.
    /// </summary>
    void StructuredDataSendExample()
    {
        using (RTData _data = RTData.Get())
        {
            _data.SetInt(1, 10);
            _data.SetFloat(2, 20);
            _data.SetDouble(3, 30);
            _data.SetLong(4, 4294967296);
            _data.SetString(5, "Hello World!");
            _data.SetVector2(6, new Vector2(1, 2));
            _data.SetVector3(7, new Vector3(1, 2, 3));
            _data.SetVector4(8, new Vector4(1, 2, 3, 4));
            _data.SetRTVector(9, new RTVector(1, 2, 3, 4));
            _data.SetData(10, RTData.Get().SetInt(1, 1));

            //Deliver the Data to All
            RTcomp.SendData(120, GameSparksRT.DeliveryIntent.RELIABLE, _data, new int[] { });

            //Deliver the Data to Specific players
            RTcomp.SendData(121, GameSparksRT.DeliveryIntent.RELIABLE, _data, new int[] { 1, 2 });
        }
    }
    
    /// <summary>
    /// Example raw send: the ASCII bytes of a string, with no keyed structure.
    /// </summary>
    void UnStructuredDataSendExample()
    {
        //Convert string to ArraySegment<byte>
        ArraySegment<byte> _arraySegment = new ArraySegment<byte>(System.Text.Encoding.ASCII.GetBytes("Hello World!"));

        RTcomp.SendBytes(1, GameSparksRT.DeliveryIntent.RELIABLE, _arraySegment, new int[] { });
    }

    /// <summary>
    /// Reads back the keys written by StructuredDataSendExample. Each .Value needs that key to be
    /// present in the packet.
    /// </summary>
    void GetStructuredDataExample(RTPacket _packet)
    {
        int _intValue = _packet.Data.GetInt(1).Value;
        float _floatValue = _packet.Data.GetFloat(2).Value;
        double _doubleValue = _packet.Data.GetDouble(3).Value;
        long _longValue = _packet.Data.GetLong(4).Value;
        string _stringValue = _packet.Data.GetString(5);
        Vector2 _vector2 = _packet.Data.GetVector2(6).Value;
        Vector3 _vector3 = _packet.Data.GetVector3(7).Value;
        Vector4 _vector4 = _packet.Data.GetVector4(8).Value;
        RTVector _rtVector = _packet.Data.GetRTVector(9).Value;
        int _intValueFromData = _packet.Data.GetData(10).GetInt(1).Value;
    }

    /// <summary>
    /// Reads a raw packet body as text from its stream.
    /// </summary>
    void GetUnStructuredDataExample(RTPacket _packet)
    {
        StreamReader _reader = new StreamReader(_packet.Stream);
        string _txt = _reader.ReadToEnd();
        _reader.Close();
    }


    /// <summary>
    /// Stores the controls JSON through the private-data event. The outcome is only logged.
    /// </summary>
    public void SetControlPrefsOnGS(string json)
    {
        new LogEventRequest()
          .SetEventKey(Constants.Event_setmyprivatedata)
          .SetEventAttribute(Constants.EventAttribute_controls, json) 
          .Send((response) =>
          {
              if (!response.HasErrors)
              {
                  Debug.Log("Controls Posted Successfully...");
              }
              else
              {
                  Debug.Log("Error Posting Controls...");
              }
          });
    }

    /// <summary>
    /// The delegate runs only when the response carries the controls attribute in its script data.
    /// On errors or missing data nothing is called, so callers cannot wait on it.
    /// </summary>
    public void GetControlPrefsFromGS(StringDel del)
    {

        new LogEventRequest()
          .SetEventKey(Constants.Event_getmyprivatedata).Send((response)=>
          {

              if (!response.HasErrors)
              {
                  if (response == null)
                  {
                      Debug.Log("response is null");
                      return;
                  }

                  if (response.ScriptData == null)
                  {
                      Debug.Log("scrptdata is null");
                      return;
                  }

                  if (!response.ScriptData.ContainsKey(Constants.EventAttribute_controls))
                  {
                      Debug.Log("scriptdata doesnt contain controls attrib");
                      return;
                  }

                  del(response.ScriptData.GetString(Constants.EventAttribute_controls));
              }
              else
              {
                  Debug.Log("Getting Controls response has errors...");
              }
          });

    }

    /// <summary>
    /// Reports null on success or the error JSON on failure. MyDisplayName is not updated here.
    /// </summary>
    public void SetPlayerInfo(string displayName, StringDel del)
    {

        new ChangeUserDetailsRequest()
              .SetDisplayName(displayName)
              .Send((response) =>
              {
                  if (response.HasErrors)
                  {
                      del(response.Errors.JSON);
                  }
                  else
                  {
                      del(null);
                }
              });
    }

    /// <summary>
    /// Applies the stored appearance before recording the display name.
    /// </summary>
    public void GetPlayerInfo()
    {
        
        new AccountDetailsRequest()
                .Send((response) =>
                {

                    if (!response.HasErrors)
                    {
                        SetLocalAppearanceFromServer(response);

                        MyDisplayName = response.DisplayName;
                        Debug.Log(response.DisplayName);
                    }
                    else
                    {
                        Debug.Log("GS GET ACCOUNT DETAILS ERRORS:" + response.Errors.ToString());
                    }
                });

    }


    /// <summary>
    /// Returns without setting GotAppearance when no appearance object is present. It reads the
    /// same four attribute keys that SaveAppearancetoServer writes, then refreshes the menu
    /// character.
    /// </summary>
    void SetLocalAppearanceFromServer(AccountDetailsResponse response)
    {
        if (response.ScriptData == null)
        {
            return;
        }

        if (!response.ScriptData.ContainsKey(Constants.JSONName_Appearance))
        {
            return;
        }

        GSData appdata = response.ScriptData.GetGSData(Constants.JSONName_Appearance);

        Refs.Ref.LocalAppearance.Colour = (int)appdata.GetInt(Constants.EventAttribute_MainColour);
        Refs.Ref.LocalAppearance.BodyNum = (int)appdata.GetInt(Constants.EventAttribute_BodyType);
        Refs.Ref.LocalAppearance.VisorNum = (int)appdata.GetInt(Constants.EventAttribute_VisorType);
        Refs.Ref.LocalAppearance.Skill = (int)appdata.GetInt(Constants.EventAttribute_Skill);

        MenuAnimationHandler.SetMenuGrrlColours();
        MenuAnimationHandler.SetMyMenuCharacter(false);

        GotAppearance = true;
    }

    
    public void SaveAppearancetoServer(PlayerAppearance playpear)
    {
        new LogEventRequest()
          .SetEventKey(Constants.Event_SetPlayerAppearance)
          .SetEventAttribute(Constants.EventAttribute_MainColour, playpear.Colour)
          .SetEventAttribute(Constants.EventAttribute_BodyType, playpear.BodyNum)
          .SetEventAttribute(Constants.EventAttribute_VisorType, playpear.VisorNum)
           .SetEventAttribute(Constants.EventAttribute_Skill, playpear.Skill)
          .Send((response) =>
          {
              if (!response.HasErrors)
              {
                  Debug.Log("Apperance Posted Successfully...");
              }
              else
              {
                  Debug.Log("Error Posting Apperance...");
              }
          });
    }
    
    /// <summary>
    /// Each new connection rechecks the peer count. MatchReady's own guard means only the first
    /// qualifying call starts the match.
    /// </summary>
    void OnPlayerConnectedToGame(int _peerId)
    {
        Debug.Log("connected: "+_peerId);
        VisDebug.AppendTxt("connected: " + _peerId);
        VisDebug.AppendTxt("playercount: " + RTcomp.ActivePeers.Count);
        
        if (RTcomp.ActivePeers.Count > totalplayernum-1)// match ready
        {
            MatchReady();
        }
    }

    void OnPlayerDisconnected(int _peerId)
    {
        Debug.Log("peerscount " + RTcomp.ActivePeers.Count);
        
        Refs.Ref.GM.PlayerDisconnected(_peerId);
    }

    /// <summary>
    /// The same readiness test is repeated here, because peers can already be connected by the time
    /// the session reports ready.
    /// </summary>
    void OnRTReady(bool _isReady)
    {
        if (_isReady && RTcomp.ActivePeers.Count > totalplayernum-1)// match ready
        {
            MatchReady();
        }
    }

    /// <summary>
    /// Sets the session flag once and passes remote player info built from the component to the
    /// game manager. Later calls return early.
    /// </summary>
    void MatchReady()
    {
        VisDebug.AppendTxt("match ready");

        if (RealTimeSessionInProgress)
        {
            return;
        }

        RealTimeSessionInProgress = true;

        VisDebug.AppendTxt("match beginning");

        Refs.Ref.GM.RemoteMatchReady(PlayerInfoFromNET.CreateRemotePlayerinfo(RTcomp));
    }

    void OnPlayerConnectedToGameExtra(int _peerId)
    {
        Debug.Log("OnPlayerConnectedToGameExtra");

        // Extra sessions track peers only. They do not trigger MatchReady.
        SetOtherPlayers();
    }

    void OnPlayerDisconnectedExtra(int _peerId)
    {
        SetOtherPlayers();

        // Refreshes OtherPlayers before reporting the departure, so later sends skip the peer that
        // left.
        MatchManager.PlayerLeft(_peerId);
    }

    /// <summary>
    /// Sets the session flag before sending. Without it, IHaveJustConnectedtoRTSession would be
    /// dropped by its own gate. A non-host announces its match data; the host pushes all lobby
    /// data.
    /// </summary>
    void OnRTReadyExtra(bool _isReady)
    {
        Debug.Log("RT ready");

        SetOtherPlayers();

        RealTimeSessionInProgress = true;

        if (!MatchManager.IAmHost)
        {
            IHaveJustConnectedtoRTSession();
        }
        else
        {
            MatchManager.SendAllDataToAllPlayers();
        }
    }

    /// <summary>
    /// Copies ActivePeers and removes the local ID. Example: active {1,2,3} with local peer 2 gives
    /// [1,3].
    /// </summary>
    void SetOtherPlayers()
    {
        var lazlist = new List<int>(RTcomp.ActivePeers);

        lazlist.Remove(RTcomp.PeerId.Value);

        OtherPlayers = lazlist.ToArray();
    }

    /// <summary>
    /// Packets from the local peer are dropped. Unknown opcodes fall through the switch and are
    /// ignored.
    /// </summary>
    void OnPacketReceived(RTPacket _packet)
    {
        if (_packet.Sender == RTcomp.PeerId.Value)
        {
            return;
        }

        switch (_packet.OpCode)
        {
            case NetworkCodes.MoveCommand:
                {
                    OtherHasMoved(_packet);
                    break;
                }
            case NetworkCodes.TurnCommand:
                {                    
                    OtherHasTurned(_packet);
                    break;
                }
            case NetworkCodes.BuyCommand:
                {
                    OtherHasBought(_packet);
                    break;
                }
            case NetworkCodes.PlaceCommand:
                {
                    OtherHasPlaced(_packet);
                    break;
                }
            case NetworkCodes.PickUpCommand:
                {
                    OtherHasPickedUp(_packet);
                    break;
                }
            case NetworkCodes.LaserHasBeenTurnedOn:
                {
                    OthersLazerOn(_packet);
                    break;
                }

            case NetworkCodes.LaserHasBeenTurnedOff:
                {
                    OthersLazerOff(_packet);
                    break;
                }

            case NetworkCodes.BlockHasSploded:
                {
                    OthersBlockHasSploded(_packet);
                    break;
                }
                
            case NetworkCodes.GirlHasSploded:
                {
                    OtherGrrlHasSploded(_packet);
                    break;
                }
                
            case NetworkCodes.SellCommand:
                {
                    OtherHasSold(_packet);
                    break;
                }
            case NetworkCodes.AnotherRound:
                {
                    OtherSaidAnotherRound(_packet);
                    break;
                }
            case NetworkCodes.StackSploded:
                {
                    OtherStackSploded(_packet);
                    break;
                }
            case NetworkCodes.ChatMessage:
                {
                    OtherHasChatted(_packet);
                    break;
                }
            case NetworkCodes.TypingMode:
                {
                    OtherIsTyping(_packet);
                    break;
                }
            case NetworkCodes.ImReadyEvent:
                {
                    OtherIsReady(_packet);
                    break;
                }
            case NetworkCodes.LaunchingMatch:
                {
                    OtherHasLaunchedMatch(_packet);
                    break;
                }
            case NetworkCodes.KickPlayer:
                {
                    OtherHasKickedMe();
                    break;
                }
            case NetworkCodes.Iuploadedthelobbydata:
                {
                    HostUploadedLobbyDataIWillGetIt(_packet);
                    break;
                }
            case NetworkCodes.IhaveJustJoinedLobby:
                {
                    OtherHasJustJoinedLobby(_packet);
                    break;
                }
            case NetworkCodes.GotTheLobbyData:
                {
                    OtherHasGotTheData(_packet);
                    break;
                }
        }
    }

    /// <summary>
    /// Keys 1 and 2 carry x and y in every coordinate message built below.
    /// </summary>
    static Coord CoordFromPacket(RTPacket _packet)
    {
        return CoordFromints(_packet.Data.GetInt(1).Value, _packet.Data.GetInt(2).Value, _packet);
    }

    /// <summary>
    /// An unknown sender counts as left-side, so its coordinates are not mirrored.
    /// </summary>
    static bool IsPLayerOnRight(RTPacket _packet)
    {
        if (!Refs.Ref.Players.ContainsKey(_packet.Sender))
        {
            return false;
        }

        return Refs.Ref.Players[_packet.Sender].Pinfo.LeftOrRight == LeftRight.Right;
    }

    /// <summary>
    /// When Constants.Reverse is on and the sender plays on the right, x is mirrored around
    /// Constants.XMirrorPos before use.
    /// </summary>
    static Coord CoordFromints(int x, int y, RTPacket _packet)
    {
        Coord coord = new Coord(x, y);

        if (Constants.Reverse && IsPLayerOnRight(_packet))
        {
            coord.MirrorX(Constants.XMirrorPos);
        }

        return coord;
    }


    /// <summary>
    /// The target list includes the local ID; any copy from self is discarded in OnPacketReceived.
    /// The receiver rebuilds PlayerMatchData from the JSON.
    /// </summary>
    public void IHaveJustConnectedtoRTSession()
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        Debug.Log("sending my data to host");
        using (RTData _data = RTData.Get())
        {
            _data.SetString(1, JsonUtility.ToJson(PlayerMatchData.GetMyMatchData()));
            RTcomp.SendData(NetworkCodes.IhaveJustJoinedLobby, GameSparksRT.DeliveryIntent.RELIABLE, _data, RTcomp.ActivePeers.ToArray());
        }
    }

    public void OtherHasJustJoinedLobby(RTPacket _packet)
    {
        MatchManager.PlayerArrived(JsonUtility.FromJson<PlayerMatchData>(_packet.Data.GetString(1)));
    }

    /// <summary>
    /// Lobby data handshake: the lobby ID goes to peers, who fetch it through
    /// SendLobbyDataToAllPlayers.GetTheData. Acknowledgements sent with IGotTheData arrive at
    /// SendLobbyDataToAllPlayers.IgotTheData.
    /// </summary>
    public void IUploadedLobbyDataGoGetIt(string lobbyid)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {
            _data.SetString(1, lobbyid);
            RTcomp.SendData(NetworkCodes.Iuploadedthelobbydata, GameSparksRT.DeliveryIntent.RELIABLE, _data, RTcomp.ActivePeers.ToArray());
        }
    }

    public void HostUploadedLobbyDataIWillGetIt(RTPacket _packet)
    {
        SendLobbyDataToAllPlayers.GetTheData(_packet.Data.GetString(1));
    }

    public void IGotTheData(int hash)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {
            _data.SetInt(1, hash);
            RTcomp.SendData(NetworkCodes.GotTheLobbyData, GameSparksRT.DeliveryIntent.RELIABLE, _data, RTcomp.ActivePeers.ToArray());
        }
    }

    public void OtherHasGotTheData(RTPacket _packet)
    {
        SendLobbyDataToAllPlayers.IgotTheData((int)_packet.Data.GetInt(1));
    }

    /// <summary>
    /// On the receiving side, the sender's typing flag is cleared before the text is shown.
    /// </summary>
    public void IChatted(string whatDidIsay)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {
            _data.SetString(1, whatDidIsay);
            RTcomp.SendData(NetworkCodes.ChatMessage, GameSparksRT.DeliveryIntent.RELIABLE, _data, RTcomp.ActivePeers.ToArray());
        }
    }

    public void OtherHasChatted(RTPacket _packet)
    {
        MatchManager.OtherPlayerIsTyping(_packet.Sender,false);

        TextChat.TextRecieved(_packet.Data.GetString(1),_packet.Sender);
    }

    /// <summary>
    /// Booleans travel as 1 or 0 under key 1.
    /// </summary>
    public void ImTyping(bool amityping)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {            
            _data.SetInt(1, amityping ? 1 : 0);
            RTcomp.SendData(NetworkCodes.TypingMode, GameSparksRT.DeliveryIntent.RELIABLE, _data, RTcomp.ActivePeers.ToArray());
        }
    }

    public void OtherIsTyping(RTPacket _packet)
    {
        // A missing value reads as 0, meaning not typing.
        MatchManager.OtherPlayerIsTyping(_packet.Sender,_packet.Data.GetInt(1).GetValueOrDefault(0) == 1);
    }

    public void ImReady(bool ready)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {
            _data.SetInt(1, ready ? 1 : 0);
            RTcomp.SendData(NetworkCodes.ImReadyEvent, GameSparksRT.DeliveryIntent.RELIABLE, _data, RTcomp.ActivePeers.ToArray());
        }
    }

    public void OtherIsReady(RTPacket _packet)
    {
        MatchManager.OtherPlayerIsReady(_packet.Sender,_packet.Data.GetInt(1).Value == 1);
    }

    /// <summary>
    /// Key 1 carries the random flag as 1 or 0; key 2 carries the map index.
    /// </summary>
    public void ImLaunchingMatch(bool random, int randommap)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {
            _data.SetInt(1, random ? 1 : 0);
            _data.SetInt(2, randommap);
            RTcomp.SendData(NetworkCodes.LaunchingMatch, GameSparksRT.DeliveryIntent.RELIABLE, _data, RTcomp.ActivePeers.ToArray());
        }
    }

    public void OtherHasLaunchedMatch(RTPacket _packet)
    {
        MatchManager.HostLaunchedMatch((int)_packet.Data.GetInt(1) == 1, (int)_packet.Data.GetInt(2));
    }

    /// <summary>
    /// Carries no payload and goes only to the peer being kicked. That peer shows a popup and quits
    /// the lobby.
    /// </summary>
    public void ImKickingYou(int playernum)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        RTcomp.SendData(NetworkCodes.KickPlayer, GameSparksRT.DeliveryIntent.RELIABLE, null, new int[] { playernum});
    }

    public void OtherHasKickedMe()
    {
        UIMessagePopup.Spawn(Constants.GetRandomString(RandomStrings.UGotKicked));
        Lobby.QuitLobby();
    }

    /// <summary>
    /// Packs four bytes: |x|, |y|, then a sign byte for each (1 for negative, 2 otherwise).
    /// Example: (-3,5) becomes [3,5,1,2]. Magnitudes must stay within 0–255, since the byte cast
    /// keeps only the low 8 bits.
    /// </summary>
    public void IHaveMovedHere(Coord here)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        unstructuredData = new ArraySegment<byte>(new byte[4] { (byte)Mathf.Abs(here.x), (byte)Mathf.Abs(here.y),(byte)(here.x < 0?1:2), (byte)(here.y < 0 ? 1 : 2) });

        RTcomp.SendBytes(NetworkCodes.MoveCommand, GameSparksRT.DeliveryIntent.RELIABLE, unstructuredData, OtherPlayers);
    }

    /// <summary>
    /// Reads the bytes in the order they were sent. A sign byte of 1 negates its value and any
    /// other value keeps it positive, so [3,5,1,2] decodes to (-3,5) before mirroring.
    /// </summary>
    public void OtherHasMoved(RTPacket _packet)
    {
        if (!Refs.Ref.Players.ContainsKey(_packet.Sender))
        {
            return;
        }

        int x1 = _packet.Stream.ReadByte();
        int y1 = _packet.Stream.ReadByte();

        int xval = _packet.Stream.ReadByte()==1?-1:1;
        int yval = _packet.Stream.ReadByte()==1?-1:1;

        Refs.Ref.Players[_packet.Sender]._Move.RemoteMove(CoordFromints(x1 * xval, y1 * yval, _packet));
    }

    /// <summary>
    /// Sends direction + 1 as one byte; the receiver subtracts 1. Sequenced unreliable delivery
    /// allows turn updates to be dropped.
    /// </summary>
    public void IHaveTurned(Direction facing)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        unstructuredData = new ArraySegment<byte>(new byte[1] { (byte)(facing + 1) });

        RTcomp.SendBytes(NetworkCodes.TurnCommand, GameSparksRT.DeliveryIntent.UNRELIABLE_SEQUENCED, unstructuredData, OtherPlayers);
    }

    public void OtherHasTurned(RTPacket _packet)
    {
        // Facing is flipped horizontally under the same condition used for mirroring coordinates.
        Refs.Ref.Players[_packet.Sender]._Move.RemoteTurn(DirectionTools.ReverseX((Direction)(_packet.Stream.ReadByte() - 1), Constants.Reverse && IsPLayerOnRight(_packet)));
    }

    /// <summary>
    /// Keys 1–2 carry the coordinate and key 3 the thing type. Only the coordinate is mirrored on
    /// receipt.
    /// </summary>
    public void IHaveBought(Things ting, Coord here)
    {   
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {
            _data.SetInt(1, here.x);
            _data.SetInt(2, here.y);
            _data.SetInt(3, (int)ting);

            RTcomp.SendData(NetworkCodes.BuyCommand, GameSparksRT.DeliveryIntent.RELIABLE, _data, OtherPlayers);
        }
    }

    public void OtherHasBought(RTPacket _packet)
    {
        Refs.Ref.Players[_packet.Sender]._Build.BuyIn((Things)_packet.Data.GetInt(3).Value, CoordFromPacket(_packet));
    }

    /// <summary>
    /// Keys: 1–2 coordinate, 3 thing, 4 health, 5 direction, 6–7 unique block ID. The receiver
    /// mirrors both the coordinate and the direction.
    /// </summary>
    public void IHavePlaced(Coord here, Things ting, float hp, Direction dir, UniqueBlockID id)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {
            _data.SetInt(1, here.x);
            _data.SetInt(2, here.y);
            _data.SetInt(3, (int)ting);
            _data.SetFloat(4, hp);
            _data.SetInt(5, (int)dir);
            _data.SetInt(6,id.PlayerNum);
            _data.SetInt(7,id.BoughtNum);

            RTcomp.SendData(NetworkCodes.PlaceCommand, GameSparksRT.DeliveryIntent.RELIABLE, _data, OtherPlayers);
        }
    }

    public void OtherHasPlaced(RTPacket _packet)
    {
        Refs.Ref.Players[_packet.Sender]._Build.PlaceIn(CoordFromPacket(_packet), (Things)_packet.Data.GetInt(3).Value, _packet.Data.GetFloat(4).Value, DirectionTools.ReverseX((Direction)_packet.Data.GetInt(5).Value, Constants.Reverse && IsPLayerOnRight(_packet)),new UniqueBlockID(_packet.Data.GetInt(6).Value, _packet.Data.GetInt(7).Value));
    }

    public void IHaveSold(Coord here)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {
            _data.SetInt(1, here.x);
            _data.SetInt(2, here.y);

            RTcomp.SendData(NetworkCodes.SellCommand, GameSparksRT.DeliveryIntent.RELIABLE, _data, OtherPlayers);
        }
    }

    public void OtherHasSold(RTPacket _packet)
    {
        Refs.Ref.Players[_packet.Sender]._Build.SellIn(CoordFromPacket(_packet));
    }

    /// <summary>
    /// Same key order as a placement, except there is no direction, so the block ID sits at keys
    /// 5–6.
    /// </summary>
    public void IHavePickedUp(Coord here, Things ting, float health, UniqueBlockID id)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {
            _data.SetInt(1, here.x);
            _data.SetInt(2, here.y);
            _data.SetInt(3, (int)ting);
            _data.SetFloat(4, health);
            _data.SetInt(5, id.PlayerNum);
            _data.SetInt(6, id.BoughtNum);

            RTcomp.SendData(NetworkCodes.PickUpCommand, GameSparksRT.DeliveryIntent.RELIABLE, _data, OtherPlayers);
        }
    }

    public void OtherHasPickedUp(RTPacket _packet)
    {
        Refs.Ref.Players[_packet.Sender]._Build.PickUpIn(CoordFromPacket(_packet), (Things)_packet.Data.GetInt(3).Value,_packet.Data.GetFloat(4).Value , new UniqueBlockID(_packet.Data.GetInt(5).Value,_packet.Data.GetInt(6).Value));
    }





    public void MyLazerOn(Coord here)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {
            _data.SetInt(1, here.x);
            _data.SetInt(2, here.y);

            RTcomp.SendData(NetworkCodes.LaserHasBeenTurnedOn, GameSparksRT.DeliveryIntent.RELIABLE, _data, OtherPlayers);
        }
    }

    /// <summary>
    /// The sender ID is passed on so the grid can attribute the laser.
    /// </summary>
    public void OthersLazerOn(RTPacket _packet)
    {
        Refs.Ref._SolidsGrid.RemoteLazerOnHere(CoordFromPacket(_packet),_packet.Sender);
    }

    public void MyLazerOff(Coord here)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {
            _data.SetInt(1, here.x);
            _data.SetInt(2, here.y);

            RTcomp.SendData(NetworkCodes.LaserHasBeenTurnedOff, GameSparksRT.DeliveryIntent.RELIABLE, _data, OtherPlayers);
        }
    }

    public void OthersLazerOff(RTPacket _packet)
    {
        Refs.Ref._SolidsGrid.RemoteLazerOffHere(CoordFromPacket(_packet), _packet.Sender);
    }

    public void MyBlockSploded(Coord here)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {
            _data.SetInt(1, here.x);
            _data.SetInt(2, here.y);

            RTcomp.SendData(NetworkCodes.BlockHasSploded, GameSparksRT.DeliveryIntent.RELIABLE, _data, OtherPlayers);
        }
    }

    public void OthersBlockHasSploded(RTPacket _packet)
    {
        Refs.Ref._SolidsGrid.RemoteSplodeHere(CoordFromPacket(_packet), _packet.Sender);
    }

    /// <summary>
    /// Carries the number of the player who died. The receiver uses it, not the packet sender, as
    /// the key into Refs.Ref.Players.
    /// </summary>
    public void MyGrrlSploded(int playernum)
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {
            _data.SetInt(1, playernum);


            RTcomp.SendData(NetworkCodes.GirlHasSploded, GameSparksRT.DeliveryIntent.RELIABLE, _data, OtherPlayers);
        }
    }

    public void OtherGrrlHasSploded(RTPacket _packet)
    {
        Refs.Ref.Players[_packet.Data.GetInt(1).Value].Died();
    }

    public void StackSploded(Coord here)
    {        
        if (!ShallIsendMultiplayerMsgs()) return;

        using (RTData _data = RTData.Get())
        {
            _data.SetInt(1, here.x);
            _data.SetInt(2, here.y);

            RTcomp.SendData(NetworkCodes.StackSploded, GameSparksRT.DeliveryIntent.RELIABLE, _data, OtherPlayers);
        }
    }

    /// <summary>
    /// Unlike the other grid events, the sender is not passed on here.
    /// </summary>
    public void OtherStackSploded(RTPacket _packet)
    {
        Refs.Ref._SolidsGrid.StackSplode(CoordFromPacket(_packet));
    }

    public void IveSaidAnotherRound()
    {
        if (!ShallIsendMultiplayerMsgs()) return;

        //Deliver the Data to Specified players
        RTcomp.SendData(NetworkCodes.AnotherRound, GameSparksRT.DeliveryIntent.RELIABLE, null, OtherPlayers);
    }

    /// <summary>
    /// No payload; the restart is attributed to the sending peer.
    /// </summary>
    public void OtherSaidAnotherRound(RTPacket _packet)
    {
        Refs.Ref.GM._Match.RemoteRestartCommandGiven(_packet.Sender);
    }
}
