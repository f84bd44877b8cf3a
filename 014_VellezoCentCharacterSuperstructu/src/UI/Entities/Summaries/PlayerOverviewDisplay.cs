/*
 * Fills a player overview panel from a PlayerOverview. Name, attributes, skills, fatigue and
 * morale always go to the required entity display. Health, rank, wage and valor go only to
 * whichever optional displays are assigned. The health display is loaded in InitOverview and
 * unloaded in OnDestroy, so the two calls pair up over the panel's lifetime.
 */
using Vellezo.Cent.Characters.UI.NonAbilities;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.UI.Finance;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public class PlayerOverviewDisplay : MonoBehaviour, IPlayerOverviewDisplay
    {
        [SerializeField] private EntityOverviewDisplay entityDisplay;

        [Header("Non Mandatory Elements")]
        [SerializeField] private HealthDisplay healthDisplay;
        [SerializeField] private CenturionRankDisplay rankDisplay;
        [SerializeField] private WageDisplay wageDisplay;
        [SerializeField] private Characters.UI.LevelDisplay valorDisplay;

        public void InitOverview(PlayerOverview overview)
        {            
            entityDisplay.DisplayName(overview.Character.Name);
            // Passes both the levelable attributes and the character's effective attribute values
            // to the same display.
            entityDisplay.DisplayAttributes(overview.AttributesLevelable, overview.Character.EffectiveAttributes);
            entityDisplay.DisplaySkills(overview.SkillsLevelable);

            var NonAbilities = overview.Character.NonAbilityStats;

            entityDisplay.DisplayFatigue(NonAbilities.Fatigue);
            // Morale is shown together with the stability value taken from the overview, not from
            // the character stats.
            entityDisplay.DisplayMorale(NonAbilities.Morale, overview.MoraleStability);

            // The null checks let a prefab variant omit any optional display; entityDisplay has no
            // such check and must be assigned.
            if (healthDisplay != null)
            {
                healthDisplay.LoadHealth(NonAbilities.Health);
            }

            if (rankDisplay != null)
            {
                rankDisplay.DisplayRank(overview.Rank);
            }

            if (wageDisplay != null)
            {
                wageDisplay.DisplayWage(overview.CalculatedWage);
            }

            if (valorDisplay != null)
            {
                valorDisplay.DisplayLevel(overview.Traits.Valor);
            }
        }

        private void OnDestroy()
        {
            // Unloads only when a health display exists, matching the conditional load in
            // InitOverview; it runs even if InitOverview was never called.
            if (healthDisplay != null)
            {
                healthDisplay.UnloadHealth();
            }
        }

        private void OnValidate()
        {
            
        }
    }
}
