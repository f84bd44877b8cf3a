/*
 * Moves the player to a new century. MakeTransfer first runs an optional promotion for a cohort
 * commander outside the primi ordines, then selects the destination cohort. It next builds the new
 * century's raw data from the legion basis adjusted by that cohort's increments, replaces the
 * current century, and recreates the configured existing legionaries. One CohortIncrementApplier
 * adjusts both the century and those legionaries by the same cohort.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
    using Vellezo.Cent.Characters.Attributes;
    using CharacterSuperstructure.Entities;
    using CharacterSuperstructure.Entities.Accessors;
    using CharacterSuperstructure.Entities.Archived;
    using CharacterSuperstructure.Entities.Formation;
    using CharacterSuperstructure.Entities.Promotion;
    using Characters.Skills;
    using Creation.Century.People;
    using Localization;

    public class CenturyTransfer
    {
        private ICenturyTransferData transferData;
        private EntityAccessor entityAccessor;
        private CenturyTransferSubComponentFactory subComponentFactories;

        public CenturyTransfer(ICenturyTransferData transferData, EntityAccessor entityAccessor, CenturyTransferSubComponentFactory subComponentFactories)
        {
            this.transferData = transferData;
            this.entityAccessor = entityAccessor;
            this.subComponentFactories = subComponentFactories;
        }

        public void MakeTransfer()
        {
            // Runs first, so any rank change is made before the cohort is selected and the century
            // is replaced.
            this.PromoteIfApplicable();

            var cohortSelector = new CohortTransferSelector(this.subComponentFactories.CenturyValorFactory);
            var chosenCohort = cohortSelector.SelectCohort(this.transferData, this.entityAccessor);
            var incrementApplier = new CohortIncrementApplier(chosenCohort);

            var rawData = this.MakeRawData(incrementApplier, chosenCohort.Cohort);

            this.ReplaceCentury(rawData);

            this.CreateExistingLegionaries(incrementApplier);
        }

        private void PromoteIfApplicable()
        {
            var playerEntityAccessor = this.entityAccessor.GetPlayerAccessor();
            var playerRank = playerEntityAccessor.GetRank();

            // A cohort commander who is not primi ordines is first set to FirstCohortStartingRank.
            // If the evaluation returns true with a promotion, the rank becomes that promotion's
            // rank; otherwise it stays at the starting rank. Any other player keeps their rank.
            if (playerRank.IsCohortCommander && !playerRank.IsPrimiOrdines)
            {
                playerEntityAccessor.SetRank(this.transferData.FirstCohortStartingRank);
                // The selector gets the group's maximum jump and possible promotions. The first
                // item of the returned pair decides whether the second item's rank is applied.
                var promoSelector = new PromotionSelector(this.transferData.PossibleFirstCohortPromotion.MaxJump, this.transferData.PossibleFirstCohortPromotion.PossiblePromotions);
                var promotionResult = this.subComponentFactories.PromotionFactory.EvaluatePromotion(promoSelector);

                var leveledUp = promotionResult.Item1;
                var promToApply = promotionResult.Item2;
                if (leveledUp)
                {
                    playerEntityAccessor.SetRank(promToApply.Rank);
                }
            }
        }

        private CenturyRawData MakeRawData(CohortIncrementApplier incrementApplier, LocalizableText cohortName)
        {
            // The legion and base abilities come from the legion basis; only the cohort name comes
            // from the chosen cohort.
            var basis = this.transferData.LegionAbilityBasis;
            var affiliation = new CenturyAffiliation(basis.Legion, cohortName);

            var identity = new CenturyIdentity(this.transferData.CenturyName, affiliation);

            var attributes = incrementApplier.IncrementAttributes(basis.BaseAttributes);
            // Initial skills are incremented with the basis's IncrementDivisorForInitialSkills,
            // while potential skills and attributes are incremented without a divisor.
            var legSkillInitial = incrementApplier.IncrementInitialSkills(basis.InitialSkills, basis.IncrementDivisorForInitialSkills);
            var legSkillPotential = incrementApplier.IncrementPotentialSkills(basis.PotentialSkills);
            var cenSkillInitial = incrementApplier.IncrementCenturyInitialSkills(basis.InitialCenturySkills, basis.IncrementDivisorForInitialSkills);
            var cenSkillPotential = incrementApplier.IncrementCenturyPotentialSkills(basis.PotentialCenturySkills);

            var result = new CenturyRawData(
                transferData.UnitSize,
                identity,
                attributes,
                legSkillInitial,
                legSkillPotential,
                cenSkillInitial,
                cenSkillPotential);

            return result;
        }

        private void ReplaceCentury(CenturyRawData newCenturyData)
        {
            var playerEntityAccessor = this.entityAccessor.GetPlayerAccessor();
            var pastCenturiesHolder = playerEntityAccessor.GetPastCenturies();
            var cnArchiver = new CenturyArchiver(pastCenturiesHolder);
            // The current century is archived into the player's past centuries before the new one
            // is created. The transfer broadcast is sent only after creation.
            this.entityAccessor.GetCenturyAccessor().Archive(cnArchiver);

            this.subComponentFactories.CenturyCreator.CreateCentury(newCenturyData);

            this.entityAccessor.GetCenturyAccessor().Broadcaster.OnCenturyTransfer();
        }

        private void CreateExistingLegionaries(CohortIncrementApplier incrementApplier)
        {
            // With no configured legionaries, nothing is created and no PersonFromCenturyMaker is
            // built.
            if (this.transferData.ExistingLegionaries.Count == 0)
            {
                return;
            }

            var personMaker = new PersonFromCenturyMaker(this.subComponentFactories.PersonGenerationHelpersFactory, this.entityAccessor);

            foreach (var existingLegionary in this.transferData.ExistingLegionaries)
            {
                // Only attributes and potential skills are passed to CreateLegionary; no initial
                // skills come from the configuration.
                var attributes = incrementApplier.IncrementAttributes(existingLegionary.BaseAttributes);
                var skills = incrementApplier.IncrementPotentialSkills(existingLegionary.SkillsPotential);
                var legionary = personMaker.CreateLegionary(attributes, skills);

                // Each legionary goes one of two ways: with a principalis rank it goes to the
                // principalis assigner, otherwise it is added to the century's people as a notable
                // individual.
                if (existingLegionary.PrincipalisRank != null)
                {
                    this.subComponentFactories.PersonGenerationHelpersFactory.GetPrincipalisAssigner().AssignNewPrincipalis(
                        legionary,
                        existingLegionary.PrincipalisRank);
                }
                else
                {
                    this.entityAccessor.GetCenturyAccessor().GetCenturyPeople().AddNotableIndividual(legionary);
                }
            }
        }
    }
}
