/*
 * Holds the localizable templates used by the foraging message producer and exposes each one as a
 * string. Every property calls GetLocalizedText on each read, so the text is resolved at access
 * time rather than stored here.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public class ForagingMessageSet : ScriptableObject
    {
        [SerializeField] private LocalizableText individualFind;
        [SerializeField] private LocalizableText humanitasChange;
        [Tooltip("Message used for Morale loss due to conflict between the Disposition used and Humanitas")]
        [SerializeField] private LocalizableText conflictedMoraleLoss;
        [SerializeField] private LocalizableText discontentPenalty;
        /// <summary>
        /// Shared templates for one alteration line, filled with NAME and VAL by the producer. The
        /// Xp variant is used for opinion XP.
        /// </summary>
        [SerializeField] private LocalizableText genericAlteration;
        [SerializeField] private LocalizableText genericAlterationXp;

        public string IndividualFind => individualFind.GetLocalizedText();
        public string HumanitasChange => humanitasChange.GetLocalizedText();
        public string ConflictedMoraleLoss => conflictedMoraleLoss.GetLocalizedText();
        public string DiscontentPenalty => discontentPenalty.GetLocalizedText();
        public string GenericAlteration => genericAlteration.GetLocalizedText();
        public string GenericAlterationXp => genericAlterationXp.GetLocalizedText();

        private void OnValidate()
        {
        }
    }
}
