/*
 * Ordered collection of spare items of one kind. AddItem keeps insertion order and allows
 * duplicates. GetItems returns a new list, so callers can't change the stash through it.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Items;

namespace Vellezo.Cent.Characters.Inventory
{
	public class Stash<T>
		where T : IItem
	{
		LinkedList<T> items;

		public Stash()
		{
			items = new LinkedList<T>();
		}

		public int Size
		{
			get
			{
				return items.Count;
			}
		}

		public void AddItem(T item)
		{
			items.AddLast(item);
		}

		public IReadOnlyCollection<T> GetItems()
		{
			return items.Select(x => x).ToList();
		}

		/// <summary>
		/// Null, or an item not in the stash, is ignored; otherwise only the first matching entry
		/// is removed.
		/// </summary>
		public void RemoveItem(T item)
		{
			if (item != null)
			{
				if (items.Contains(item))
				{
					items.Remove(item);
				}
			}
		}

		public void Clear()
		{
			items.Clear();
		}
	}
}
