/*
 * Tracks which line, numbered from 1 up to size, each soldier of a formation stands on. The leader
 * is kept apart and answered from its own first-line flag. One constructor spreads notable
 * individuals over shuffled lines; the other rebuilds a given id-to-line map and can fill in
 * anyone left out. Rotate moves every living soldier forward one line, and CreateMemento snapshots
 * the ids and lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.Combat.Formation
{
public class FightingLines
{
    private const int FIRST_LINE = 1;
    private readonly int size;
    private readonly IFormationLeader leader;
    /// <summary>
    /// Pairs each soldier with a 1-based line number. No path stores 0, which lets GetLine treat
    /// the default tuple as not found.
    /// </summary>
    List<(Character person, int lineOn)> soldierDistribution;

    public FightingLines(IFormationLeader leader, CenturyPersonSet centuryPeople, int size)
    {
        this.size = size;
        this.leader = leader;

        soldierDistribution = new List<(Character person, int lineOn)>();

        // The tesserarius, when present, always starts on the first line.
        if (centuryPeople.Tesserarius != null)
        {
            soldierDistribution.Add((centuryPeople.Tesserarius.Legionary.ContainedCharacter, FIRST_LINE));
        }

        // Shuffles up the full range of possible lines and take one for each notable individual
        // going in to a rear line
        System.Collections.Generic.List<int> lines = Vellezo.Cent.Common.Rng.EnumerableShuffler<int>.Shuffle(Enumerable.Range(FIRST_LINE, size)).ToList();

        // Enumerate legionaries
        Queue<Legionary> queueLegionaries = new Queue<Legionary>(centuryPeople.NotableIndividuals);

        int lineIdx = FIRST_LINE;
        while (queueLegionaries.Count > 0)
        {
            Legionary legionary = queueLegionaries.Dequeue();
            soldierDistribution.Add((legionary.ContainedCharacter, lines[lineIdx]));
            lineIdx = (lineIdx + 1) % size;
        }
    }

    /// <summary>
    /// Rebuilds the lines from a map of legionary id to line. In strict mode an unknown id throws
    /// ArgumentException. Otherwise the unknown id is logged and skipped, and every century member
    /// missing from the map is placed afterwards.
    /// </summary>
    public FightingLines(IFormationLeader leader, CenturyPersonSet centuryPeople, int size, Dictionary<long, int> linesAssignment, bool strict = true)
    {
        this.size = size;
        this.leader = leader;
        this.soldierDistribution = new List<(Character person, int lineOn)>();

        foreach (KeyValuePair<long, int> kvp in linesAssignment)
        {
            long idLegionary = kvp.Key;
            int lineInput = kvp.Value;
            // Out-of-range lines are pulled into 1..size, so with size 3 an input of 0 becomes 1
            // and 7 becomes 3.
            int line = UnityEngine.Mathf.Clamp(lineInput, FIRST_LINE, size);
            if (!centuryPeople.TryGetById(idLegionary, out Legionary legionary))
            {
                if (strict)
                {
                    throw new ArgumentException($"The legionary with id \"{idLegionary}\" was not found and cannot be assigned to a line.");
                }
                UnityEngine.Debug.LogWarning($"The legionary with id \"{idLegionary}\" was not found and will be skipped.");
                continue;
            }
            this.soldierDistribution.Add((legionary.ContainedCharacter, line));

        }

        if (!strict)
        {
            // Allocates missing people to a line with fewer people
            // in said line
            IEnumerable<long> restOfTheCenturyLegionaryIds = centuryPeople.GetAllIds(true, true).Except(linesAssignment.Keys);
            IEnumerable<int> possibleLines = Enumerable.Range(FIRST_LINE, size);
            foreach (long idMissingLegionary in restOfTheCenturyLegionaryIds)
            {
                Dictionary<int, int> peoplePerLine = new Dictionary<int, int>();
                foreach (int possibleLine in possibleLines)
                {
                    int peopleInLine = this.soldierDistribution.Count(sd => sd.lineOn == possibleLine);
                    peoplePerLine.Add(possibleLine, peopleInLine);
                }

                int lineForMissing = peoplePerLine.OrderBy(kvp => kvp.Value).First().Key;
                centuryPeople.TryGetById(idMissingLegionary, out Legionary missingLegionary);
                this.soldierDistribution.Add((missingLegionary.ContainedCharacter, lineForMissing));
            }
        }

    }

    public int GetLine(long idCharacter)
    {
        if (this.leader.Character.Id == idCharacter)
        {
            if (this.leader.IsFirstLine)
            {
                return FIRST_LINE;
            }
            
            // Only a second line leader could be in an extra line
            // there are no deeper leaders
            return FIRST_LINE + 1;
        }

        (Character person, int lineOn) soldier = this.soldierDistribution.FirstOrDefault(d => d.person.Id == idCharacter);
        if (soldier.lineOn == 0)
        {
            UnityEngine.Debug.LogWarning($"Character with id {idCharacter} could not be found in fighting lines");
        }
        return soldier.lineOn;
    }

    /// <summary>
    /// Dead soldiers are filtered out here. The leader is added first, and only when asked for and
    /// standing in the first line.
    /// </summary>
    public IReadOnlyCollection<Character> GetFirstLiners(bool includeLeader)
    {
        var res = new List<Character>();
        if (includeLeader && this.leader.IsFirstLine)
        {
            res.Add(this.leader.Character);
        }

        foreach (var p in this.soldierDistribution.Where(sp => sp.lineOn == FIRST_LINE && sp.person.NonAbilityStats.Health.IsAlive))
        {
            res.Add(p.person);
        }

        return res;
    }

    /// <summary>
    /// Lists everyone behind the first line, ordered by line with the nearest first; this filter
    /// does not check health.
    /// </summary>
    public IReadOnlyCollection<Character> GetBackLiners()
    {
        var res = new List<Character>();
        foreach (var p in this.soldierDistribution.Where(sp => sp.lineOn > FIRST_LINE).OrderBy(sp => sp.lineOn))
        {
            res.Add(p.person);
        }
        return res;
    }

    public void Rotate()
    {
        this.soldierDistribution.RemoveAll(s => s.person.NonAbilityStats.Health.IsAlive == false);
        for (int i = 0; i < this.soldierDistribution.Count; i++)
        {
            var current = this.soldierDistribution[i];
            int newLine = current.lineOn - FIRST_LINE;
            if (newLine < FIRST_LINE)
            {
                newLine = this.size;
            }

            this.soldierDistribution[i] = (current.person, newLine);
        }
    }

    /// <summary>
    /// The memento copies the ids and lines into its own list at construction.
    /// </summary>
    public FightingLinesMemento CreateMemento()
    {
        return new FightingLinesMemento(this.size, this.soldierDistribution);
    }

}
}
