/*
 * Holds formation line settings as a Unity asset; its two serialized fields are edited in the
 * inspector and exposed only through read-only properties.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation
{
    public class FightingLinesConfiguration : ScriptableObject, IFightingLinesConfiguration
    {
        [SerializeField, Tooltip("Default number of lines in a formation")]
        private int formationLines;
        public int FormationLines
        {
            get { return formationLines; }
        }


        [SerializeField, Tooltip("The accumulated Fatigue by formation is divided by this value to determine the fatigue of individuals not in the first line")]
        private int rearLinesFatigueDivisor;
        public int RearLinesFatigueDivisor
        {
            get { return rearLinesFatigueDivisor; }
        }

        /// <summary>
        /// Unity calls this when values change in the editor. It is empty, so entered values are
        /// kept as they are.
        /// </summary>
        private void OnValidate()
        {
        }
    }
}
