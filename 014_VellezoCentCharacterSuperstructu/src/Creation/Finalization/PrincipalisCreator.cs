using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Characters.Inventory;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Finalization
{
    /// <summary>
    /// Creates principalis objects
    /// </summary>
    public class PrincipalisCreator : ScriptableObject
    {
        /// <summary>
        /// All unique principalis ranks and their descriptions
        /// </summary>
        [SerializeField]
        private PrincipalesRankTable ranksTable;

        /// <summary>
        /// Creates improvers for principalis
        /// </summary>
        [SerializeField]
        private PrincipalisImproverFactory improverFactory;

        /// <summary>
        /// How Legionary EquipmentInventories are allowed to change equipment if signifer
        /// </summary>
        [SerializeField]
        private EqRestriction signiferEqRestriction;

        /// <summary>
        /// Takes some optio and converts it into a Principalis
        /// </summary>
        /// <param name="optio">The optio to wrap and transform</param>
        public Principalis MakeOptio(Legionary optio)
        {
            var improver = improverFactory.MakeImproverOptio(optio);
            return new Principalis(optio, ranksTable.Optio, improver);
        }

        /// <summary>
        /// Takes some signifer and converts it into a Principalis, including any needed persistent effects (ex equipment swaps)
        /// </summary>
        /// <param name="signifer">The signifer to wrap and transform</param>
        public Principalis MakeSignifer(Legionary signifer)
        {
            var improver = improverFactory.MakeImproverSignifer(signifer);

            //Make changes to become a signifer
            signifer.ContainedCharacter.Inventory.SetRestriction(signiferEqRestriction);

            return new Principalis(signifer, ranksTable.Signifer, improver);
        }

        /// <summary>
        /// Takes some tesseraris and converts it into a Principalis
        /// </summary>
        /// <param name="tesserarius">The tesserarius to wrap and transform</param>
        public Principalis MakeTesserarius(Legionary tesserarius)
        {
            var improver = improverFactory.MakeImproverTesserarius(tesserarius);
            return new Principalis(tesserarius, ranksTable.Tesserarius, improver);
        }

#if UNITY_EDITOR
        private void OnValidate()
        {
        }
#endif
    }
}
