/*
 * Names a health loss cause, either as a localization key or as plain text.
 */
namespace Vellezo.Cent.Characters.NonAbilities.Info
{
    public interface IHealthLossCause
    {
        string CauseIdentifier { get; }
        bool IsLocalizationKey { get; }
    }
}
