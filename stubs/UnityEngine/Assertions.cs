// Stand-in for the engine's UnityEngine.Assertions: the parts name the namespace and call none of its assertions.
namespace UnityEngine.Assertions
{
    public static class Assert
    {
    }
}
