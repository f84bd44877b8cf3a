/*
 * Produces CommitmentWeigher objects as an IEnumerable, so callers should not assume a count
 * before enumerating it.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Formation.AI.Factories
{
    public interface IAICommitmentFactory
    {
        IEnumerable<CommitmentWeigher> MakeWeighers();
    }
}
