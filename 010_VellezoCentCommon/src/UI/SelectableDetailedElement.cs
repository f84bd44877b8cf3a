using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// To have an object displayed with the given sprites depending on whether
    /// it is selected, unselected or in-selectable, with informative text pop-up
    /// depentend on if the object is hovered with a cursor
    /// </summary>
    public class SelectableDetailedElement : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtName;
        [SerializeField] private HoverTrigger hoverTrigger;
        [SerializeField] private Button btnSelector;

        [SerializeField] private Image imgSelection;
        [Header("Selection skins")]
        [SerializeField] private SelectableSkins skins;

        /// <summary>
        /// Occurs when a cursor hovers this object
        /// </summary>
        public event EventHandler<string> DetailsRequested;
        /// <summary>
        /// Occurs when a cursor stops hovering this object
        /// </summary>
        public event EventHandler DetailsCancelled;
        /// <summary>
        /// Occurs when a cursor presses and releases on this object
        /// </summary>
        public event EventHandler<string> Selecting;
        /// <summary>
        /// Occurs when a cursor presses and releases on this object
        /// when <see cref="IsSelected"/> is <c>true</c>
        /// </summary>
        public event EventHandler<string> Unselecting;

        private string id;
        private bool isSelected;

        /// <summary>
        /// Whether this object is currently selected
        /// </summary>
        public bool IsSelected => isSelected;

        /// <summary>
        /// Assigns a new graphical representation to this object
        /// </summary>
        /// <param name="id">An identifier stored in <see cref="Selecting"/>,
        /// <see cref="Unselecting"/> and <see cref="DetailsRequested"/> events</param>
        /// <param name="name">Name taken from the contained <see cref="TMP_Text"/></param>
        public void Populate(string id, string name)
        {
            this.id = id;
            txtName.text = name;

            // Populating always resets to available and unselected, dropping any earlier selection
            // state.
            SetAvailable();
        }

        /// <summary>
        /// Whether this object has been <see cref="Populate"/>d
        /// with the given selectable ID
        /// </summary>
        /// <param name="id">Identifier from <see cref="Populate(string, string)"/></param>
        /// <returns><c>True</c>: if the values match; <c>False</c>: otherwise</returns>
        public bool HasId(string id)
        {
            // Ordinal string comparison; two null ids count as equal.
            return this.id == id;
        }

        /// <summary>
        /// Sets this object as selected, enabled, and inspectable
        /// </summary>
        public void Select()
        {
            isSelected = true;
            // Still interactable so that clicking again raises Unselecting.
            btnSelector.interactable = true;
            imgSelection.sprite = skins.Selected;
        }

        /// <summary>
        /// Sets this object as unselected, enabled, and inspectable
        /// </summary>
        public void SetAvailable()
        {
            isSelected = false;
            btnSelector.interactable = true;
            imgSelection.sprite = skins.Unselected;
        }

        /// <summary>
        /// Sets this object as unselected, disabled, and inspectable
        /// </summary>
        public void SetUnavailable()
        {
            isSelected = false;
            // Hover events still fire, so details can be shown while selection is blocked.
            btnSelector.interactable = false;
            imgSelection.sprite = skins.Unavailable;
        }

        private void Awake()
        {
            hoverTrigger.Hovered += HoverTrigger_Hovered;
            hoverTrigger.Abandoned += HoverTrigger_Abandoned;
            // The click listener is never removed, but it lives on the button, which is destroyed
            // along with this object.
            btnSelector.onClick.AddListener(OnSelection);
        }

        private void OnDestroy()
        {
            if (hoverTrigger != null)
            {
                hoverTrigger.Hovered -= HoverTrigger_Hovered;
                hoverTrigger.Abandoned -= HoverTrigger_Abandoned;
            }
        }

        private void HoverTrigger_Hovered(object sender, EventArgs e)
        {
            ShowDetails();
        }

        private void HoverTrigger_Abandoned(object sender, EventArgs e)
        {
            // Listeners receive null instead of EventArgs.Empty.
            DetailsCancelled?.Invoke(this, null);
        }

        private void OnSelection()
        {
            // This only raises the event; the state changes when a listener calls Select or
            // SetAvailable.
            if (IsSelected)
            {
                Unselecting?.Invoke(this, id);
            }
            else
            {
                Selecting?.Invoke(this, id);
            }
        }

        private void ShowDetails()
        {
            DetailsRequested?.Invoke(this, id);
        }

        private void OnValidate()
        {
        }
    }
}
