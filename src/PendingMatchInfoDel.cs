/*
 * Callback taking only a GameSparks pending match, without the flag or map number.
 */
using GameSparks.Api.Responses;
using UnityEngine;

public delegate void PendingMatchInfoDel(FindPendingMatchesResponse._PendingMatch match);
