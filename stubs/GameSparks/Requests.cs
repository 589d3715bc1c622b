// Stand-in for the GameSparks SDK's requests and responses: each request is answered by the
// in-process stand-in service (Service.cs) a frame after Send.
using System;
using System.Collections.Generic;
using GameSparks.Api.Messages;
using GameSparks.Api.Responses;
using GameSparks.Core;

namespace GameSparks.Api.Responses
{
    public class GSTypedResponse
    {
        public GSData Errors { get; internal set; }
        public GSData ScriptData { get; internal set; }

        public bool HasErrors
        {
            get { return Errors != null; }
        }
    }

    public class AuthenticationResponse : GSTypedResponse
    {
        public string DisplayName { get; internal set; }
        public string UserId { get; internal set; }
        public bool? NewPlayer { get; internal set; }
    }

    public class RegistrationResponse : AuthenticationResponse
    {
    }

    public class AccountDetailsResponse : GSTypedResponse
    {
        public string DisplayName { get; internal set; }
        public string UserId { get; internal set; }
    }

    public class ChangeUserDetailsResponse : GSTypedResponse
    {
    }

    public class GetPropertyResponse : GSTypedResponse
    {
        public GSData Property { get; internal set; }
    }

    public class LogEventResponse : GSTypedResponse
    {
    }

    public class MatchmakingResponse : GSTypedResponse
    {
    }

    public class JoinPendingMatchResponse : GSTypedResponse
    {
    }

    public class FindPendingMatchesResponse : GSTypedResponse
    {
        public class _PendingMatch
        {
            public class _MatchedPlayer
            {
                public string PlayerId { get; internal set; }
                public GSData ParticipantData { get; internal set; }
            }

            public string Id { get; internal set; }
            public string MatchShortCode { get; internal set; }
            public GSData MatchData { get; internal set; }
            public List<_MatchedPlayer> MatchedPlayers { get; internal set; } = new List<_MatchedPlayer>();
        }

        public List<_PendingMatch> PendingMatches { get; internal set; } = new List<_PendingMatch>();
    }

    /// <summary>What the real-time client is configured from.</summary>
    public class FindMatchResponse : GSTypedResponse
    {
        public GSData Data { get; }

        public FindMatchResponse(GSData data)
        {
            Data = data;
        }
    }
}

namespace GameSparks.Api.Requests
{
    public abstract class GSRequest<TSelf, TResponse> where TSelf : GSRequest<TSelf, TResponse> where TResponse : GSTypedResponse, new()
    {
        protected virtual bool NeedsAuthentication
        {
            get { return true; }
        }

        protected abstract void Answer(TResponse response);

        protected static GSData Error(string key, string value)
        {
            return new GSData(new Dictionary<string, object> { { key, value } });
        }

        public void Send(Action<TResponse> callback)
        {
            Service.Later(0, () =>
            {
                var response = new TResponse();
                if (NeedsAuthentication && !GS.Authenticated)
                    response.Errors = Error("authentication", "NOTAUTHORIZED");
                else
                    Answer(response);
                callback?.Invoke(response);
            });
        }
    }

    public class RegistrationRequest : GSRequest<RegistrationRequest, RegistrationResponse>
    {
        string displayName, userName, password;

        protected override bool NeedsAuthentication
        {
            get { return false; }
        }

        public RegistrationRequest SetDisplayName(string name) { displayName = name; return this; }
        public RegistrationRequest SetUserName(string name) { userName = name; return this; }
        public RegistrationRequest SetPassword(string password) { this.password = password; return this; }

        protected override void Answer(RegistrationResponse response)
        {
            response.NewPlayer = Service.Register(userName, password, displayName);
            if (response.NewPlayer.Value)
            {
                Service.SignIn(userName, password);
                response.UserId = userName;
                response.DisplayName = displayName;
            }
            else
            {
                response.Errors = Error("USERNAME", "TAKEN");
            }
        }
    }

    public class AuthenticationRequest : GSRequest<AuthenticationRequest, AuthenticationResponse>
    {
        string userName, password;

        protected override bool NeedsAuthentication
        {
            get { return false; }
        }

        public AuthenticationRequest SetUserName(string name) { userName = name; return this; }
        public AuthenticationRequest SetPassword(string password) { this.password = password; return this; }

        protected override void Answer(AuthenticationResponse response)
        {
            if (!Service.SignIn(userName, password))
            {
                response.Errors = Error("DETAILS", "UNRECOGNISED");
                return;
            }
            response.UserId = userName;
            response.DisplayName = Service.DisplayName;
            response.NewPlayer = false;
        }
    }

    public class DeviceAuthenticationRequest : GSRequest<DeviceAuthenticationRequest, AuthenticationResponse>
    {
        string displayName;

        protected override bool NeedsAuthentication
        {
            get { return false; }
        }

        public DeviceAuthenticationRequest SetDisplayName(string name) { displayName = name; return this; }

        protected override void Answer(AuthenticationResponse response)
        {
            // The device's account is made at its first sign-in.
            Service.Register(Environment.MachineName, null, displayName);
            // In this stub the host's machine name serves as both user name and user id, with no
            // password. The real service identifies the device by the id sent with the request.
            Service.SignIn(Environment.MachineName, null);
            response.UserId = Environment.MachineName;
            response.DisplayName = Service.DisplayName;
        }
    }

    public class AccountDetailsRequest : GSRequest<AccountDetailsRequest, AccountDetailsResponse>
    {
        protected override void Answer(AccountDetailsResponse response)
        {
            response.DisplayName = Service.DisplayName;
            response.UserId = GS.GSPlatform.UserId;
        }
    }

    public class ChangeUserDetailsRequest : GSRequest<ChangeUserDetailsRequest, ChangeUserDetailsResponse>
    {
        string displayName;

        public ChangeUserDetailsRequest SetDisplayName(string name) { displayName = name; return this; }

        protected override void Answer(ChangeUserDetailsResponse response)
        {
            if (displayName != null)
                Service.DisplayName = displayName;
        }
    }

    public class GetPropertyRequest : GSRequest<GetPropertyRequest, GetPropertyResponse>
    {
        string shortCode;

        public GetPropertyRequest SetPropertyShortCode(string code) { shortCode = code; return this; }

        protected override void Answer(GetPropertyResponse response)
        {
            // In this stub this is read from properties.json beside the program, not from the
            // service's configuration. A missing file or unknown code gives the INVALID error.
            response.Property = Service.Property(shortCode);
            if (response.Property == null)
                response.Errors = Error("propertyShortCode", "INVALID");
        }
    }

    public class LogEventRequest : GSRequest<LogEventRequest, LogEventResponse>
    {
        /// <summary>
        /// In this stub these setters drop their arguments and the answer carries no script data.
        /// The real request sends the key and attributes to the service's event script.
        /// </summary>
        public LogEventRequest SetEventKey(string key) { return this; }
        public LogEventRequest SetEventAttribute(string key, string value) { return this; }
        public LogEventRequest SetEventAttribute(string key, long value) { return this; }
        public LogEventRequest SetEventAttribute(string key, GSData value) { return this; }

        protected override void Answer(LogEventResponse response)
        {
        }
    }

    public class MatchmakingRequest : GSRequest<MatchmakingRequest, MatchmakingResponse>
    {
        string action, shortCode;

        public MatchmakingRequest SetMatchShortCode(string code) { shortCode = code; return this; }
        /// <summary>
        /// Skill, match data and participant data are ignored in this stub, since matchmaking here
        /// only ever ends in MatchNotFoundMessage.
        /// </summary>
        public MatchmakingRequest SetSkill(long skill) { return this; }
        public MatchmakingRequest SetMatchData(GSRequestData data) { return this; }
        public MatchmakingRequest SetParticipantData(GSRequestData data) { return this; }
        public MatchmakingRequest SetAction(string a) { action = a; return this; }

        /// <summary>Nobody else is on the service: a search ends in MatchNotFoundMessage after the
        /// service's wait; "cancel" ends the search of that short code.</summary>
        protected override void Answer(MatchmakingResponse response)
        {
            string search = "matchmaking " + shortCode;
            Service.Cancel(search);
            if (action != "cancel")
                Service.Later(Service.MatchmakingWait, () => MatchNotFoundMessage.Listener?.Invoke(new MatchNotFoundMessage()), search);
        }
    }

    public class FindPendingMatchesRequest : GSRequest<FindPendingMatchesRequest, FindPendingMatchesResponse>
    {
        public FindPendingMatchesRequest SetMatchShortCode(string code) { return this; }
        public FindPendingMatchesRequest SetMaxMatchesToFind(long max) { return this; }

        /// <summary>
        /// Empty in this stub, so PendingMatches stays an empty list.
        /// </summary>
        protected override void Answer(FindPendingMatchesResponse response)
        {
        }
    }

    public class JoinPendingMatchRequest : GSRequest<JoinPendingMatchRequest, JoinPendingMatchResponse>
    {
        public JoinPendingMatchRequest SetMatchShortCode(string code) { return this; }
        public JoinPendingMatchRequest SetPendingMatchId(string id) { return this; }

        /// <summary>No match is pending on the stand-in, so there is none to join.</summary>
        protected override void Answer(JoinPendingMatchResponse response)
        {
            // Always NOT_FOUND in this stub. The real service joins the player to the pending
            // match of that id.
            response.Errors = Error("pendingMatchId", "NOT_FOUND");
        }
    }
}

namespace GameSparks.Api.Messages
{
    public class MatchNotFoundMessage
    {
        public static Action<MatchNotFoundMessage> Listener;
    }

    public class MatchFoundMessage
    {
        public class _Participant
        {
            public string Id { get; internal set; }
            public string DisplayName { get; internal set; }
            public int? PeerId { get; internal set; }
            public GSData ParticipantData { get; internal set; }
        }

        public static Action<MatchFoundMessage> Listener;

        public string MatchId { get; internal set; }
        public GSData MatchData { get; internal set; }
        public string Host { get; internal set; }
        public int? Port { get; internal set; }
        public string AccessToken { get; internal set; }
        public List<_Participant> Participants { get; internal set; } = new List<_Participant>();
    }
}
