/*
 * Unity asset that builds the generation controller. MakeController creates a new
 * PersonGenerationModel from its serialized entity accessor and helpers factory plus the caller's
 * nurturing and rank, then hands it with the view to a new PersonGenerationController, whose
 * constructor immediately wires events and fills the view.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using UnityEngine;
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class PersonGenerationFactory : ScriptableObject
    {
        [SerializeField]
        private EntityAccessor entityAccessor;

        [SerializeField]
        [Tooltip("The factory used to produce the helper components used by PersonGeneration")]
        private PersonGenerationHelpersFactory helpersFactory;

        public PersonGenerationController MakeController(IPersonGenerationView view, GenerationNurturing generationNurturing, IPrincipalisRank rank)
        {
            PersonGenerationModel model = new PersonGenerationModel(entityAccessor, generationNurturing, helpersFactory, rank);

            return new PersonGenerationController(view, model);
        }

        void OnValidate()
        {
        }
    }
}
