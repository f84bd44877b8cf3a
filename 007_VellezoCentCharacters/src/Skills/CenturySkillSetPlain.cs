/*
 * Copies the two century skill values from any ICenturySkillSet into a fixed int snapshot that
 * later changes to the source do not affect.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.Skills
{
    public class CenturySkillSetPlain : ICenturySkillSet
    {
        public CenturySkillSetPlain(ICenturySkillSet initializer)
        {
            Artillery = initializer.Artillery;
            Engineering = initializer.Engineering;
        }

        public int Artillery { get; private set; }
        public int Engineering { get; private set; }
    }
}
