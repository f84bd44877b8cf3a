/*
 * A read-only view of an armor piece's kill protection in formation combat.
 */
namespace Vellezo.Cent.Items.Armors.Formation
{
    public interface IFormationProtection 
    {
        int KillProtection { get; }
    }
}
