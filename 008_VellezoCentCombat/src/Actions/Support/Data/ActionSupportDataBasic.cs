/*
 * Settings asset that carries only the shared base fields and no action-specific values.
 */
namespace Vellezo.Cent.Combat.Actions.Support.Data
{
    public class ActionSupportDataBasic : ActionSupportData
    {
        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
