/*
 * Progression speeds: a normal rate, a fast rate, and the nurturing value tied to the fast rate.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public interface IImprovementProgressionConfiguration
    {
        int ProgressionNormal { get; }
        int ProgressionFast { get; }
        int NurturingForFast { get; }
    }

}
