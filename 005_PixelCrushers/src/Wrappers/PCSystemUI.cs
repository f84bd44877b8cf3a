namespace PixelCrushers.Wrappers
{

    /// <summary>
    /// This subclass lets you add UILocalizationManager as a normal component in the Unity Inspector.
    /// </summary>
    [UnityEngine.AddComponentMenu("Pixel Crushers/Common/UI/UI Localization Manager")]
    public class UILocalizationManager : PixelCrushers.UILocalizationManager { }

    /// <summary>
    /// This subclass lets you add UIPanel as a normal component in the Unity Inspector.
    /// </summary>
    [UnityEngine.AddComponentMenu("Pixel Crushers/Common/UI/UI Panel")]
    public class UIPanel : PixelCrushers.UIPanel { }

    /// <summary>
    /// This subclass lets you add UIScrollbarEnabler as a normal component in the Unity Inspector.
    /// </summary>
    [UnityEngine.AddComponentMenu("Pixel Crushers/Common/UI/UI Scrollbar Enabler")]
    public class UIScrollbarEnabler : PixelCrushers.UIScrollbarEnabler { }

    /// <summary>
    /// This subclass lets you add UITextColor as a normal component in the Unity Inspector.
    /// </summary>
    [UnityEngine.AddComponentMenu("Pixel Crushers/Common/UI/UI Text Color")]
    public class UITextColor : PixelCrushers.UITextColor { }

}
