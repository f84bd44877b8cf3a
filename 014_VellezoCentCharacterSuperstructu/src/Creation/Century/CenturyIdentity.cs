/*
 * Pairs a century's name with its affiliation. Both are set once in the constructor and are only
 * read afterwards, so a different identity needs a new instance.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    public class CenturyIdentity
    {
        private readonly CenturyName centuryName;
        private readonly CenturyAffiliation affiliation;

        public CenturyIdentity(CenturyName centuryName, CenturyAffiliation affiliation)
        {
            this.centuryName = centuryName;
            this.affiliation = affiliation;
        }

        public CenturyName CenturyName => centuryName;
        public CenturyAffiliation Affiliation => affiliation;
    }
}
