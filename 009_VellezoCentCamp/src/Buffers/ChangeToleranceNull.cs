/*
 * Pass-through tolerance that returns every xp change unaltered; SkillsChangeBuffer starts with
 * it.
 */
namespace Vellezo.Cent.Camp.Buffers {
    internal class ChangeToleranceNull : IChangeTolerance {
        
        public int ApplyTolerance( int xpChange ) {
            return xpChange;
        }
    }
}
