/*
 * Each coefficient is a float paired with its own describing text, and the ambushes come as a
 * read-only SelectableAmbush collection; the three strings match, in order, the string parameters
 * of IForagingView.DisplayMissionDetails.
 */
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Foraging.Ambushes;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    /// <summary>
    /// One mission: its description, coefficients and possible ambushes.
    /// </summary>
    public interface IForagingMission
    {
        string Description { get; }
        float CoefficientSupplies { get; }
        string CoefficientSuppliesDescription { get; }
        float CoefficientAmbush { get; }
        string CoefficientAmbushDescription { get; }
        IReadOnlyCollection<SelectableAmbush> Ambushes { get; }
    }
}
