/*
 * Fills the panel for one side of the opening hail from its situation: portrait, unit name, throw
 * skill and defense, fatigue, morale, high-ground side, damage and effects. Numbers are formatted
 * through ReadableValue. Loading and unloading are paired, and unloading releases only the
 * displays that were handed objects to track.
 */
using Vellezo.Cent.Characters.UI.NonAbilities;
using Vellezo.Cent.Combat.Formation.UI.Battalions;
using Vellezo.Cent.Combat.Formation.Utils;
using Vellezo.Cent.Combat.UI.Effects;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Throws.UI {
    public class OpeningHailBattalionSummary : MonoBehaviour {
        [SerializeField]
        [Tooltip("Will contain a portrayal of the represented unit")]
        private Image imgPortrayal;

        [Space]
        [SerializeField] private TMP_Text txtUnitName;

        [SerializeField] private TMP_Text txtThrowSkill;
        [SerializeField] private TMP_Text txtThrowDefense;

        [Space]
        [SerializeField] private FatigueDisplay fatigueDisplay;

        [SerializeField] private MoraleDisplay moraleDisplay;

        [Space]
        [SerializeField]
        private HighGroundDisplay highGroundDisplay;

        [Space]
        [SerializeField] private HailDamageView damageView;

        [SerializeField] private EffectsDisplay effectsDisplay;

        public void LoadSituation(OpeningHailSituation battalionSituation) {
            // Everything except side, damage and effects is read from this unit rather than from
            // the situation.
            CharacterSuperstructure.Entities.Formation.MilitaryUnit unit = battalionSituation.Battalion.Unit;

            imgPortrayal.sprite = unit.Portrayal;
            txtUnitName.SetText(unit.GetUnitName());

            // Skill and defense are read once and written as text, so later changes to the unit do
            // not update these two fields.
            int skillValue = BattleValuesRetriever.GetThrowSkill(unit);
            int defenseValue = BattleValuesRetriever.GetThrowDefense(unit);

            txtThrowSkill.SetText(ReadableValue.NumberToString(skillValue));
            txtThrowDefense.SetText(ReadableValue.NumberToString(defenseValue));

            fatigueDisplay.LoadFatigue(unit.Fatigue);
            moraleDisplay.LoadMorale(unit.Morale);
            
            highGroundDisplay.LoadSide(battalionSituation.Battalion.Side);

            damageView.LoadHailDamage(battalionSituation.Damage);
            effectsDisplay.LoadEffectsTracker(battalionSituation.EffectsTracker);
        }

        /// <summary>
        /// Only these four displays are unloaded; portrait, texts and high-ground side stay as last
        /// set. This must follow LoadSituation, because the damage view dereferences the register
        /// it stored.
        /// </summary>
        public void UnloadSituation() {
            fatigueDisplay.UnloadFatigue();
            moraleDisplay.UnloadMorale();
            
            damageView.UnloadHailDamage();
            effectsDisplay.UnloadEffectsTracker();
        }

        private void OnValidate() {
            return;
        }
    }
}
