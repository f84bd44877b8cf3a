/*
 * Lets an object receive a speed value as a float through one setter.
 */
namespace Vellezo.Cent.Common.General
{
    public interface ISpeedConfigurable
    {
        void SetSpeed(float speed);
    }
}
