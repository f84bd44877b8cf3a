/*
 * Describes a body's parts, the subset offered for selection, and its natural weapon parameters.
 */
using System.Collections.Generic;
using Vellezo.Cent.Items.Weapons.Natural;

namespace Vellezo.Cent.Characters.Anatomy
{
    public interface IBody
    {
        IEnumerable<IBodyPart> Parts { get; }
        IEnumerable<IBodyPart> PartsForSelection { get; }
        INaturalWeaponParameterSet NaturalWeaponParams { get; }
    }
}
