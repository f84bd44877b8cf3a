/*
 * Turns a health loss into layered morale losses, with bravery coefficients for best and worst
 * cases.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public interface IMoraleLossByHealth
    {
        float BraveryCoefficientBest { get; }

        float BraveryCoefficientWorst { get; }

        IEnumerable<MoraleLossLayer> GetMoraleLosses(IHealth health, int healthLoss);
    }
}
