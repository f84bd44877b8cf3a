/*
 * Records knocked-out characters against the player's century. Each character is first offered to
 * the CenturySize queue. If it belongs to the player unit and is a century person, its legionary
 * is then archived among the fallen and removed from its post. The optio, signifer and tesserarius
 * are checked in that order before notable individuals, and only the first matching role is
 * handled. Both public overloads send each character through the same ProcessCharacter path.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public class CenturyKoApplier
    {
        private CenturyPersonSet centuryPeople;
        private ArchivedPersonSet fallenPeople;
        private CenturySize centurySize;

        public CenturyKoApplier(
            CenturyPersonSet centuryPeople,
            ArchivedPersonSet fallenPeople,
            CenturySize centurySize
        )
        {
            this.centuryPeople = centuryPeople;
            this.fallenPeople = fallenPeople;
            this.centurySize = centurySize;
        }

        public void ApplyKoIfInCentury(Character koCharacter)
        {
            ProcessCharacter(koCharacter);
        }

        public void ApplyKoIfInCentury(IReadOnlyCollection<Character> koCharacters)
        {
            foreach (var character in koCharacters)
            {
                ProcessCharacter(character);
            }
        }

        private void ProcessCharacter(Character koCharacter)
        {
            // Runs for every character, before and independent of the filters in
            // ApplyKoIfCenturyPerson.
            centurySize.EnqueueKoIfBelongs(koCharacter);
            ApplyKoIfCenturyPerson(koCharacter);
        }

        private void ApplyKoIfCenturyPerson(Character koCharacter)
        {
            // Characters outside the player unit, or not tracked as century people, return without
            // anything being archived.
            if (!koCharacter.BelongsToPlayerUnit ||
                !centuryPeople.IsCenturyPerson(koCharacter)
            )
            {
                return;
            }

            var koCharacterId = koCharacter.Id;

            // Each branch archives before it removes, because the archived record is built from
            // the Optio, Signifer or Tesserarius property while the person still holds that post.
            if (centuryPeople.IsOptio(koCharacterId))
            {
                fallenPeople.AddFallen(new ArchivedLegionary(centuryPeople.Optio));
                centuryPeople.RemoveOptio();
                return;
            }

            if (centuryPeople.IsSignifer(koCharacterId))
            {
                fallenPeople.AddFallen(new ArchivedLegionary(centuryPeople.Signifer));
                centuryPeople.RemoveSignifer();
                return;
            }

            if (centuryPeople.IsTesserarius(koCharacterId))
            {
                fallenPeople.AddFallen(new ArchivedLegionary(centuryPeople.Tesserarius));
                centuryPeople.RemoveTesserarius();
                return;
            }

            if (centuryPeople.IsNotableIndividual(koCharacterId))
            {
                // Reached only after IsNotableIndividual matched this id, so the lookup runs on an
                // id the set already recognised.
                centuryPeople.TryGetById(koCharacterId, out Legionary koLegionary);
                fallenPeople.AddFallen(new ArchivedLegionary(koLegionary));
                centuryPeople.RemoveNotableIndividual(koCharacterId);
                return;
            }
        }
    }
}
