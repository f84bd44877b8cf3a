/*
 * Snapshots a fighting-lines layout as the line count plus pairs of person id and line. The
 * constructor copies each pair into a new list, so later changes to the source distribution, such
 * as a rotation, do not alter the snapshot.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.Combat.Formation
{
    public class FightingLinesMemento
    {
        private int lines;
        List<(long personId, int lineOn)> linePeopleDistribution;
        
        public FightingLinesMemento(int lines, List<(Character person, int lineOn)> soldierDistribution)
        {
            this.lines = lines;
            this.linePeopleDistribution = new List<(long personId, int lineOn)>();
            foreach (var soldier in soldierDistribution)
            {
                var person = soldier.person;
                int lineOn = soldier.lineOn;
                this.linePeopleDistribution.Add((person.Id, lineOn));
            }
        }

        public int Lines
        {
            get { return this.lines; }
        }
        
        /// <summary>
        /// Exposes the internal list through a read-only interface.
        /// </summary>
        public IReadOnlyCollection<(long personId, int lineOn)> LinePeopleDistribution
        {
            get { return this.linePeopleDistribution; }
        }

    }
}
