/*
 * Single method that creates a BattleValorRegister and takes no arguments.
 */
using Vellezo.Cent.Combat.Formation.Decorations;

namespace Vellezo.Cent.Combat.Formation.Initialization
{
    public interface IBattleValorRegisterMaker
    {
        BattleValorRegister MakeRegister();
    }
}
