/*
 * Placeholder names used for substitution in templates. PlaceholderComposer builds numbered names
 * from PAR plus an index, so PAR1 to PAR4 match what GetParN returns for 1 to 4.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Placeholders
{
    public class GenericPlaceholders
    {
        public const string PAR = "PAR";
        public const string PAR1 = "PAR1";
        public const string PAR2 = "PAR2";
        public const string PAR3 = "PAR3";
        public const string PAR4 = "PAR4";
        public const string NAME = "NAME";
        public const string VAL = "VAL";
        public const string ROLL = "ROLL";
        public const string DIFFICULTY_ROLL = "DIFFICULTY_ROLL";
        public const string MODIFIER = "MODIFIER";
        public const string TOTAL = "TOTAL";
    }
}
