/*
 * Shows an attitude's icon by swapping the sprite on a single Image.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.UI.Attitudes
{
	public class AttitudeDisplay : MonoBehaviour
	{
        [SerializeField]
        private Image imgAttitude = null;

        public void SetAttitudeIcon(Sprite icon)
        {
            imgAttitude.sprite = icon;
        }

		private void OnValidate()
		{
		}
	}
}
