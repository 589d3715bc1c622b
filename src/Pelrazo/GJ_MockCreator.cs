/*
 * Builds fixed, hard-coded match details for each match purpose, so game code can run without real
 * data from Pelrazo. GetMockDetails maps a purpose to one of the Make methods. Each Make method
 * puts players into teams and the teams into one GJ_MatchDetailsFromPelrazo with placeholder ID
 * and endpoint strings. Every call builds fresh arrays and objects, so callers may change the
 * result, as the test component does with the endpoint.
 */
namespace Pelrazo
{
    public static class GJ_MockCreator
    {
        /// <summary>
        /// Casual and ranked share one builder, and they are the only purposes that use the host
        /// flag; the other listed purposes ignore it. Any purpose not listed in the switch falls
        /// through to the final return and yields null, so callers must check for null.
        /// </summary>
        public static GJ_MatchDetailsFromPelrazo GetMockDetails(PurposeForMatch purpose, bool host)
        {
            switch (purpose)
            {
                case PurposeForMatch.PelrazoCasualMatch:
                case PurposeForMatch.PelrazoRankedMatch:
                {
                    return MakeMatchDetails(host);
                }
                case PurposeForMatch.BotMatch:
                {
                    return MakeMatchDetailsBot();
                }
                case PurposeForMatch.Tutorial:
                {
                    return MakeMatchDetailsTutorial();
                }
                case PurposeForMatch.Rematch:
                {
                    return MakeMatchDetailsRematch();
                }
                case PurposeForMatch.Settings:
                {
                    return MakeMatchDetailsSettings();
                }
                case PurposeForMatch.JoinLobby:
                {
                    return MakeMatchDetailsJoinLobby();
                }
                case PurposeForMatch.HostLobby:
                {
                    return MakeMatchDetailsHostLobby();
                }
            }

            return null;
        }


        /// <summary>
        /// The lobby builders each make one team with one player. The host variant passes true as
        /// the second constructor argument; MakeMatchDetailsJoinLobby passes false and uses a
        /// different team and player.
        /// </summary>
        public static GJ_MatchDetailsFromPelrazo MakeMatchDetailsHostLobby()
        {
            return new GJ_MatchDetailsFromPelrazo
            (
                "gameUniqueID",
                true,
                "gameoverEndpointURL",
                PurposeForMatch.HostLobby,
                new GJ_Team[]
                {
                    new GJ_Team
                    (
                        "some-team-id-a",
                        "Team A",
                        new GJ_Player[]
                        {
                            new GJ_Player
                            (
                                "1q2w3e4r5t6y",
                                "Jimmy",
                                true
                            )
                        }
                    )
                }
            );
        }


        public static GJ_MatchDetailsFromPelrazo MakeMatchDetailsJoinLobby()
        {
            return new GJ_MatchDetailsFromPelrazo
            (
                "gameUniqueID",
                false,
                "gameoverEndpointURL",
                PurposeForMatch.JoinLobby,
                new GJ_Team[]
                {
                    new GJ_Team
                    (
                        "some-team-id-b",
                        "Team B",
                        new GJ_Player[]
                        {
                            new GJ_Player
                            (
                                "bob5000",
                                "Bob",
                                true
                            )
                        }
                    )
                }
            );
        }


        /// <summary>
        /// The bot, tutorial and settings builders produce the same one-team, one-player layout and
        /// differ only in the purpose they set.
        /// </summary>
        public static GJ_MatchDetailsFromPelrazo MakeMatchDetailsBot()
        {
            var players = new GJ_Player[]
            {
                new GJ_Player("abcdef", "Joe", true)
            };

            var teams = new GJ_Team[]
            {
                new GJ_Team("some-id-a", "Team A", players),
            };

            return new GJ_MatchDetailsFromPelrazo("some-id", true, "some-endpoint", PurposeForMatch.BotMatch, teams);
        }


        public static GJ_MatchDetailsFromPelrazo MakeMatchDetailsTutorial()
        {
            var players = new GJ_Player[]
            {
                new GJ_Player("abcdef", "Joe", true)
            };

            var teams = new GJ_Team[]
            {
                new GJ_Team("some-id-a", "Team A", players),
            };

            return new GJ_MatchDetailsFromPelrazo("some-id", true, "some-endpoint", PurposeForMatch.Tutorial, teams);
        }


        /// <summary>
        /// Rematch gives the same values as MakeMatchDetails(true): Joe's flag is false, Michael's
        /// is true and the second details argument is true. Only the purpose differs.
        /// </summary>
        public static GJ_MatchDetailsFromPelrazo MakeMatchDetailsRematch()
        {
            var players1 = new GJ_Player[]
            {
                new GJ_Player("abcdef", "Joe", false)
            };

            var players2 = new GJ_Player[]
            {
                new GJ_Player("012345", "Michael", true)
            };

            var teams = new GJ_Team[]
            {
                new GJ_Team("some-id-a", "Team A", players1),
                new GJ_Team("some-id-b", "Team 1", players2),
            };

            return new GJ_MatchDetailsFromPelrazo("some-id", true, "some-endpoint", PurposeForMatch.Rematch, teams);
        }


        public static GJ_MatchDetailsFromPelrazo MakeMatchDetailsSettings()
        {
            var players = new GJ_Player[]
            {
                new GJ_Player("abcdef", "Joe", true)
            };

            var teams = new GJ_Team[]
            {
                new GJ_Team("some-id-a", "Team A", players)
            };

            return new GJ_MatchDetailsFromPelrazo("some-id", true, "some-endpoint", PurposeForMatch.Settings, teams);
        }


        /// <summary>
        /// The host flag goes to three places: Joe gets its inverse, Michael gets it as-is, and it
        /// is passed to the details constructor. For host = true, Joe carries false and Michael
        /// true; for false it is the reverse, so exactly one player has the flag set. The purpose
        /// is always PelrazoCasualMatch, even when GetMockDetails was asked for a ranked match.
        /// </summary>
        public static GJ_MatchDetailsFromPelrazo MakeMatchDetails(bool host)
        {
            var players1 = new GJ_Player[]
            {
                new GJ_Player("abcdef", "Joe", !host)
            };

            var players2 = new GJ_Player[]
            {
                new GJ_Player("012345", "Michael", host)
            };

            // The test simulation reads Teams[0].Players[0] and Teams[1].Players[0], so both teams
            // must stay, each with at least one player.
            var teams = new GJ_Team[]
            {
                new GJ_Team("some-id-a", "Team A", players1),
                new GJ_Team("some-id-b", "Team 1", players2),
            };

            return new GJ_MatchDetailsFromPelrazo("some-id", host, "some-endpoint", PurposeForMatch.PelrazoCasualMatch, teams);
        }

    }
}
