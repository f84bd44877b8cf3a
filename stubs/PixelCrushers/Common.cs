// Stand-in for the Pixel Crushers common components that part 005's wrappers derive from and the MessageArgs
// of its IMessageHandler; no part calls their members, so they hold none.
using UnityEngine;

namespace PixelCrushers
{
    public class UILocalizationManager : MonoBehaviour
    {
    }

    public class UIPanel : MonoBehaviour
    {
    }

    public class UIScrollbarEnabler : MonoBehaviour
    {
    }

    public class UITextColor : MonoBehaviour
    {
    }

    public class CollisionEvent : MonoBehaviour
    {
    }

    public class DisappearEvent : MonoBehaviour
    {
    }

    public class TimedEvent : MonoBehaviour
    {
    }

    public class TriggerEvent : MonoBehaviour
    {
    }

    public struct MessageArgs
    {
    }
}
