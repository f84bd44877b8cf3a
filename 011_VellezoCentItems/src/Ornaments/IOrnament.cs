/*
 * An ornament item: the IItem contract plus an ornament type string and Clone.
 */
namespace Vellezo.Cent.Items.Ornaments
{
    public interface IOrnament : IItem
    {
        string OrnamentType { get; }

        IOrnament Clone();
    }
}
