/*
 * Keeps a character's cash, starting at 0, and raises CashChanged with null args on every change,
 * even a change of 0.
 */
using System;

namespace Vellezo.Cent.Characters.Inventory
{
	public class MoneyPouch
	{
		int cash;
		public event EventHandler CashChanged;
		public MoneyPouch()
		{
			cash = 0;
		}

		public int Cash
		{
			get
			{
				return cash;
			}
			private set
			{
				cash = value;
				CashChanged?.Invoke(this, null);
			}
		}

		public void ChangeMoney(int qty)
		{
			Cash += qty;
		}
	}
}
