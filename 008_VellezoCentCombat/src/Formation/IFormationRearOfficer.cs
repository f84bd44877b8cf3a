/*
 * Rear officer presence, charisma and awareness both raw and effective, and a discipline value.
 */
namespace Vellezo.Cent.Combat.Formation
{
    public interface IFormationRearOfficer
    {
        bool IsPresent { get; }
        int EffectiveCharisma { get; }
        int EffectiveAwareness { get; }
        int Charisma { get; }
        int Awareness { get; }
        int Discipline { get; }

    }
}
