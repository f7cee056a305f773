// Stand-in for the Unity engine: built-in components that only keep what is set on them (no rendering, physics or audio).
namespace UnityEngine
{
    public partial class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; }
        public Material sharedMaterial { get; set; }
        public Material[] materials { get; set; }
        public Material[] sharedMaterials { get; set; }
    }

    public partial class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public partial class Camera : Behaviour
    {
    }

    public partial class Animation : Behaviour
    {
    }

    public partial class AudioSource : Behaviour
    {
    }

    public partial class Material : Object
    {
    }
}
