/*
 * Holds inspector-assigned references to the decoration, starting-rank and deity-table assets that
 * achievements are checked against. It exposes them through IAchievementConfiguration as plain
 * ids, a rank status and the deity table. Each property reads its field on every access without
 * caching, so a reassigned asset is seen on the next read.
 */
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;

namespace Vellezo.Cent.Achievements
{
    /// <summary>
    /// Scriptable object referring to decorations which are relative to achievements.
    /// </summary>
    public class AchievementConfiguration : ScriptableObject, IAchievementConfiguration
    {
        /// <summary>
        /// There are nine decoration slots, and each Id property below dereferences its slot, so
        /// all of them must be assigned before they are read.
        /// </summary>
        [Header("Decorations")]
        [SerializeField] private Decoration decorationArmillaeBronze = null;
        [SerializeField] private Decoration decorationArmillaeSilver = null;
        [SerializeField] private Decoration decorationArmillaeGold = null;
        [SerializeField] private Decoration decorationTorquesSilver = null;
        [SerializeField] private Decoration decorationTorquesGold = null;
        [SerializeField] private Decoration decorationCrownGold = null;
        [SerializeField] private Decoration decorationCrownVallary = null;
        [SerializeField] private Decoration decorationCrownMural = null;
        [SerializeField] private Decoration decorationCrownCivic = null;

        [Header("Ranks")]
        [SerializeField] [Tooltip("The player rank at the beginning of the game")]
        private CenturionRank playerRankLowest = null;

        [Header("Altars")]
        [SerializeField] private DeityTable deityTable = null;


        public string DecorationArmillaeBronzeId => decorationArmillaeBronze.Id;

        public string DecorationArmillaeSilverId => decorationArmillaeSilver.Id;

        public string DecorationArmillaeGoldId => decorationArmillaeGold.Id;

        public string DecorationTorquesSilverId => decorationTorquesSilver.Id;

        public string DecorationTorquesGoldId => decorationTorquesGold.Id;

        public string DecorationCrownGoldId => decorationCrownGold.Id;

        public string DecorationCrownVallaryId => decorationCrownVallary.Id;

        public string DecorationCrownMuralId => decorationCrownMural.Id;

        public string DecorationCrownCivicId => decorationCrownCivic.Id;

        /// <summary>
        /// Only the Status number of the lowest rank is exposed, not the rank asset itself.
        /// </summary>
        public int PlayerRankLowestStatus => playerRankLowest.Status;

        /// <summary>
        /// The concrete table is returned as IDeityTable, the type AchievementAltarSupport queries
        /// for full deity coverage.
        /// </summary>
        public IDeityTable DeityFullTable => deityTable;

        private void OnValidate()
        {
        }
    }
}
