/*
 * Editor-configured service that moves legionaries into and out of the three principalis posts. On
 * every call it fetches the century's person set from the entity accessor. Ranks are told apart by
 * comparing ids with the rank table, in the order optio, signifer, tesserarius. Only the signifer
 * post changes equipment: appointment or promotion calls EquipForRank after the person set is
 * updated. Removing a signifer resets the inventory restriction, relieves the post and then
 * re-equips the legionary for leaving. Every unassign records the rank in the legionary's previous
 * ranks before relieving the post.
 */
using System;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class PrincipalisAssigner : ScriptableObject
    {
        [SerializeField] private PrincipalesRankTable rankTable;
        [SerializeField] private SigniferEquipper signiferEquipper;
        /// <summary>
        /// This restriction is applied to a departing signifer before SigniferEquipper sets its own
        /// one for leaving.
        /// </summary>
        [SerializeField] private EqRestriction legionaryTypicalEqRestriction;
        [SerializeField] private EntityAccessor entityAccessor;

        /// <summary>
        /// An unrecognized rank id reaches the final else and throws before any branch has run, so
        /// the person set is left unchanged.
        /// </summary>
        public void AssignNewPrincipalis(Legionary prospectivePrincipalis, IPrincipalisRank rank)
        {
            CenturyPersonSet people = entityAccessor.GetCenturyAccessor().GetCenturyPeople();
            
            if (IsOptio(rank))
                people.CreateOptio(prospectivePrincipalis);
            else if (IsSignifer(rank))
            {
                people.CreateSignifer(prospectivePrincipalis);
                // Equipping runs after CreateSignifer, on the inventory of the character the
                // legionary contains.
                signiferEquipper.EquipForRank(prospectivePrincipalis.ContainedCharacter.Inventory);
            }
            else if (IsTesserarius(rank))
                people.CreateTesserarius(prospectivePrincipalis);
            else
                throw new ArgumentOutOfRangeException("Unrecognized rank for newly created Principalis");
        }

        /// <summary>
        /// Uses the same dispatch as AssignNewPrincipalis but through the PromoteTo methods. An
        /// unrecognized rank throws ArgumentException here rather than ArgumentOutOfRangeException.
        /// </summary>
        public void PromotePrincipalis(Legionary prospectivePrincipalis, IPrincipalisRank rank)
        {
            CenturyPersonSet people = entityAccessor.GetCenturyAccessor().GetCenturyPeople();
            
            if (IsOptio(rank))
                people.PromoteToOptio(prospectivePrincipalis);
            else if (IsSignifer(rank))
            {
                people.PromoteToSignifer(prospectivePrincipalis);
                signiferEquipper.EquipForRank(prospectivePrincipalis.ContainedCharacter.Inventory);
            }
            else if (IsTesserarius(rank))
                people.PromoteToTesserarius(prospectivePrincipalis);
            else
                throw new ArgumentException("Unrecognized rank for newly promoted Principalis");
        }

        public Legionary UnassignOptio()
        {
            CenturyPersonSet people = entityAccessor.GetCenturyAccessor().GetCenturyPeople();
            // Read before RelieveOptio, because both the returned legionary and the rank passed to
            // RegisterQuittingPosition come from the occupied post.
            Legionary leavingPrincipalis = people.Optio.Legionary;
            
            RegisterQuittingPosition(leavingPrincipalis, people.Optio.Rank);
            people.RelieveOptio();

            return leavingPrincipalis;
        }

        public Legionary UnassignSignifer()
        {
            CenturyPersonSet people = entityAccessor.GetCenturyAccessor().GetCenturyPeople();
            Legionary leavingPrincipalis = people.Signifer.Legionary;
            
            RegisterQuittingPosition(leavingPrincipalis, people.Signifer.Rank);
            // The typical legionary restriction is set while the post is still filled.
            // EquipForLeavingRank then sets its own centuryTypicalRestriction, which is the
            // restriction left in place.
            people.Signifer.Legionary.ContainedCharacter.Inventory.SetRestriction(legionaryTypicalEqRestriction);
            people.RelieveSignifer();
            // Runs after relieving the post. It discards a shield the new restriction forbids,
            // takes the best allowed stored shield or a default one, and discards the rank
            // ornament.
            signiferEquipper.EquipForLeavingRank(leavingPrincipalis.ContainedCharacter.Inventory);

            return leavingPrincipalis;
        }

        public Legionary UnassignTesserarius()
        {
            CenturyPersonSet people = entityAccessor.GetCenturyAccessor().GetCenturyPeople(); 
            // Read before RelieveTesserarius for the same reason as in UnassignOptio.
            Legionary leavingPrincipalis = people.Tesserarius.Legionary;
            
            RegisterQuittingPosition(leavingPrincipalis, people.Tesserarius.Rank);
            people.RelieveTesserarius();

            return leavingPrincipalis;
        }
        
        /// <summary>
        /// Compares Id strings, so any IPrincipalisRank with a matching id counts, not only the
        /// instance held in the table.
        /// </summary>
        private bool IsOptio(IPrincipalisRank rank)
        {
            return rankTable.Optio.Id == rank.Id;
        }

        private bool IsSignifer(IPrincipalisRank rank)
        {
            return rankTable.Signifer.Id == rank.Id;
        }

        private bool IsTesserarius(IPrincipalisRank rank)
        {
            return rankTable.Tesserarius.Id == rank.Id;
        }
        
        /// <summary>
        /// Adds the former rank's id to the legionary's PreviousRankSet; a repeated id only logs a
        /// warning there.
        /// </summary>
        private void RegisterQuittingPosition(Legionary quittingPrincipalis, IPrincipalisRank formerRank)
        {
            quittingPrincipalis.PreviousPrincipalisRanks.AddPreviousRank(formerRank.Id);
        }

        private void OnValidate()
        {
            this.ValidateRequiredReferenceField(rankTable);
            this.ValidateRequiredReferenceField(signiferEquipper);
            this.ValidateRequiredReferenceField(legionaryTypicalEqRestriction);
            this.ValidateRequiredReferenceField(entityAccessor);
        }
    }
}
