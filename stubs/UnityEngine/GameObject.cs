// Stand-in for the engine's GameObject.
namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        public GameObject() { }

        public GameObject(string name) { this.name = name; }

        public Transform transform { get; private set; }
    }
}
