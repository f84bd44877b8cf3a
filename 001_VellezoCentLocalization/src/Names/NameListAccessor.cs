/*
 * Unity asset holding a name container assigned at runtime; the field is not serialized, so it
 * stays null until assigned and is never saved with the asset.
 */
using UnityEngine;

namespace Vellezo.Cent.Localization.Names
{
    public class NameListAccessor : ScriptableObject
    {
        [System.NonSerialized]
        private INameContainer availableNames;

        public INameContainer AvailableNames
        {
            get
            {
                return availableNames;
            }

            set
            {
                availableNames = value;
            }
        }
    }
}
