// Stand-in for the Unity engine: the members the NGUI stand-in needs that the engine stand-in has not (yet).
namespace UnityEngine
{
    // The result of a ray cast: the point hit (no physics runs, so only what is set is kept).
    public partial struct RaycastHit
    {
        public Vector3 point { get; set; }
    }
}
