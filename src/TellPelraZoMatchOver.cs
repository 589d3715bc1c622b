using UnityEngine;
using Pelrazo;

public static class TellPelraZoMatchOver
{
	public static void TellPelraZoMatchIsOver(int deadnum, bool sendifNotHost){
	}

	/// <summary>
	/// Matches on local versus remote only, so it returns the first SDK player with the same
	/// locality, or null.
	/// </summary>
	static string PlayerNumToPelrazoID(int playernum){
		foreach(GJ_Team teeem in GJ_PelrazoSDK.GetMatchDetails().Teams)
			foreach(GJ_Player playa in teeem.Players){
			// Compares to 0 where the next check uses LocalOrRemote.Remote; the enum value at 0 is
			// not shown.
			if(Refs.Ref.Players[playernum].Pinfo._LocalOrRemote ==0 && playa.IsLocalPlayer == true)
				return playa.UniquePersistantID;
			if(Refs.Ref.Players[playernum].Pinfo._LocalOrRemote == LocalOrRemote.Remote && playa.IsLocalPlayer == false)
				return playa.UniquePersistantID;
		}
		return null;
	}

	public static void TellPelrazoLobbyMatchIsOver(){
	}

}
