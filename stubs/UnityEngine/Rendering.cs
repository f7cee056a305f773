// Stand-in for the Unity engine: renderers, meshes, materials, shaders and textures. They keep what is set on them; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; }
    }

    public sealed partial class Texture2D : Texture
    {
        private Color[] m_Pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
            : this(width, height)
        {
            this.format = format;
        }

        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;

        // A blank texture of that name, for art that isn't there.
        internal static Texture2D Placeholder(string name)
        {
            Texture2D t = new Texture2D(2, 2);
            t.name = name;
            return t;
        }

        // Reads the size from a PNG or JPEG header; the pixels themselves are not decoded.
        public bool LoadImage(byte[] data)
        {
            int w, h;
            if (!ImageHeader.TryReadSize(data, out w, out h))
                return false;
            width = w;
            height = h;
            m_Pixels = null;
            return true;
        }

        public Color GetPixel(int x, int y)
        {
            if (m_Pixels == null || width <= 0 || height <= 0)
                return Color.clear;
            // Out-of-range coordinates are always clamped here, whatever wrapMode says. Unity
            // clamps or repeats them according to the texture's wrap mode.
            x = Mathf.Clamp(x, 0, width - 1);
            y = Mathf.Clamp(y, 0, height - 1);
            return m_Pixels[y * width + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= width || y >= height)
                return;
            if (m_Pixels == null)
                m_Pixels = new Color[width * height];
            m_Pixels[y * width + x] = color;
        }

        public Color[] GetPixels()
        {
            return m_Pixels != null ? (Color[])m_Pixels.Clone() : new Color[width * height];
        }

        public void SetPixels(Color[] colors)
        {
            m_Pixels = (Color[])colors.Clone();
        }

        /// <summary>
        /// This stub leaves Apply empty, so reads always see the stored array at once. In Unity,
        /// Apply uploads the changes made with SetPixel and SetPixels to the GPU.
        /// </summary>
        public void Apply()
        {
        }

        public void Apply(bool updateMipmaps)
        {
        }

        public bool Resize(int width, int height)
        {
            this.width = width;
            this.height = height;
            m_Pixels = null;
            return true;
        }
    }

    public sealed partial class RenderTexture : Texture
    {
        /// <summary>
        /// The depth argument is ignored in this stub. Unity keeps it as the render texture's
        /// depth-buffer bit count.
        /// </summary>
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }
    }

    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1,
        Trilinear = 2,
    }

    public enum TextureWrapMode
    {
        Repeat = 0,
        Clamp = 1,
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
        RGB565 = 7,
    }

    public sealed partial class Shader : Object
    {
        private static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        /// <summary>
        /// Any name gives a shader in this stub. It is created and cached on first request, so the
        /// same name returns the same object. Unity returns null for a shader it can't find.
        /// </summary>
        public static Shader Find(string name)
        {
            Shader s;
            if (!s_Shaders.TryGetValue(name, out s))
            {
                s = new Shader();
                s.name = name;
                s_Shaders[name] = s;
            }
            return s;
        }

        public int renderQueue { get; set; } = 2000;

        public bool isSupported
        {
            // This is always true in this stub. In Unity it is false where the shader can't run on
            // the current hardware.
            get { return true; }
        }
    }

    public partial class Material : Object
    {
        private readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : string.Empty;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            m_RenderQueue = source.m_RenderQueue;
            foreach (KeyValuePair<string, object> p in source.m_Properties)
                m_Properties[p.Key] = p.Value;
        }

        /// <summary>
        /// The text only becomes the material's name here, and no shader is set. In Unity this
        /// constructor builds a shader from the given source text.
        /// </summary>
        public Material(string contents)
        {
            name = contents;
        }

        private int m_RenderQueue = -1;

        public Shader shader { get; set; }

        public int renderQueue
        {
            get { return m_RenderQueue >= 0 ? m_RenderQueue : (shader != null ? shader.renderQueue : 2000); }
            set { m_RenderQueue = value; }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Vector2 mainTextureOffset { get; set; }

        public Vector2 mainTextureScale { get; set; } = Vector2.one;

        public bool HasProperty(string propertyName)
        {
            // This is true only for properties set on this material or copied from another. Unity
            // checks whether the material's shader declares the property, whether or not it was
            // set.
            return m_Properties.ContainsKey(propertyName);
        }

        public void SetTexture(string propertyName, Texture texture) { m_Properties[propertyName] = texture; }
        public Texture GetTexture(string propertyName) { object v; return m_Properties.TryGetValue(propertyName, out v) ? v as Texture : null; }
        public void SetColor(string propertyName, Color color) { m_Properties[propertyName] = color; }
        public Color GetColor(string propertyName) { object v; return m_Properties.TryGetValue(propertyName, out v) && v is Color ? (Color)v : Color.white; }
        public void SetFloat(string propertyName, float value) { m_Properties[propertyName] = value; }
        public float GetFloat(string propertyName) { object v; return m_Properties.TryGetValue(propertyName, out v) && v is float ? (float)v : 0f; }
        public void SetInt(string propertyName, int value) { m_Properties[propertyName] = (float)value; }
        public int GetInt(string propertyName) { return (int)GetFloat(propertyName); }
        public void SetVector(string propertyName, Vector4 vector) { m_Properties[propertyName] = vector; }
        public Vector4 GetVector(string propertyName) { object v; return m_Properties.TryGetValue(propertyName, out v) && v is Vector4 ? (Vector4)v : Vector4.zero; }
        public void CopyPropertiesFromMaterial(Material mat) { foreach (KeyValuePair<string, object> p in mat.m_Properties) m_Properties[p.Key] = p.Value; }
    }

    public partial class Renderer : Component
    {
        private Material[] m_SharedMaterials = new Material[0];
        private bool m_InstancedMaterials;

        public bool enabled { get; set; } = true;
        public bool castShadows { get; set; }
        public bool receiveShadows { get; set; }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public int lightmapIndex { get; set; } = -1;

        public bool isVisible
        {
            // Here visibility only means enabled and active in the hierarchy. In Unity it is true
            // only while some camera sees the renderer.
            get { return enabled && gameObject.activeInHierarchy; }
        }

        public Bounds bounds
        {
            // This stub gives a zero-size box at the transform's position. Unity gives the
            // world-space box around the rendered mesh.
            get { return new Bounds(transform.position, Vector3.zero); }
        }

        public Material sharedMaterial
        {
            get { return m_SharedMaterials.Length > 0 ? m_SharedMaterials[0] : null; }
            set
            {
                if (m_SharedMaterials.Length == 0)
                    m_SharedMaterials = new Material[1];
                m_SharedMaterials[0] = value;
            }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_SharedMaterials.Clone(); }
            set { m_SharedMaterials = value != null ? (Material[])value.Clone() : new Material[0]; }
        }

        // As in Unity, reading the material gives this renderer its own copies.
        public Material material
        {
            get
            {
                InstanceMaterials();
                return sharedMaterial;
            }
            set
            {
                sharedMaterial = value;
                m_InstancedMaterials = true;
            }
        }

        public Material[] materials
        {
            get
            {
                InstanceMaterials();
                return sharedMaterials;
            }
            set
            {
                sharedMaterials = value;
                m_InstancedMaterials = true;
            }
        }

        private void InstanceMaterials()
        {
            if (m_InstancedMaterials)
                return;
            m_InstancedMaterials = true;
            for (int i = 0; i < m_SharedMaterials.Length; ++i)
            {
                if (m_SharedMaterials[i] != null)
                {
                    Material m = new Material(m_SharedMaterials[i]);
                    m.name = m_SharedMaterials[i].name + " (Instance)";
                    m_SharedMaterials[i] = m;
                }
            }
        }
    }

    public partial class MeshRenderer : Renderer
    {
    }

    public partial class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public bool updateWhenOffscreen { get; set; }
        public SkinQuality quality { get; set; }
        public Bounds localBounds { get; set; }
    }

    public enum SkinQuality
    {
        Auto = 0,
        Bone1 = 1,
        Bone2 = 2,
        Bone4 = 4,
    }

    public sealed partial class MeshFilter : Component
    {
        private Mesh m_Mesh;

        public Mesh sharedMesh { get; set; }

        public Mesh mesh
        {
            get
            {
                if (m_Mesh == null)
                    m_Mesh = sharedMesh ?? new Mesh();
                return m_Mesh;
            }
            set { m_Mesh = value; }
        }
    }

    public partial class LineRenderer : Renderer
    {
    }

    public partial class TrailRenderer : Renderer
    {
        public float time { get; set; }
    }

    public partial class ParticleSystemRenderer : Renderer
    {
    }

    public struct BoneWeight
    {
        public int boneIndex0;
        public int boneIndex1;
        public int boneIndex2;
        public int boneIndex3;
        public float weight0;
        public float weight1;
        public float weight2;
        public float weight3;
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    // A mesh keeps its arrays; CombineMeshes joins them (vertices moved by each instance's matrix).
    public sealed partial class Mesh : Object
    {
        private List<int[]> m_SubMeshes = new List<int[]>();

        public Mesh()
        {
            vertices = new Vector3[0];
            normals = new Vector3[0];
            uv = new Vector2[0];
            colors = new Color[0];
            boneWeights = new BoneWeight[0];
            bindposes = new Matrix4x4[0];
        }

        public Vector3[] vertices { get; set; }
        public Vector3[] normals { get; set; }
        public Vector2[] uv { get; set; }
        /// <summary>
        /// The constructor does not set uv2, so here it stays null until assigned. Unity returns an
        /// empty array for a mesh with no second UV set.
        /// </summary>
        public Vector2[] uv2 { get; set; }
        public Color[] colors { get; set; }
        public BoneWeight[] boneWeights { get; set; }
        public Matrix4x4[] bindposes { get; set; }
        public Bounds bounds { get; set; }

        public int vertexCount
        {
            get { return vertices.Length; }
        }

        public int subMeshCount
        {
            get { return m_SubMeshes.Count; }
            set
            {
                while (m_SubMeshes.Count < value)
                    m_SubMeshes.Add(new int[0]);
                while (m_SubMeshes.Count > value)
                    m_SubMeshes.RemoveAt(m_SubMeshes.Count - 1);
            }
        }

        public int[] triangles
        {
            get
            {
                List<int> all = new List<int>();
                foreach (int[] s in m_SubMeshes)
                    all.AddRange(s);
                return all.ToArray();
            }
            set
            {
                m_SubMeshes.Clear();
                m_SubMeshes.Add(value ?? new int[0]);
            }
        }

        public int[] GetTriangles(int submesh)
        {
            return (int[])m_SubMeshes[submesh].Clone();
        }

        public void SetTriangles(int[] triangles, int submesh)
        {
            subMeshCount = Math.Max(subMeshCount, submesh + 1);
            m_SubMeshes[submesh] = (int[])triangles.Clone();
        }

        /// <summary>
        /// This stub keeps uv2 as it was. Unity's Clear removes all vertex data, the second UV set
        /// included.
        /// </summary>
        public void Clear()
        {
            vertices = new Vector3[0];
            normals = new Vector3[0];
            uv = new Vector2[0];
            colors = new Color[0];
            boneWeights = new BoneWeight[0];
            m_SubMeshes.Clear();
        }

        public void RecalculateBounds()
        {
            if (vertices.Length == 0)
            {
                bounds = new Bounds(Vector3.zero, Vector3.zero);
                return;
            }
            Bounds b = new Bounds(vertices[0], Vector3.zero);
            foreach (Vector3 v in vertices)
                b.Encapsulate(v);
            bounds = b;
        }

        public void RecalculateNormals()
        {
            // Every normal is the zero vector in this stub. Unity computes normals from the
            // triangles and vertices.
            normals = new Vector3[vertices.Length];
        }

        public void CombineMeshes(CombineInstance[] combine)
        {
            CombineMeshes(combine, true, true);
        }

        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes)
        {
            CombineMeshes(combine, mergeSubMeshes, true);
        }

        /// <summary>
        /// Only positions, first UVs and triangles are joined here. Normals, colors and uv2 keep
        /// their earlier arrays. Unity merges those too and also moves normals by the matrices.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            List<Vector3> verts = new List<Vector3>();
            List<Vector2> uvs = new List<Vector2>();
            List<int[]> subs = new List<int[]>();
            List<int> merged = new List<int>();
            foreach (CombineInstance ci in combine)
            {
                if (ci.mesh == null)
                    continue;
                int offset = verts.Count;
                foreach (Vector3 v in ci.mesh.vertices)
                    verts.Add(useMatrices ? ci.transform.MultiplyPoint3x4(v) : v);
                Vector2[] u = ci.mesh.uv ?? new Vector2[0];
                for (int i = 0; i < ci.mesh.vertices.Length; ++i)
                    uvs.Add(i < u.Length ? u[i] : Vector2.zero);
                int[] tris = ci.mesh.subMeshCount > ci.subMeshIndex ? ci.mesh.GetTriangles(ci.subMeshIndex) : new int[0];
                for (int i = 0; i < tris.Length; ++i)
                    tris[i] += offset;
                if (mergeSubMeshes)
                    merged.AddRange(tris);
                else
                    subs.Add(tris);
            }
            vertices = verts.ToArray();
            uv = uvs.ToArray();
            m_SubMeshes = mergeSubMeshes ? new List<int[]> { merged.ToArray() } : subs;
            RecalculateBounds();
        }
    }

    public partial struct Bounds
    {
        private Vector3 m_Center;
        private Vector3 m_Extents;

        public Bounds(Vector3 center, Vector3 size)
        {
            m_Center = center;
            m_Extents = size * 0.5f;
        }

        public Vector3 center { get { return m_Center; } set { m_Center = value; } }
        public Vector3 size { get { return m_Extents * 2f; } set { m_Extents = value * 0.5f; } }
        public Vector3 extents { get { return m_Extents; } set { m_Extents = value; } }
        public Vector3 min { get { return m_Center - m_Extents; } set { SetMinMax(value, max); } }
        public Vector3 max { get { return m_Center + m_Extents; } set { SetMinMax(min, value); } }

        public void SetMinMax(Vector3 min, Vector3 max)
        {
            m_Extents = (max - min) * 0.5f;
            m_Center = min + m_Extents;
        }

        public void Encapsulate(Vector3 point)
        {
            SetMinMax(Vector3.Min(min, point), Vector3.Max(max, point));
        }

        public void Encapsulate(Bounds bounds)
        {
            Encapsulate(bounds.min);
            Encapsulate(bounds.max);
        }

        public void Expand(float amount)
        {
            m_Extents += new Vector3(amount, amount, amount) * 0.5f;
        }

        public bool Contains(Vector3 point)
        {
            Vector3 mn = min, mx = max;
            return point.x >= mn.x && point.y >= mn.y && point.z >= mn.z && point.x <= mx.x && point.y <= mx.y && point.z <= mx.z;
        }

        public bool Intersects(Bounds bounds)
        {
            return min.x <= bounds.max.x && max.x >= bounds.min.x && min.y <= bounds.max.y && max.y >= bounds.min.y && min.z <= bounds.max.z && max.z >= bounds.min.z;
        }
    }

    internal static class ImageHeader
    {
        internal static bool TryReadSize(byte[] d, out int width, out int height)
        {
            width = 0;
            height = 0;
            if (d == null || d.Length < 24)
                return false;
            // PNG: signature, then the IHDR chunk holds width and height big-endian.
            if (d[0] == 0x89 && d[1] == 0x50 && d[2] == 0x4E && d[3] == 0x47)
            {
                width = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
                height = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
                return true;
            }
            // JPEG: walk the segments to a start-of-frame marker.
            if (d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length)
                {
                    if (d[i] != 0xFF)
                        return false;
                    byte marker = d[i + 1];
                    int len = (d[i + 2] << 8) | d[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        height = (d[i + 5] << 8) | d[i + 6];
                        width = (d[i + 7] << 8) | d[i + 8];
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }
    }
}
