// Stand-in for UnityEngine.BoxCollider: holds its size (no physics here).
namespace UnityEngine
{
    public class BoxCollider : Component
    {
        public Vector3 size { get; set; }
    }
}
