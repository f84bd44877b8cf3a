/*
 * ScriptableObject asset configuring a century transfer. It holds the new century's name and size,
 * the first-cohort starting rank and possible promotions, and the legion's base abilities. It also
 * holds cohort increments for the first, fallback and reputation-based cohorts, and the
 * legionaries to recreate. CenturyTransfer reads it through ICenturyTransferData, and every
 * property returns its serialized field.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
    using Vellezo.Cent.CharacterSuperstructure.Entities;
    using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
    using Vellezo.Cent.CharacterSuperstructure.Entities.Promotion;
    using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
    using Vellezo.Cent.Localization;
    using System.Collections.Generic;
    using UnityEngine;

    public class CenturyTransferData : ScriptableObject, ICenturyTransferData
    {
        [SerializeField]    private CenturyName centuryName;
        [SerializeField]    private int unitSize;

        [Space]
        [SerializeField]
        [Tooltip("Starting rank in case of transfer to a first cohort")]
        private CenturionRank firstCohortStartingRank;
        [SerializeField]
        [Tooltip("Possible promotions above the starting rank of the first cohort")]
        private PromotionGroup possibleFirstCohortPromotions;

        [Space]
        [SerializeField]
        [Tooltip("The basics Ability values of the legion, which will be further modified by the values of the cohort")]
        private LegionAbilityBasis legionAbilityBasis;

        [Space]
        [SerializeField]
        [Tooltip("Ability increments of the first cohort")]
        private CohortAbilityIncrement firstCohortIncrements;
        [SerializeField]
        [Tooltip("Ability increments of the cohort selected if the Player meets no requirements at all")]
        private CohortAbilityIncrement worstCohortIncrements;
        [SerializeField]
        [Tooltip("The cohorts that can be selected based on the Player's reputation")]
        private CohortPromotionRequirement[] reputationBasedCohorts;

        [Space]
        [SerializeField]    private ExistingLegionary[] existingLegionaries;

        [Space]
        [SerializeField]    private CenturyCreator centuryCreator;

        public CenturyName CenturyName => this.centuryName;
        public int UnitSize => this.unitSize;
        public ICenturionRank FirstCohortStartingRank => this.firstCohortStartingRank;
        public PromotionGroup PossibleFirstCohortPromotion => this.possibleFirstCohortPromotions;
        public LegionAbilityBasis LegionAbilityBasis => this.legionAbilityBasis;
        public CohortAbilityIncrement FirstCohortIncrements => this.firstCohortIncrements;
        public CohortAbilityIncrement WorstCohortIncrements => this.worstCohortIncrements;
        /// <summary>
        /// CenturyTransfer uses Count on this collection to detect the empty case.
        /// </summary>
        public IReadOnlyCollection<CohortPromotionRequirement> ReputationBasedCohorts => this.reputationBasedCohorts;
        public IReadOnlyCollection<ExistingLegionary> ExistingLegionaries => this.existingLegionaries;

        private void OnValidate()
        {
        }
    }
}
