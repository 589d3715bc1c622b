// Stand-in for the GameSparks backend service (not rebuilt): an in-process stand-in that lets the
// game's code run. Accounts (user name, password, display name) are kept in one file under the save
// folder: registration of a new user name and authentication with the right password succeed,
// account details give back the display name, properties come from properties.json, log events
// succeed with no script data, matchmaking finds nobody, no match is pending and a real-time session
// never connects. Answers arrive a frame after the request, as the service's would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using GameSparks.Core;
using UnityEngine;

namespace GameSparks
{
    public static class Service
    {
        class Pending
        {
            public float due;
            public Action action;
            public object tag;
        }

        /// <summary>How long matchmaking looks before it reports that nobody was found.</summary>
        public const float MatchmakingWait = 10f;

        class Account
        {
            public string Password { get; set; }
            public string DisplayName { get; set; }
        }

        static readonly List<Pending> pending = new List<Pending>();
        static Dictionary<string, Account> accounts;
        static GameObject runner;

        static string AccountsFile
        {
            get { return Path.Combine(Application.persistentDataPath, "GameSparksAccounts.json"); }
        }

        /// <summary>The accounts by user name, read from their file when the service is first asked.</summary>
        static Dictionary<string, Account> Accounts
        {
            get
            {
                if (accounts == null)
                    accounts = File.Exists(AccountsFile) ? JsonSerializer.Deserialize<Dictionary<string, Account>>(File.ReadAllText(AccountsFile)) : new Dictionary<string, Account>();
                return accounts;
            }
        }

        static void SaveAccounts()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(AccountsFile));
            File.WriteAllText(AccountsFile, JsonSerializer.Serialize(accounts));
        }

        class Runner : MonoBehaviour
        {
            void Update()
            {
                foreach (Pending p in pending.Where(p => p.due <= Time.unscaledTime).ToList())
                {
                    pending.Remove(p);
                    p.action();
                }
            }
        }

        internal static void Later(float seconds, Action action, object tag = null)
        {
            if (runner == null)
            {
                runner = new GameObject("GameSparks service");
                UnityEngine.Object.DontDestroyOnLoad(runner);
                runner.AddComponent<Runner>();
            }
            pending.Add(new Pending { due = Time.unscaledTime + seconds, action = action, tag = tag });
        }

        internal static void Cancel(object tag)
        {
            pending.RemoveAll(p => Equals(p.tag, tag));
        }

        /// <summary>Registers a user name; false when it is taken.</summary>
        internal static bool Register(string userName, string password, string displayName)
        {
            if (userName == null || Accounts.ContainsKey(userName))
                return false;
            Accounts[userName] = new Account { Password = password, DisplayName = displayName };
            SaveAccounts();
            return true;
        }

        /// <summary>Signs in to the account; false for an unknown user name or the wrong password.</summary>
        internal static bool SignIn(string userName, string password)
        {
            if (userName == null || !Accounts.TryGetValue(userName, out Account account) || account.Password != password)
                return false;
            GS.GSPlatform.UserId = userName;
            GS.GSPlatform.AuthToken = Guid.NewGuid().ToString("N");
            return true;
        }

        internal static string DisplayName
        {
            get { return GS.GSPlatform.UserId == null ? null : Accounts[GS.GSPlatform.UserId].DisplayName; }
            set
            {
                Accounts[GS.GSPlatform.UserId].DisplayName = value;
                SaveAccounts();
            }
        }

        /// <summary>The service's configured property of that short code, or null.</summary>
        internal static GSData Property(string shortCode)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "GameSparks", "properties.json");
            if (shortCode == null || !File.Exists(file))
                return null;
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
                return doc.RootElement.TryGetProperty(shortCode, out JsonElement e) ? (GSData)ToValue(e) : null;
        }

        static object ToValue(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    return new GSData(e.EnumerateObject().ToDictionary(p => p.Name, p => ToValue(p.Value)));
                case JsonValueKind.Array:
                    return e.EnumerateArray().Select(ToValue).ToList();
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    return e.TryGetInt64(out long l) ? (object)l : e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
