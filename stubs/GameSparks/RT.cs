// Stand-in for the GameSparks SDK's real-time client: data packets hold what is set; the session
// never connects, since the stand-in service has no real-time server and finds no match.
using System;
using System.Collections.Generic;
using System.IO;
using GameSparks.Api.Responses;
using UnityEngine;

namespace GameSparks.RT
{
    public struct RTVector
    {
        public float? x, y, z, w;

        public RTVector(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public class RTData : IDisposable
    {
        readonly Dictionary<uint, object> values = new Dictionary<uint, object>();

        public static RTData Get()
        {
            return new RTData();
        }

        RTData Set(uint index, object value)
        {
            values[index] = value;
            return this;
        }

        T? GetValue<T>(uint index) where T : struct
        {
            return values.TryGetValue(index, out object v) && v is T t ? t : (T?)null;
        }

        public RTData SetInt(uint index, int value) { return Set(index, (long)value); }
        public RTData SetLong(uint index, long value) { return Set(index, value); }
        public RTData SetFloat(uint index, float value) { return Set(index, value); }
        public RTData SetDouble(uint index, double value) { return Set(index, value); }
        public RTData SetString(uint index, string value) { return Set(index, value); }
        public RTData SetVector2(uint index, Vector2 value) { return Set(index, value); }
        public RTData SetVector3(uint index, Vector3 value) { return Set(index, value); }
        public RTData SetVector4(uint index, Vector4 value) { return Set(index, value); }
        public RTData SetRTVector(uint index, RTVector value) { return Set(index, value); }
        public RTData SetData(uint index, RTData value) { return Set(index, value); }

        public int? GetInt(uint index) { long? l = GetValue<long>(index); return l.HasValue ? (int?)l.Value : null; }
        public long? GetLong(uint index) { return GetValue<long>(index); }
        public float? GetFloat(uint index) { return GetValue<float>(index); }
        public double? GetDouble(uint index) { return GetValue<double>(index); }
        public Vector2? GetVector2(uint index) { return GetValue<Vector2>(index); }
        public Vector3? GetVector3(uint index) { return GetValue<Vector3>(index); }
        public Vector4? GetVector4(uint index) { return GetValue<Vector4>(index); }
        public RTVector? GetRTVector(uint index) { return GetValue<RTVector>(index); }
        public string GetString(uint index) { return values.TryGetValue(index, out object v) ? v as string : null; }
        public RTData GetData(uint index) { return values.TryGetValue(index, out object v) ? v as RTData : null; }

        public void Dispose()
        {
        }
    }

    public class RTPacket
    {
        public int OpCode { get; internal set; }
        public int Sender { get; internal set; }
        public RTData Data { get; internal set; }
        public Stream Stream { get; internal set; }
        public int StreamLength { get; internal set; }
    }

    public static class GameSparksRT
    {
        public enum DeliveryIntent
        {
            RELIABLE,
            UNRELIABLE,
            UNRELIABLE_SEQUENCED
        }
    }
}

public class GameSparksRTUnity : MonoBehaviour
{
    Action<bool> onReady;

    public List<int> ActivePeers { get; } = new List<int>();
    public int? PeerId { get; private set; }

    public void Configure(FindMatchResponse response, Action<int> onPlayerConnect, Action<int> onPlayerDisconnect, Action<bool> onReady, Action<GameSparks.RT.RTPacket> onPacket)
    {
        // This stub keeps only onReady and ignores the response and the other callbacks. The real
        // client takes the host, port and access token from the response.
        this.onReady = onReady;
    }

    /// <summary>No real-time server answers: the session does not become ready.</summary>
    public void Connect()
    {
    }

    public void Disconnect()
    {
        ActivePeers.Clear();
        PeerId = null;
    }

    public int SendData(int opCode, GameSparks.RT.GameSparksRT.DeliveryIntent intent, GameSparks.RT.RTData data, params int[] targetPlayers)
    {
        // Nothing is sent in this stub and 0 comes back. The real client delivers the packet to
        // the target peers.
        return 0;
    }

    public int SendBytes(int opCode, GameSparks.RT.GameSparksRT.DeliveryIntent intent, ArraySegment<byte> data, params int[] targetPlayers)
    {
        return 0;
    }
}
