/*
 * Declares callback delegate types and a serializable enum of match purposes.
 */
using System;
using UnityEngine;

namespace Pelrazo {
	public delegate void GJ_EmptyDelegate ();
	/// <summary>
	/// Completion callback carrying a success flag together with response and error strings.
	/// </summary>
	public delegate void GJ_OutgoingCallComplete (bool suceeded, string response, string error);

	[Serializable]
	public enum PurposeForMatch {
		JustRunNormally,
		PelrazoCasualMatch,
		PelrazoRankedMatch,
		BotMatch,
		Tutorial,
		Rematch,
		Settings,
		HostLobby,
		JoinLobby
	}
}
