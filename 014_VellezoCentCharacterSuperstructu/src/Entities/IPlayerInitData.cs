/*
 * Initial data for the player: the centurion rank table and default starting rank, character init
 * data, an equipment restriction, money settings and morale stability settings. The default rank
 * uses ICenturionRank, the same type ICenturyTransferData uses for the first cohort's starting
 * rank, and the stability settings type is shared with ICenturyInitData.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Promotion;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.Characters.TypeFactories;
using Vellezo.Cent.CharacterSuperstructure.Finance;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public interface IPlayerInitData
    {
        CenturionRankTable CenturionRanks { get; }
        ICenturionRank DefaultInitialRank { get; }
        ICharacterInitData CharacterInitData { get; }
        IEqRestriction EqRestriction { get; }

        IMoneyConfiguration MoneySettings { get; }

        IStabilityConfiguration MoraleStabilitySettings { get; }
    }

}
