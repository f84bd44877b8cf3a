/*
 * Turns a person id into a CenturyPersonOverview, choosing the principalis form when the id
 * belongs to the optio, signifer or tesserarius.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries {
    public class CenturyPersonOverviewFactory {
        private CenturyPersonSet centuryPeople;

        public CenturyPersonOverviewFactory(CenturyPersonSet centuryPeople) {
            this.centuryPeople = centuryPeople;
        }

        public CenturyPersonOverview GetOverview(long personId) {
            // An unknown id logs a warning and returns null instead of throwing.
            if (!centuryPeople.TryGetById(personId, out Legionary legionary)) {
                Debug.LogWarning($"Character with id \"{personId}\" was not found");
                return null;
            }

            // Roles are checked in the order optio, signifer, tesserarius, and the first match
            // wins. A member matching none gets the plain legionary overview.
            if (centuryPeople.IsOptio(personId)) {
                return new CenturyPersonOverview(centuryPeople.Optio);
            }
            if (centuryPeople.IsSignifer(personId)) {
                return new CenturyPersonOverview(centuryPeople.Signifer);
            }
            if (centuryPeople.IsTesserarius(personId)) {
                return new CenturyPersonOverview(centuryPeople.Tesserarius);
            }
            return new CenturyPersonOverview(legionary);
        }
    }
}
