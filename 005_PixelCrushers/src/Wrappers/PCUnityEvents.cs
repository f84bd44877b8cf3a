namespace PixelCrushers.Wrappers
{

    /// <summary>
    /// Collision event.
    /// </summary>
    [UnityEngine.AddComponentMenu("Pixel Crushers/Common/UnityEvents/Collision Event")]
    public class CollisionEvent : PixelCrushers.CollisionEvent {}

    /// <summary>
    /// Calls a UnityEvent when this object disappears.
    /// </summary>
    [UnityEngine.AddComponentMenu("Pixel Crushers/Common/UnityEvents/Disappear Event")]
    public class DisappearEvent : PixelCrushers.DisappearEvent {}

    /// <summary>
    /// Calls a UnityEvent after a timed delay.
    /// </summary>
    [UnityEngine.AddComponentMenu("Pixel Crushers/Common/UnityEvents/Timed Event")]
    public class TimedEvent : PixelCrushers.TimedEvent {}

    /// <summary>
    /// Triggers a UnityEvent when this object is triggered.
    /// </summary>
    [UnityEngine.AddComponentMenu("Pixel Crushers/Common/UnityEvents/Trigger Event")]
    public class TriggerEvent : PixelCrushers.TriggerEvent {}

}
