/*
 * Condition asset whose IsSatisfied returns true unconditionally.
 */
namespace Vellezo.Cent.Common.General
{
    public class ConditionTrue : ConditionAbstract
    {
        public override bool IsSatisfied()
        {
            return true;
        }
    }
}
