/*
 * Returns the covering armor that sets a body part's bypass difficulty.
 */
namespace Vellezo.Cent.Characters.Anatomy
{
    public interface IBypassDifficultyCalculator
    {
        CoveringArmor CalculateBypassDifficulty(IBodyPart bodyPart);
    }
}
