using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Wrapper for a triplet of sprites indicating a selectable object
    /// </summary>
    [CreateAssetMenu(fileName = "Selectable Skins", menuName = "Vellezo/UI/Selectable Skins")]
    public class SelectableSkins : ScriptableObject
    {
        [SerializeField] private Sprite selected;
        [SerializeField] private Sprite unselected;
        [SerializeField] private Sprite unavailable;

        /// <summary>
        /// Sprite to use when this object enters a selected state
        /// </summary>
        public Sprite Selected => selected;
        /// <summary>
        /// Sprite to use when this object enters an unselected but selectable state
        /// </summary>
        public Sprite Unselected => unselected;
        /// <summary>
        /// Sprite to use when this object enters an unavailable state
        /// </summary>
        public Sprite Unavailable => unavailable;
    }
}
