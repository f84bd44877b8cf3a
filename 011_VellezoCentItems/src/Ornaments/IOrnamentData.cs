/*
 * Template data for ornaments: shared basic data and an ornament type string.
 */
namespace Vellezo.Cent.Items.Ornaments
{
    public interface IOrnamentData
    {
        IBasicItemData BasicData { get; }
        string OrnamentType { get; }
    }
}
