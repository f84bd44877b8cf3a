// Stand-in for the engine's ScriptableObject: an asset holding data.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }
}
