/*
 * Designer-tuned ScriptableObject holding the prices and effect sizes for the miscellaneous camp
 * purchases: slaves, luxury goods, art and fun. It exposes them read-only through
 * ITradingMiscConfiguration. The factory passes this asset to TradingMiscModel together with the
 * rank, stability and cost sets.
 */
using Vellezo.Cent.Characters.NonAbilities;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Misc
{
    public class TradingMiscConfiguration : ScriptableObject, ITradingMiscConfiguration
    {
        /// <summary>
        /// The price set is exposed only as ITradingMiscPriceSet, so consumers reach the prices
        /// through that interface.
        /// </summary>
        [SerializeField]
        private TradingMiscPriceSet prices;

        [Header("Slaves")]
        [SerializeField]
        [Tooltip("Humanitas bonus for freeing a slave")]
        private int slaveFreeHumanitas;

        [Header("Luxury")]
        [SerializeField]
        [Tooltip("Morale bonus for buying luxury goods")]
        private int luxuryMorale;
        [SerializeField]
        [Tooltip("Penalty to Discipline for buying luxury goods")]
        private int luxuryDiscipline;

        [Header("Art")]
        [SerializeField]
        [Tooltip("Multiplies Humanitas to obtain the Morale bonus when buying art")]
        private int artHumanitasMultiplier;
        [SerializeField]
        [Tooltip("Tiers used to describe the current art collection possessed by the player")]
        private StatTierSettings artCollectionTiers;

        [Header("Fun")]
        [SerializeField]
        [Tooltip("Morale bonus for the player for the first use of Fun during a Camp phase")]
        private int funPlayerMoraleFirst;
        [SerializeField]
        [Tooltip("Morale bonus for the player for uses of Fun after the first during a Camp phase")]
        private int funPlayerMoraleFurther;
        /// <summary>
        /// As the tooltip describes, a value of 2 makes the third use in the same Camp phase, and
        /// every later one, count as excessive.
        /// </summary>
        [SerializeField]
        [Tooltip("After using the fun option for this amount of times during the same Camp phase, each" +
            "further use is considered excessive and provokes penalties")]
        private int funNonExcessiveUses;
        /// <summary>
        /// These per-excess changes are plain ints with no sign check, so the entered sign decides
        /// whether a change raises or lowers the stat.
        /// </summary>
        [SerializeField]
        [Tooltip("Discipline change for each excessive use of the Fun option")]
        private int funPerExcessDiscipline;
        [SerializeField]
        [Tooltip("Integrity change for each excessive use of the Fun option")]
        private int funPerExcessIntegrity;
        [SerializeField]
        [Tooltip("Morale bonus to troops per usage of the Fun option")]
        private int funTroopMorale;
        [SerializeField]
        [Tooltip("Troop Opinion bonus per usage of the Fun option for the whole Century")]
        private int funTroopOpinion;

        public ITradingMiscPriceSet Prices => prices;
        /// <summary>
        /// The getters return the serialized values as entered, and nothing here checks ranges.
        /// </summary>
        public int SlaveFreeHumanitas => slaveFreeHumanitas;
        public int LuxuryMorale => luxuryMorale;
        public int LuxuryDiscipline => luxuryDiscipline;
        public int ArtHumanitasMultiplier => artHumanitasMultiplier;
        public StatTierSettings ArtCollectionTiers => artCollectionTiers;
        public int FunPlayerMoraleFirst => funPlayerMoraleFirst;
        public int FunPlayerMoraleFurther => funPlayerMoraleFurther;
        public int FunNonExcessiveUses => funNonExcessiveUses;
        public int FunPerExcessDiscipline => funPerExcessDiscipline;
        public int FunPerExcessIntegrity => funPerExcessIntegrity;
        public int FunTroopMorale => funTroopMorale;
        public int FunTroopOpinion => funTroopOpinion;

        private void OnValidate() { }
    }
}
