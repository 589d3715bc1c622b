// Stand-in for the GameSparks SDK (the game's backend service and its sign-in): GS and GSData.
// Not the service: an in-process stand-in (see Service.cs) that lets the game's code run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace GameSparks
{
    /// <summary>A timer that the SDK's platform layer drives.</summary>
    public interface IGameSparksTimer
    {
        void Initialize(int interval, Action callback);
        void Trigger();
        void Stop();
    }
}

namespace GameSparks.Core
{
    public class GSData
    {
        protected readonly Dictionary<string, object> data;

        public GSData()
        {
            data = new Dictionary<string, object>();
        }

        public GSData(IDictionary<string, object> values)
        {
            data = new Dictionary<string, object>(values);
        }

        public IDictionary<string, object> BaseData
        {
            get { return data; }
        }

        public bool ContainsKey(string key)
        {
            return data.ContainsKey(key);
        }

        public object GetObject(string key)
        {
            return data.TryGetValue(key, out object v) ? v : null;
        }

        public string GetString(string key)
        {
            object v = GetObject(key);
            return v == null ? null : v as string ?? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
        }

        public int? GetInt(string key)
        {
            object v = GetObject(key);
            return v == null ? (int?)null : Convert.ToInt32(v, System.Globalization.CultureInfo.InvariantCulture);
        }

        public long? GetLong(string key)
        {
            object v = GetObject(key);
            return v == null ? (long?)null : Convert.ToInt64(v, System.Globalization.CultureInfo.InvariantCulture);
        }

        public float? GetFloat(string key)
        {
            object v = GetObject(key);
            return v == null ? (float?)null : Convert.ToSingle(v, System.Globalization.CultureInfo.InvariantCulture);
        }

        public bool? GetBoolean(string key)
        {
            object v = GetObject(key);
            return v == null ? (bool?)null : Convert.ToBoolean(v);
        }

        public List<int> GetIntList(string key)
        {
            return GetObject(key) is System.Collections.IEnumerable list ? list.Cast<object>().Select(v => Convert.ToInt32(v, System.Globalization.CultureInfo.InvariantCulture)).ToList() : null;
        }

        public GSData GetGSData(string key)
        {
            object v = GetObject(key);
            return v as GSData ?? (v is IDictionary<string, object> d ? new GSData(d) : null);
        }

        public string JSON
        {
            get { return JsonSerializer.Serialize(Plain(data)); }
        }

        static object Plain(object v)
        {
            if (v is GSData g)
                return Plain(g.data);
            if (v is IDictionary<string, object> d)
                return d.ToDictionary(p => p.Key, p => Plain(p.Value));
            return v;
        }

        public override string ToString()
        {
            return JSON;
        }
    }

    public class GSRequestData : GSData
    {
        public GSRequestData()
        {
        }

        public GSRequestData(IDictionary<string, object> values) : base(values)
        {
        }

        public GSRequestData AddString(string key, string value)
        {
            data[key] = value;
            return this;
        }

        public GSRequestData AddNumber(string key, long value)
        {
            data[key] = value;
            return this;
        }

        public GSRequestData AddNumber(string key, double value)
        {
            data[key] = value;
            return this;
        }

        public GSRequestData AddObject(string key, GSData value)
        {
            data[key] = value;
            return this;
        }
    }

    public class GSPlatformInfo
    {
        public string UserId { get; internal set; }
        public string AuthToken { get; internal set; }
    }

    public static class GS
    {
        static event Action<bool> available;

        /// <summary>Raised with true a frame after the first subscriber, and again after Reset.</summary>
        public static event Action<bool> GameSparksAvailable
        {
            add
            {
                bool first = available == null;
                available += value;
                // No connection is made in this stub. The real SDK raises this event when its
                // connection to the service opens or closes.
                if (first)
                    Service.Later(0, RaiseAvailable);
            }
            remove { available -= value; }
        }

        public static GSPlatformInfo GSPlatform { get; } = new GSPlatformInfo();

        public static bool Available { get; private set; }

        public static bool Authenticated
        {
            get { return GSPlatform.UserId != null; }
        }

        static void RaiseAvailable()
        {
            Available = true;
            available?.Invoke(true);
        }

        public static void Reset()
        {
            GSPlatform.UserId = null;
            GSPlatform.AuthToken = null;
            Available = false;
            // In this stub Reset only signs out and raises availability again a frame later. The
            // real SDK also closes and reopens its connection.
            Service.Later(0, RaiseAvailable);
        }
    }
}
