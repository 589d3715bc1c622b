/*
 * Shares pending match data from the host with the other players. SendTheData flags a send that
 * the next Update performs: it uploads MatchManager.PendingMatchData and remembers a hash of its
 * JSON. On success the peers are told to fetch it. Each peer hands the data to MatchManager and
 * echoes back its own JSON hash, and IgotTheData counts matching hashes until every other player
 * has confirmed. WaitTillAllGotTheData calls back once that happens, or at once when there are
 * fewer than two players.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SendLobbyDataToAllPlayers : MonoBehaviour
{
    static SendLobbyDataToAllPlayers Instance;
    static bool DoSendData;
    public static bool AllOthersGotData { get; private set; }
    static int LastSentDataHash;
    static int OtherPlayersRecievedDataCount;

    void Awake()
    {
        Instance = this;
    }

    public static void SendTheData()
    {
        AllOthersGotData = false;
        OtherPlayersRecievedDataCount = 0;
        DoSendData = true;
    }

    void Update()
    {
        if (DoSendData)
        {
            ActaullySendTheData();
            DoSendData = false;
        }
    }

    void ActaullySendTheData()
    {
        // With fewer than two players nothing is sent and AllOthersGotData stays false. The
        // waiting coroutine covers that case by calling back directly.
        if (MyGSManager.HowManyPlayersAreThere() < 2)
        {
            return;
        }

        LastSentDataHash = JsonUtility.ToJson(MatchManager.PendingMatchData).GetHashCode();
        SetLobbyData.DoSetLobbyData(MatchManager.MyPendingMatchID, MatchManager.PendingMatchData, SentTheData);
    }

    static void SentTheData(bool sucess)
    {
        // A failed upload is sent again on the next Update, as the peers wait for it.
        if (!sucess)
        {
            DoSendData = true;
            return;
        }

        MyGSManager.Instance.IUploadedLobbyDataGoGetIt(MatchManager.MyPendingMatchID);
    }

    public static void GetTheData(string matchid)
    {
        GetLobbyData.DoGetLobbyData(matchid, GotData);
    }

    static void GotData(MatchData data)
    {
        MatchManager.HostSentAllData(data);
        MyGSManager.Instance.IGotTheData(JsonUtility.ToJson(data).GetHashCode());
    }

    /// <summary>
    /// Echoes of older data carry other hashes and are ignored. With N players, N-1 others must
    /// confirm, so 3 players need a count above 1, meaning 2 matching echoes.
    /// </summary>
    public static void IgotTheData(int datahash)
    {
        if(datahash == LastSentDataHash)
        {
            OtherPlayersRecievedDataCount++;

            if(OtherPlayersRecievedDataCount > MyGSManager.HowManyPlayersAreThere()-2)
            {
                AllOthersGotData = true;
            }
        }
    }

    public static void WaitTillAllGotTheData(EmptyDelegate callback)
    {
        Instance.StartCoroutine(WaitTillAllGotTheDataCoRo(callback));
    }

    static IEnumerator WaitTillAllGotTheDataCoRo(EmptyDelegate callback)
    {
        if (MyGSManager.HowManyPlayersAreThere() < 2)
        {
            callback();
            yield break;
        }

        while (!AllOthersGotData)
        {
            yield return null;
        }

        callback();
    }
}
