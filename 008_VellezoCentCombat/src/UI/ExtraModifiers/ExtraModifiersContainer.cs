/*
 * Fills a fighter's modifier panel. The defensive-focus and prepare-attack displays are bound to
 * the fighter's live trackers, while formation attack and front defense are written once at load
 * and not updated afterwards.
 */
using UnityEngine;

using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Utils;

using TMPro;

namespace Vellezo.Cent.Combat.UI.ExtraModifiers
{
    public class ExtraModifiersContainer : MonoBehaviour
    {
        [SerializeField] private DefensiveFocusDisplay defensiveFocusDisplay;
        [SerializeField] private PrepareAttackDisplay prepareAttackDisplay;
        [SerializeField] private TMP_Text txtFormationAttack;
        [SerializeField] private TMP_Text txtFrontDefense;

        public void LoadFighter(IFighter fighter)
        {
            defensiveFocusDisplay.LoadTracker(fighter.DefensiveFocusStatus);
            prepareAttackDisplay.LoadTracker(fighter.PrepareAttackStatus);

            txtFormationAttack.text = ReadableValue.NumberToString(fighter.FormationModifiers.FormationAttackModifier, true);
            txtFrontDefense.text = ReadableValue.NumberToString(fighter.FormationModifiers.FrontDefenseBonus, true);
        }

        /// <summary>
        /// Only the two trackers are detached; the formation texts keep their last values until the
        /// next LoadFighter.
        /// </summary>
        public void UnloadFighter()
        {
            defensiveFocusDisplay.UnloadTracker();
            prepareAttackDisplay.UnloadTracker();
        }

        private void OnValidate()
        {

        }
    }
}
