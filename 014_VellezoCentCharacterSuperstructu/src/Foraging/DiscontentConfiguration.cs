using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public class DiscontentConfiguration : ScriptableObject, IDiscontentConfiguration
    {
        [SerializeField] private int discontentMin;
        [SerializeField] private int discontentMax;
        [SerializeField] private int troopMoralePenalty;
        [SerializeField] private int troopOpinionPenalty;

        public int DiscontentMin => discontentMin;

        public int DiscontentMax => discontentMax;

        public int TroopMoralePenalty => troopMoralePenalty;

        public int TroopOpinionPenalty => troopOpinionPenalty;

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (troopMoralePenalty > 0)
                troopMoralePenalty = 0;

            if (troopOpinionPenalty > 0)
                troopOpinionPenalty = 0;
#endif
        }
    }
}
