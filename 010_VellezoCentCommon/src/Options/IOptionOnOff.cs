/*
 * An on/off option switched by explicit calls or by a flag, and queried for its state.
 */
namespace Vellezo.Cent.Common.Options
{
    public interface IOptionOnOff
    {
        void Disable();
        void Enable();
        void SetEnable(bool enable);
        bool IsEnabled();
    }
}
