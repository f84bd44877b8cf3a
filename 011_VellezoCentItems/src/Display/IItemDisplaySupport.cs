using System.Linq;

namespace Vellezo.Cent.Items.Display
{
    using Vellezo.Cent.Items.Penalties;

    /// <summary>
    /// Label tables and helpers used to build item text for display.
    /// </summary>
    public interface IItemDisplaySupport
    {
        IItemFieldTable ItemFields { get; }
        IWeaponTypeNameTable WeaponTypeNames { get; }

        /// <summary>
        /// Creates an ItemDataGroup from an IItemPenalty, and sets its header label to
        /// a value defined in the text lookup table.
        /// </summary>
        /// <param name="penalties"></param>
        /// <returns>An ItemDataGroup containing the penalties data.</returns>
        ItemDataGroup MakePenaltiesDataGroup(IItemPenalty penalties);
    }
}
