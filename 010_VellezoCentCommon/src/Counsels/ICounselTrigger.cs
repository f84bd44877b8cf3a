/*
 * Exposes one action, RequestCounsel, which OnEnableCounselTrigger calls whenever its object is
 * enabled.
 */
namespace Vellezo.Cent.Common.Counsels
{
    public interface ICounselTrigger
    {
        void RequestCounsel();
    }
}
