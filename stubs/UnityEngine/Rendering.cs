// Stand-in for the Unity engine's renderers, materials, sprites, textures, camera, lights,
// particles and animator: they render nothing and hold what is set.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField]
        bool enabledValue = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
        [SerializeField]
        Material sharedMaterialValue;
        Material instanceMaterial;

        /// <summary>As Unity's: the first read makes this renderer's own copy of the shared material.</summary>
        public Material material
        {
            get { return instanceMaterial ?? (instanceMaterial = sharedMaterialValue == null ? new Material() : new Material(sharedMaterialValue)); }
            set { instanceMaterial = value; }
        }

        public bool enabled
        {
            get { return enabledValue; }
            set { enabledValue = value; }
        }

        public Material sharedMaterial
        {
            get { return instanceMaterial ?? sharedMaterialValue; }
            set { sharedMaterialValue = value; instanceMaterial = null; }
        }

        /// <summary>
        /// Unlike Unity's renderers, which can hold one material per submesh, this stub keeps a
        /// single one: the getter gives a one-element array and the setter keeps only the first
        /// element.
        /// </summary>
        public Material[] materials
        {
            get { return new[] { material }; }
            set { material = value.Length > 0 ? value[0] : null; }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX, flipY;
        public Vector2 size = Vector2.one;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
        public Color startColor = Color.white;
        public Color endColor = Color.white;
        public float startWidth = 1, endWidth = 1, widthMultiplier = 1;
        public bool useWorldSpace = true;
        [SerializeField]
        Vector3[] points = new Vector3[0];

        public int positionCount
        {
            get { return points.Length; }
            set { Array.Resize(ref points, value); }
        }

        public void SetPosition(int index, Vector3 position)
        {
            points[index] = position;
        }

        public Vector3 GetPosition(int index)
        {
            return points[index];
        }

        public void SetPositions(Vector3[] positions)
        {
            Array.Copy(positions, points, Math.Min(positions.Length, points.Length));
        }
    }

    public enum TextAnchor
    {
        UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
        public float characterSize = 1;
        public TextAnchor anchor;
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new Shader carrying that name, unlike Unity, which returns null for a
        /// shader it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        [SerializeField]
        Dictionary<string, Color> colors = new Dictionary<string, Color>();
        [SerializeField]
        Dictionary<string, float> floats = new Dictionary<string, float>();
        public Texture mainTexture;
        public Vector2 mainTextureScale = Vector2.one;
        public Vector2 mainTextureOffset = Vector2.zero;
        public int renderQueue = 2000;
        public Shader shader;

        public Material()
        {
        }

        public Material(Material source)
        {
            colors = new Dictionary<string, Color>(source.colors);
            floats = new Dictionary<string, float>(source.floats);
            mainTexture = source.mainTexture;
            mainTextureScale = source.mainTextureScale;
            mainTextureOffset = source.mainTextureOffset;
            renderQueue = source.renderQueue;
            shader = source.shader;
        }

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public void SetColor(string property, Color value) { colors[property] = value; }
        public Color GetColor(string property) { return colors.TryGetValue(property, out Color c) ? c : Color.white; }
        public void SetFloat(string property, float value) { floats[property] = value; }
        public float GetFloat(string property) { return floats.TryGetValue(property, out float f) ? f : 0f; }
    }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public enum TextureFormat
    {
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5
    }

    /// <summary>A blank placeholder of its size: it keeps no pixels, and writes a blank PNG.</summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height)
        {
        }

        /// <summary>
        /// Does nothing here, while Unity copies pixels from the active render target into the
        /// texture.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        /// <summary>Blank bytes: three a pixel.</summary>
        public byte[] GetRawTextureData()
        {
            // Always three bytes a pixel, whatever format was asked for; Unity sizes the data by
            // the texture's format, such as four bytes a pixel for RGBA32.
            return new byte[width * height * 3];
        }

        public void LoadRawTextureData(byte[] data)
        {
        }

        public void Apply()
        {
        }

        /// <summary>Takes the size from a PNG's header; the pixels stay blank.</summary>
        public bool LoadImage(byte[] data)
        {
            // Only a PNG header is accepted, so a JPEG gives false here, while Unity decodes it;
            // the size is read as the two big-endian integers at bytes 16 and 20.
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G')
                return false;
            width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            return true;
        }

        public byte[] EncodeToPNG()
        {
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            var header = new MemoryStream();
            WriteInt(header, width);
            WriteInt(header, height);
            header.Write(new byte[] { 8, 2, 0, 0, 0 }, 0, 5);
            Chunk(png, "IHDR", header.ToArray());
            var raw = new MemoryStream();
            using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true))
            {
                var row = new byte[1 + width * 3];
                for (int y = 0; y < height; y++)
                    z.Write(row, 0, row.Length);
            }
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void WriteInt(Stream s, int v)
        {
            s.WriteByte((byte)(v >> 24));
            s.WriteByte((byte)(v >> 16));
            s.WriteByte((byte)(v >> 8));
            s.WriteByte((byte)v);
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            WriteInt(s, data.Length);
            byte[] typeBytes = System.Text.Encoding.ASCII.GetBytes(type);
            s.Write(typeBytes, 0, 4);
            s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            foreach (byte[] part in new[] { typeBytes, data })
                foreach (byte b in part)
                {
                    crc ^= b;
                    for (int k = 0; k < 8; k++)
                        crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            WriteInt(s, (int)~crc);
        }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active;

        /// <summary>
        /// The depth argument is ignored.
        /// </summary>
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;

        /// <summary>
        /// The pivot is dropped, while Unity's sprite keeps it.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect };
        }
    }

    /// <summary>Maps world to screen orthographically: the screen's centre is the camera's position.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public bool orthographic = true;
        public Color backgroundColor = Color.black;
        public RenderTexture targetTexture;
        public int cullingMask = -1;
        public Rect rect = new Rect(0, 0, 1, 1);

        /// <summary>Width over height of the part of the screen it draws on.</summary>
        public float aspect
        {
            get { return PixelWidth * rect.width / (PixelHeight * rect.height); }
        }

        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.all)
                    if (go.activeInHierarchy && go.CompareTag("MainCamera"))
                    {
                        var cam = go.GetComponent<Camera>();
                        if (cam != null && cam.enabled)
                            return cam;
                    }
                return null;
            }
        }

        int PixelHeight
        {
            get { return targetTexture != null ? targetTexture.height : Screen.height; }
        }

        int PixelWidth
        {
            get { return targetTexture != null ? targetTexture.width : Screen.width; }
        }

        float PixelsPerUnit
        {
            get { return PixelHeight / (2f * orthographicSize); }
        }

        /// <summary>
        /// Unlike Unity, the mapping ignores the camera's rotation, the orthographic flag and the
        /// viewport rect's offset; z is just the world-space z difference.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) * PixelsPerUnit + PixelWidth / 2f, (p.y - c.y) * PixelsPerUnit + PixelHeight / 2f, p.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            Vector3 c = transform.position;
            return new Vector3((s.x - PixelWidth / 2f) / PixelsPerUnit + c.x, (s.y - PixelHeight / 2f) / PixelsPerUnit + c.y, s.z + c.z);
        }

        public void Render()
        {
        }
    }

    public enum LightType
    {
        Spot,
        Directional,
        Point
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1;
        public float range = 10;
    }

    public class ParticleSystem : Component
    {
        public struct MinMaxGradient
        {
            public Color colorMin, colorMax;

            public MinMaxGradient(Color color)
            {
                colorMin = colorMax = color;
            }

            public MinMaxGradient(Color min, Color max)
            {
                colorMin = min;
                colorMax = max;
            }

            public Color color
            {
                get { return colorMax; }
            }

            public static implicit operator MinMaxGradient(Color color)
            {
                return new MinMaxGradient(color);
            }
        }

        /// <summary>Like Unity's, a struct that sets its system's values.</summary>
        public struct MainModule
        {
            internal ParticleSystem system;

            public MinMaxGradient startColor
            {
                get { return system.startColorValue; }
                set { system.startColorValue = value; }
            }
        }

        [SerializeField]
        MinMaxGradient startColorValue = new MinMaxGradient(Color.white);
        public bool isPlaying { get; private set; }
        public int emitted { get; private set; }

        public MainModule main
        {
            get { return new MainModule { system = this }; }
        }

        public bool loop = true;

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Emit(int count) { emitted += count; }
    }

    public class Animator : Behaviour
    {
        [SerializeField]
        Dictionary<string, float> values = new Dictionary<string, float>();
        public float speed = 1;
        public string lastTrigger;

        public void SetBool(string name, bool value) { values[name] = value ? 1 : 0; }
        public bool GetBool(string name) { return values.TryGetValue(name, out float v) && v != 0; }
        public void SetFloat(string name, float value) { values[name] = value; }
        public float GetFloat(string name) { return values.TryGetValue(name, out float v) ? v : 0; }
        public void SetInteger(string name, int value) { values[name] = value; }
        public void SetTrigger(string name) { lastTrigger = name; }

        /// <summary>
        /// Only records the state name, in the same field SetTrigger writes; Unity would switch the
        /// animator into that state.
        /// </summary>
        public void Play(string stateName, int layer = -1)
        {
            lastTrigger = stateName;
        }
    }

    public class GUIStyle
    {
        public int fontSize;
    }
}
