/*
 * Unity asset holding player-creation settings assigned in the Inspector: morale stability,
 * default starting rank, the centurion rank table, money settings, character init data and
 * equipment restriction. The SerializeField fields are saved with the asset while staying private.
 * The properties expose most of them only through interfaces, and CenturionRanks is the one
 * returned as its concrete type.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.CharacterSuperstructure.Finance;

using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public class PlayerInitData : ScriptableObject, IPlayerInitData
    {
        [SerializeField]
        private StabilityConfiguration moraleStabilitySettings;

        [SerializeField]
        private CenturionRank defaultInitialRank;

        [SerializeField]
        private CenturionRankTable centurionRanks;

        [SerializeField]
        private MoneyConfiguration moneySettings;

        [SerializeField]
        private CharacterInitData characterInitData;

        [SerializeField]
        private EqRestriction eqRestriction;


        public IStabilityConfiguration                   MoraleStabilitySettings => moraleStabilitySettings;
        public ICenturionRank                              DefaultInitialRank      => defaultInitialRank;
        public CenturionRankTable CenturionRanks => centurionRanks;
        public IMoneyConfiguration                        MoneySettings           => moneySettings;
        public ICharacterInitData                    CharacterInitData     => characterInitData;
        public IEqRestriction                       EqRestriction      => eqRestriction;


        private void OnValidate()
        {
        }
    }
}
