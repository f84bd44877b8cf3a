using Vellezo.Cent.Common.Animation;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions {
  /// <summary>
  /// Controls the HUD part of the rout animation
  /// </summary>
  public class RoutDepictor : MonoBehaviour {
    #region INSPECTOR

    [SerializeField]
    private Animator routAnimator = default;

    #endregion


    private int launchHash = Animator.StringToHash("Launch");

    private AnimationEndCall routEndCall;


    /// <summary>
    /// Display the rout icon and call back once the animation ends
    /// </summary>
    /// <param name="afterDisplayCallback"></param>
    public void DisplayRout(System.Action afterDisplayCallback) {
      // The callback is stored before the trigger, so the animation's end call uses this request's
      // callback; a new request before the end replaces the earlier one.
      routEndCall.Callback = afterDisplayCallback;
      routAnimator.SetTrigger(launchHash);
    }

    private void Awake() {
      // Requires an AnimationEndCall behaviour on the animator's controller; without one the
      // stored callback is set on null and throws.
      routEndCall = routAnimator.GetBehaviour<AnimationEndCall>();
    }

    private void OnValidate() {
    }
  }
}
