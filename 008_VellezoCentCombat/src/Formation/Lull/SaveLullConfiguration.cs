/*
 * Designer-set asset holding the lull save period, read through ISaveLullConfiguration; per its
 * tooltip, saving is allowed every n lulls.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Lull
{
    public class SaveLullConfiguration : ScriptableObject, ISaveLullConfiguration
    {
        [SerializeField, Tooltip("Allows saving every n lulls, where n is this value")]
        private int saveLullsPeriod;

        public int SaveLullsPeriod => saveLullsPeriod;

        private void OnValidate()
        {

        }
    }
}
