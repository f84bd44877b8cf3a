/*
 * Setup values are grouped by scope: the century's name and size, the first cohort's starting rank
 * and possible promotion group, a legion-wide ability basis with increments given for the first
 * and the worst cohort, cohort promotion requirements listed as reputation based, and legionaries
 * carried over.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Promotion;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{

    /// <summary>
    /// Defines how will a Century be set up: his name, size, leading ranks...
    /// </summary>
    public interface ICenturyTransferData
    {
        CenturyName CenturyName { get; }

        int UnitSize { get; }


        ICenturionRank FirstCohortStartingRank { get; }

        PromotionGroup PossibleFirstCohortPromotion { get; }

        LegionAbilityBasis LegionAbilityBasis { get; }

        CohortAbilityIncrement FirstCohortIncrements { get; }
        CohortAbilityIncrement WorstCohortIncrements { get; }

        IReadOnlyCollection<CohortPromotionRequirement> ReputationBasedCohorts { get; }

        /// <summary>
        /// Legionaries that already exist arrive as a read-only collection of ExistingLegionary
        /// records.
        /// </summary>
        IReadOnlyCollection<ExistingLegionary> ExistingLegionaries { get; }
    }

}
