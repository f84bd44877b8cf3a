using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.UI
{
    /// <summary> A single Special Order icon that represents the order being active </summary>
    public class SpecialOrderIcon : MonoBehaviour
    {
        [SerializeField]
        private Image imgIcon;

        /// <summary> True if this object is rendered as active </summary>
        public bool IsActiveIcon
        {
            // Reads the image's own active flag, not whether its parents are visible.
            get { return imgIcon.gameObject.activeSelf; }
        }

        /// <summary> To be called when the object has already been instantiated </summary>
        public void InitIcon(Sprite iconSprite)
        {
            // Called only when a matching configuration exists. Otherwise the prefab's sprite
            // remains.
            this.imgIcon.sprite = iconSprite;
        }

        #region DEBUG

        private void OnValidate()
        {
        }
        #endregion
    }
}
