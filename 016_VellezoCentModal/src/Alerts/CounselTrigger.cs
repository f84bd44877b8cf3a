using System.Collections;
using Vellezo.Cent.Common.Counsels;
using UnityEngine;

namespace Vellezo.Cent.Modal.Alerts
{
	/// <summary>
	/// MonoBehaviour that gives a counsel when its trigger method is called
	/// </summary>
	public class CounselTrigger : MonoBehaviour, ICounselTrigger
	{
		[SerializeField, Tooltip("Counsel given to the user when the trigger is executed")] private CounselAlertPublisher counselPublisher;
		[SerializeField] private float counselDelay;

		public void RequestCounsel()
		{
			StartCoroutine(DelayedRequestCounsel());
		}

		private IEnumerator DelayedRequestCounsel()
		{
			yield return new WaitForSeconds(counselDelay);
			counselPublisher.RequestCounselLaunch();
		}

		private void OnValidate()
		{
#if UNITY_EDITOR
			// Unity issue workaround: under Unity Editor, ScriptableObject properties are stored in a
			// cache on Play Mode start.
			// Forcing serialization update is a HACK, but there is no other way to prevent this
			// behavior.
			UnityEditor.EditorUtility.SetDirty(this);
#endif
		}
	}
}
