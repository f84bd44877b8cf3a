/*
 * Editor asset that builds the improver for each principalis rank, binding a rank-specific applier
 * to the legionary's trainable attributes and skills. Optio uses bestRate for charisma and
 * mediocreRate for awareness. Signifer uses goodRate for both bravery and awareness. Tesserarius
 * uses goodRate for charisma and mediocreRate for intellect. The rate assets are shared, so
 * editing one changes every rank that uses it.
 */
using Vellezo.Cent.Characters.Abilities;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class PrincipalisImproverFactory : ScriptableObject
    {
        [SerializeField] private PrincipalisImprovementRate bestRate;
        [SerializeField] private PrincipalisImprovementRate goodRate;
        [SerializeField] private PrincipalisImprovementRate mediocreRate;

        [Header("Ability Names")]
        [SerializeField] private AbilityNameRetriever abilityNameRetriever;

        public PrincipalisImprover MakeImproverOptio(Legionary optio)
        {
            return new PrincipalisImprover(
                new ImprovementApplierOptio(bestRate, mediocreRate, abilityNameRetriever), 
                optio.TrainablePerson.Attributes, 
                optio.TrainablePerson.Skills);
        }

        public PrincipalisImprover MakeImproverSignifer(Legionary signifer)
        {
            return new PrincipalisImprover(
                new ImprovementApplierSignifer(goodRate, goodRate, abilityNameRetriever), 
                signifer.TrainablePerson.Attributes, 
                signifer.TrainablePerson.Skills);
        }

        public PrincipalisImprover MakeImproverTesserarius(Legionary tesserarius)
        {
            return new PrincipalisImprover(
                new ImprovementApplierTesserarius(goodRate, mediocreRate, abilityNameRetriever), 
                tesserarius.TrainablePerson.Attributes, 
                tesserarius.TrainablePerson.Skills);
        }

        private void OnValidate()
        {
            this.ValidateRequiredReferenceField(bestRate);
            this.ValidateRequiredReferenceField(goodRate);
            this.ValidateRequiredReferenceField(mediocreRate);
            
            this.ValidateRequiredReferenceField(abilityNameRetriever);
        }
    }
}
