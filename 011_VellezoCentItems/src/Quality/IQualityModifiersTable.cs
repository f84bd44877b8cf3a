/*
 * Three integer modifiers: accuracy, anti-armor and anti-armor resistance.
 */
namespace Vellezo.Cent.Items.Quality
{
    public interface IQualityModifiersTable
    {
        int AccuracyModifier { get;  }
        int AntiArmorModifier { get; }
        int AntiArmorResistanceModifier { get; }
    }
}
