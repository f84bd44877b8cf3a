/*
 * ScriptableObject bundling the four collaborators CenturyTransfer needs, each exposed read-only.
 * PromotionFactory handles the promotion check and CenturyValorFactory feeds the cohort selector.
 * PersonGenerationHelpersFactory recreates legionaries and assigns principalis ranks, and
 * CenturyCreator builds the new century.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
    using Vellezo.Cent.Characters.Traits;
    using CharacterSuperstructure.Creation.Century.People;
    using CharacterSuperstructure.Creation.Finalization;
    using CharacterSuperstructure.Entities.Promotion;
    using UnityEngine;

    public class CenturyTransferSubComponentFactory : ScriptableObject
    {
        [SerializeField]    private PromotionFactory promotionFactory;
        [SerializeField]    private CenturyValorFactory centuryValorFactory;
        [SerializeField]    private PersonGenerationHelpersFactory personGenerationHelpersFactory;
        [SerializeField]    private CenturyCreator centuryCreator;

        public PromotionFactory PromotionFactory => this.promotionFactory;
        public CenturyValorFactory CenturyValorFactory => this.centuryValorFactory;
        public PersonGenerationHelpersFactory PersonGenerationHelpersFactory => this.personGenerationHelpersFactory;
        public CenturyCreator CenturyCreator => this.centuryCreator;

        private void OnValidate()
        {
        }
    }
}
