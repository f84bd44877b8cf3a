/*
 * Common settings that the shield push, fury, pivot and extra momentum configurations nest as
 * BaseSettings: read-only collections of commitments forbidden to the user and to the opponent, an
 * Id string, and uses per engagement.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public interface ISpecialOrderConfiguration
    {
        IReadOnlyCollection<ICommitment> ForbiddenCommitments { get; }
        IReadOnlyCollection<ICommitment> ForbiddenOpponentCommitments { get; }
        string Id { get; }
        int UsesPerEngagement { get; }
    }
}
