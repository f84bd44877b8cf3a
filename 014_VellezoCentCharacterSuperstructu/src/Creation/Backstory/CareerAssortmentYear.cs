/*
 * Inspector-configured list of ranks offered for one year of a previous career, with a localized
 * description of that year and a lookup of a rank by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public class CareerAssortmentYear : ScriptableObject, ICareerAssortmentYear
    {
        [SerializeField]
        private List<PreviousCareerRank> availableRanks;

        [SerializeField]
        private Localization.LocalizableText description;

        public IEnumerable<IPreviousCareerRank> AvailableRanks => availableRanks;

        public string Description => description.GetLocalizedText();

        public IPreviousCareerRank SelectById(string id)
        {
            try
            {
                // Returns the first rank with a matching id. Any failure, including no match, is
                // rethrown as ArgumentOutOfRangeException naming the requested id.
                return availableRanks.First(r => r.Id == id);
            }
            catch (Exception)
            {
                throw new ArgumentOutOfRangeException(nameof(id), 
                    "Requested id " + id + " was not found for player character's previously held rank.");
            }
        }

        void OnValidate()
        {
        }
    }
}
