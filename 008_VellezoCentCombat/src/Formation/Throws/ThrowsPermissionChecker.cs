/*
 * Combines the two sides' CanThrow flags into "either side can throw" and "both sides can throw".
 */
namespace Vellezo.Cent.Combat.Formation.Throws {
    public static class ThrowsPermissionChecker {
        public static bool CanEitherThrow(IHailThrower player, IHailThrower enemy) {
            return player.CanThrow || enemy.CanThrow;
        }

        public static bool CanBothThrow(IHailThrower player, IHailThrower enemy) {
            return player.CanThrow && enemy.CanThrow;
        }
    }
}
