/*
 * Callback receiving an in-progress flag, a map number and a GameSparks pending match.
 */
using GameSparks.Api.Responses;

public delegate void MyPendingMatchInfoDel(bool inprogress, int mapnum, FindPendingMatchesResponse._PendingMatch match);
