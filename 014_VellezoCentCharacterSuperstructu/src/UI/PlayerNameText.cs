/*
 * Writes the current player's name, full or simplified as set in the inspector, into the TMP_Text
 * on the same GameObject. Awake caches the text component, Start fills it once, and OnEnable fills
 * it again only when refreshOnEnable is set.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI
{
    /// <summary>
    ///     Sets the player's name into a text field.
    /// </summary>
    [RequireComponent(typeof(TMP_Text))]
    public class PlayerNameText : MonoBehaviour
    {
        [SerializeField]
        private EntityAccessor accessor;
        [SerializeField]
        private bool useFullName;
        [SerializeField]
        [Tooltip("If true, the name is refreshed every time the component is enabled")]
        public bool refreshOnEnable;

        private TMP_Text txtName;

        private void Awake()
        {
            this.txtName = GetComponent<TMP_Text>();
        }

        private void Start()
        {
            Refresh();
        }

        private void OnEnable()
        {
            // On first activation Unity calls OnEnable before Start, so with this flag set the
            // name is written twice then; later re-enables rely on this branch alone.
            if (refreshOnEnable)
            {
                Refresh();
            }
        }

        /// <summary>
        /// When the accessor reports no player, the label is left untouched and keeps whatever it
        /// showed before.
        /// </summary>
        private void Refresh()
        {
            PlayerAccessor pa = this.accessor.GetPlayerAccessor();
            if (pa.HasPlayer)
            {
                string name = useFullName ? pa.GetName() : pa.GetSimplifiedName();
                this.txtName.SetText(name);
            }
        }

        private void OnValidate()
        {
        }
    }
}
