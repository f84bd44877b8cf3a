/*
 * Holds display names for non-ability values such as health, fatigue, morale, stance and
 * stability, as plain strings.
 */
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public interface INonAbilityNameTable
    {
        string BasicMorale { get; }

        string Fatigue { get; }

        string Health { get; }

        string Impetus { get; }

        string LongTermFatigue { get; }

        string Morale { get; }

        string MoraleTroop { get; }

        string Stability { get; }

        string Stance { get; }
    }
}
