/*
 * Maps person ids to line numbers together with a total line count, and can be rebuilt at any time
 * from a list of (id, line) pairs. SetLinesDistribution replaces the count and clears the map
 * before refilling it, so no entry survives a reset. Line values are stored as given, without
 * being checked against the line count.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class PeoplePositionRegister
    {
        private int lines;
        private Dictionary<long, int> lineAssignment;

        public PeoplePositionRegister()
        {
            this.lines = 0;
            this.lineAssignment = new Dictionary<long, int>();
        }

        public PeoplePositionRegister(int lines, IReadOnlyCollection<(long, int)> linesPeopleDistribution) 
                : this()
        {
            this.SetLinesDistribution(lines, linesPeopleDistribution);
        }

        public int Lines => this.lines;

        public Dictionary<long, int> LineAssignment => this.lineAssignment;

        public void SetLinesDistribution(int lines, IReadOnlyCollection<(long, int)> linesPeopleDistribution)
        {
            this.lines = lines;

            this.lineAssignment.Clear();

            // repopulate the dictionary
            foreach ((long id, int line) in linesPeopleDistribution)
            {
                // When an id repeats, the first pair wins; later pairs with that id are logged and
                // skipped.
                if (this.lineAssignment.ContainsKey(id))
                {
                    Debug.LogWarning($"Duplicate id \"{id}\" while registering line distribution");
                    continue;
                }

                this.lineAssignment.Add(id, line);
            }
        }
    }
}
