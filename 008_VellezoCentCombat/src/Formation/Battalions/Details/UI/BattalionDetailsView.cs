/*
 * Implements the details view as a MonoBehaviour that hands each Display call to a dedicated child
 * display, so the controller never touches widgets directly. Closing takes two steps. The close
 * button unloads the morale and fatigue displays and raises DestroyRequested. The object is
 * actually removed only when something calls the public Destroy.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.UI.Abilities;
using Vellezo.Cent.Characters.UI.Inventory;
using Vellezo.Cent.Characters.UI.NonAbilities;
using Vellezo.Cent.Common.UI.Fading;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Battalions.Details.UI
{
    public class BattalionDetailsView : MonoBehaviour, IBattalionDetailsView, IFadeoutDestroyable
    {

        [SerializeField]
        TMP_Text txtUnitName = default;

        [Header("Stats")]
        [SerializeField]
        AttributesToText attributesTextConverter = default;
        [SerializeField]
        SimpleAttributesView attributesDisplay = default;
        [SerializeField]
        MeleeSkillsView skillsDisplay = default;
        [SerializeField]
        MoraleDisplay moraleDisplay = default;
        [SerializeField]
        FatigueDisplay fatigueDisplay = default;

        [Header("Equipment")]
        [SerializeField]
        EquipmentDisplay equipmentDisplay = default;

        [Header("Officers")]
        [SerializeField]
        LeaderDetailsDisplay leaderDisplay = default;
        [SerializeField]
        RearOfficerDetailsDisplay rearOfficerDisplay = default;

        [Header("Controls")]
        [SerializeField]
        Button btnClose = default;

        /// <summary>
        /// Close raises this with null EventArgs, so handlers must not rely on the e argument.
        /// </summary>
        public event EventHandler DestroyRequested;

        public void DisplayName(string unitName)
        {
            txtUnitName.SetText(unitName);
        }

        /// <summary>
        /// The base and effective attribute sets are converted together into one TextAttributeSet
        /// before it is displayed.
        /// </summary>
        public void DisplayAttributes(IAttributeSet fullAttributes, IAttributeSet effectiveAttributes)
        {
            TextAttributeSet textAttributes = attributesTextConverter.Convert(fullAttributes, effectiveAttributes);
            attributesDisplay.DisplayAttributes(textAttributes);
        }

        public void DisplayCombatSkills(Characters.Skills.MeleeSkillSetByEq meleeSkills)
        {
            skillsDisplay.DisplaySkills(meleeSkills);
        }

        public void DisplayMorale(Characters.NonAbilities.Morale morale)
        {
            moraleDisplay.LoadMorale(morale);
        }

        public void DisplayFatigue(Characters.NonAbilities.Fatigue fatigue)
        {
            fatigueDisplay.LoadFatigue(fatigue);
        }

        public void DisplayEquipment(Characters.Inventory.CharInventory inventory)
        {
            equipmentDisplay.DisplayEquipment(inventory);
        }

        public void DisplayLeader(IFormationLeader leader)
        {
            leaderDisplay.DisplayLeader(leader);
        }

        public void DisplayRearOfficer(IFormationRearOfficer rearOfficer)
        {
            rearOfficerDisplay.DisplayRearOfficer(rearOfficer);
        }

        /// <summary>
        /// Because it passes an argument, Destroy(gameObject) resolves to
        /// UnityEngine.Object.Destroy rather than to this parameterless method. Unity then removes
        /// the object at the end of the current frame.
        /// </summary>
        public void Destroy()
        {
            Destroy(gameObject);
        }

        private void Awake()
        {
            // The listener is added in Awake, so the close button works as soon as the view is
            // instantiated.
            btnClose.onClick.AddListener(Close);
        }

        private void Close()
        {
            // Morale and fatigue are the only displays with an unload step. They are unloaded
            // before the request is raised, so this happens even if no handler responds.
            moraleDisplay.UnloadMorale();
            fatigueDisplay.UnloadFatigue();
            // The view does not remove itself here; a DestroyRequested handler has to act, for
            // example by calling Destroy.
            DestroyRequested?.Invoke(this, null);
        }
    }
}
