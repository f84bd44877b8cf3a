using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Options;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Modal.Alerts
{
	/// <summary>
	/// Launches alerts/counsels publications, depending on the counsel configuration and display
	/// </summary>
	public class CounselAlertPublisher : ScriptableObject
	{
		[SerializeField] private LocalizableText[] counselContent; // content displayed as a counsel
		[SerializeField] private OptionOnOff counselEnableOption; // if disabled, the counsel is not shown
		[SerializeField] private SharedFloat mandatoryDisplayTime; // minimum display time

		/// <summary>
		/// Call this method to launch a counsel by alert. This counsel will be displayed if the
		/// associated preference has been enabled.
		/// If the counsel is launched, it's preference is set to FALSE.
		/// </summary>
		public void RequestCounselLaunch()
		{
			if (counselEnableOption.IsEnabled())
			{
				string[] counselMessages = new string[counselContent.Length];

				for (int i = 0; i < counselContent.Length; i++)
				{
					counselMessages[i] = counselContent[i].GetLocalizedText();
				}

				AlertDispatcher.Dispatch(counselMessages, () => {}, mandatoryDisplayTime.Value);

				counselEnableOption.Disable();
			}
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
