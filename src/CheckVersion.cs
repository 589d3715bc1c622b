/*
 * Asks GameSparks for the current game version property and compares it with the local
 * Constants.Version. The outcome is recorded in two static flags.
 */
using UnityEngine;

using GameSparks.Core;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;

public static class CheckVersion
{
    public static bool CheckedUpToDate;
    public static bool UpToDate;

    public static void CheckAmIUpToDate()
    {
        new GetPropertyRequest()
           .SetPropertyShortCode(Constants.GSPropertyShortCode_currentgameversion)
           .Send((response) => {

               GSData data = response.Property;
               if (data != null && data.ContainsKey(Constants.GSPropertyShortCode_currentgameversion))
               {
                   // A server value of 12 with a local version of 13 counts as up to date, while
                   // 14 leaves UpToDate as it was.
                   if (data.GetInt(Constants.GSPropertyShortCode_currentgameversion) <= Constants.Version)
                   {
                       UpToDate = true;
                   }
                   // Set only when the property came back, so a missing property leaves both flags
                   // unchanged.
                   CheckedUpToDate = true;
               }
           });
    }
}
