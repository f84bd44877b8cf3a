/*
 * Indexes the seven specialization categories by their string id and answers lookups either
 * strictly, by throwing, or by the Try pattern. The index is built once in the constructor and
 * never changed afterwards.
 */
using System;
using System.Collections.Generic;

namespace Vellezo.Cen.Camp.Training
{
    public class SpecializationFinder
    {
        private Dictionary<string, Vellezo.Cent.Camp.Training.Specialization> lookup;

        public SpecializationFinder(Vellezo.Cent.Camp.Training.ISpecializationCategories categories)
        {
            lookup = new Dictionary<string, Vellezo.Cent.Camp.Training.Specialization>();

            // Dictionary.Add rejects duplicate keys, so two categories sharing an id make the
            // constructor throw ArgumentException. A null category throws when its id is read.
            AddToLookup(categories.Constitution);
            AddToLookup(categories.Coordination);
            AddToLookup(categories.Javelin);
            AddToLookup(categories.Quickness);
            AddToLookup(categories.Shield);
            AddToLookup(categories.Strength);
            AddToLookup(categories.Sword);
        }

        public Vellezo.Cent.Camp.Training.Specialization GetById(string specializationId)
        {
            // Any failure, including a missing key or a null id, is rethrown as
            // ArgumentOutOfRangeException naming the id.
            try
            {
                return lookup[specializationId];
            }
            catch
            {
                throw new ArgumentOutOfRangeException("specializationId", "No specialization with id " + specializationId + " could be found");
            }
        }
        
        public bool TryGetById(string specializationId, out Vellezo.Cent.Camp.Training.Specialization specialization)
        {
            // The non-throwing path for callers that can handle a missing id. A null id still
            // throws from ContainsKey.
            if (lookup.ContainsKey(specializationId))
            {
                specialization = lookup[specializationId];
                return true;

            }

            specialization = null;
            return false;
        }

        private void AddToLookup(Vellezo.Cent.Camp.Training.Specialization specialization)
        {
            lookup.Add(specialization.SpecializationId, specialization);
        }
    }
}
