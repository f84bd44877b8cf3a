/*
 * A label told whenever its switch changes to active or inactive.
 */
namespace Vellezo.Cent.Common.UI
{
    public interface ISwitchLabel
    {
        void SwitchChange(bool isActive);
    }
}
