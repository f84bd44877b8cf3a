/*
 * Carries the starting values that CenturySize copies in its constructor: remaining men is fixed
 * at construction, while the four counters start at zero and can be set afterwards.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class CenturySizePlain
    {
        private Int32 remainingMen;
        private Int32 koCount;
        private Int32 toBeGrievedKo;
        private Int32 reinforcements;
        private Int32 timesReinforced;

        /// <summary>
        /// Counters begin at zero, so a new century has no losses or reinforcements on record.
        /// </summary>
        public CenturySizePlain(int remainingMen)
        {
            this.remainingMen = remainingMen;
            koCount = 0;
            toBeGrievedKo = 0;
            reinforcements = 0;
            timesReinforced = 0;
        }

        public int RemainingMen => remainingMen;

        public Int32 KoCount
        {
            get => koCount;
            set => koCount = value;
        }
        
        public Int32 ToBeGrievedKo
        {
            get => toBeGrievedKo;
            set => toBeGrievedKo = value;
        }

        public Int32 Reinforcements
        {
            get => reinforcements;
            set => reinforcements = value;
        }
        
        public Int32 TimesReinforced
        {
            get => timesReinforced;
            set => timesReinforced = value;
        }
    }
}
