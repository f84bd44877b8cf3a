/*
 * Holds the player's chosen bonus features up to a fixed limit. Remaining is the limit minus the
 * count: with a limit of 3 and 3 chosen it is 0, LimitReached is true, and AddBonusFeature returns
 * false. A limit of 0 or less refuses every add.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Features
{
    public class SelectedFeatureContainer : IBonusFeaturesReader
    {
        public IEnumerable<BonusFeature> BonusFeatures => selectedFeatures;
        private int limit;
        private IList<BonusFeature> selectedFeatures;

        public bool LimitReached => Remaining <= 0;
        public bool IsEmpty => selectedFeatures.Count == 0;
        public int Remaining => limit - selectedFeatures.Count;

        public SelectedFeatureContainer(int limit)
        {
            this.limit = limit;
            selectedFeatures = new List<BonusFeature>();
        }

        public bool AddBonusFeature(BonusFeature feature)
        {
            if (LimitReached)
                return false;
            // Duplicates are rejected by Id, while RemoveBonusFeature uses List.Remove and so
            // matches by Equals rather than by Id.
            if (ContainsId(feature.Id))
                return false;

            selectedFeatures.Add(feature);
            return true;
        }

        public void RemoveBonusFeature(BonusFeature feature)
        {
            selectedFeatures.Remove(feature);
        }

        public void ClearBonusFeatures()
        {
            selectedFeatures.Clear();
        }


        public bool ContainsId(string id)
        {
            return selectedFeatures.Any(sf => sf.Id == id);
        }
    }
}
