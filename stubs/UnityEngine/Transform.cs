// Stand-in for the engine's Transform and RectTransform.
namespace UnityEngine
{
    public class Transform : Component
    {
    }

    public class RectTransform : Transform
    {
    }
}
