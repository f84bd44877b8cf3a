/*
 * Carries the price and the predicted stat changes of one purchase option. The model creates it,
 * and the controller and producer read it.
 */
namespace Vellezo.Cent.Camp.Trading.Misc
{
    public class PurchasePreview
    {
        private int price;
        private int morale;
        private int stability;
        private int discipline;
        private int humanitas;
        private int integrity;
        private int troopOpinion;

        /// <summary>
        /// Price is fixed at construction. Every effect starts at 0 and is set afterwards, and the
        /// producer treats a Discipline or Integrity of 0 as no line to show.
        /// </summary>
        public PurchasePreview(int price)
        {
            this.price = price;
        }

        public int Price => price;
        public int Morale { get => morale; set => morale = value; }
        public int Stability { get => stability; set => stability = value; }
        public int Discipline { get => discipline; set => discipline = value; }
        public int Humanitas { get => humanitas; set => humanitas = value; }
        public int Integrity { get => integrity; set => integrity = value; }
        public int TroopOpinion { get => troopOpinion; set => troopOpinion = value; }
    }
}
