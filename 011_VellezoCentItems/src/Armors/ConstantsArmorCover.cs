/*
 * Defines MAX_BYPASS_DIFFICULTY, a shared constant of 1000 for bypass difficulty.
 */
namespace Vellezo.Cent.Items.Armors
{
    public class ConstantsArmorCover
    {
        public const int MAX_BYPASS_DIFFICULTY = 1000;
    }
}
