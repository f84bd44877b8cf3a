using System;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.Camp.Turns;

namespace Vellezo.Cent.Camp.Pay
{
    /// <summary>
    /// Supplies regular payments.
    /// </summary>
    public class RegularPay
    {
        private readonly PlayerAccessor playerAccessor;
        private readonly TurnTagInterpreter tagInterpreter;

        /// <summary>
        /// When pay is made.
        /// </summary>
        public event EventHandler<int> PayMade;

        /// <summary>
        /// Creates new regular wager.
        /// </summary>
        /// <param name="playerAccessor">Player accessor</param>
        /// <param name="tagInterpreter">Turn tag interpreter</param>
        public RegularPay(PlayerAccessor playerAccessor, TurnTagInterpreter tagInterpreter)
        {
            this.playerAccessor = playerAccessor;
            this.tagInterpreter = tagInterpreter;
        }

        /// <summary>
        /// Checks if pay turn.
        /// </summary>
        /// <param name="currentTurn">Current turn</param>
        /// <returns>If pay turn</returns>
        public bool IsPayTurn(CampTurn currentTurn)
        {
            return tagInterpreter.HasPay(currentTurn);
        }

        /// <summary>
        /// Adds pay to player inventory.
        /// </summary>
        public void Pay()
        {
            // Wage and rank are read from the player each time, so a change in rank affects the
            // next payment.
            CalculatedWage rawWage = new CalculatedWage(playerAccessor.GetWage(), playerAccessor.GetRank());
            // Integer division drops any remainder, for example 100 net over 3 installments pays
            // 33 per turn and 1 is never paid.
            int wage = rawWage.Net / rawWage.Installments;
            playerAccessor.GetInventory().Money.ChangeMoney(wage);
            // The event is raised only after the money has been added to the inventory.
            PayMade?.Invoke(this, wage);
        }
    }
}
