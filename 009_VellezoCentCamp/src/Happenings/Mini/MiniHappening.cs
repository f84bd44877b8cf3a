/*
 * Editor-configured asset describing one mini-happening. It holds a selection weight, a condition,
 * a localized description and an optional heading, and a script run as its consequence. It also
 * holds a repeat limit counted either overall or per century, plus mandatory and forbidden turn
 * tags. Values are read-only at runtime, and localized text is resolved again on each property
 * read.
 */
using System.Collections.Generic;
using Vellezo.Cent.Camp.Turns;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings.Mini
{
	[CreateAssetMenu(fileName = "Mini-happening", menuName = "Cent/Camp/Mini-happening")]
	public class MiniHappening : ScriptableObject
	{
		[SerializeField]
		[Tooltip("It is a sort of an id, but potentially used by more than one MiniHappening. It identifies MiniHappenings of the same type that shouldn't happen too close to each other")]
		private string typeCode;

		/// <summary>
		/// Passed as the proportion for the weighted random draw among eligible random
		/// mini-happenings.
		/// </summary>
		[SerializeField, Space(order = 1)]
		private int weight = 1;

		[SerializeField, Space(order = 1)]
		private ConditionAbstract condition;

		[SerializeField, Space(order = 1)]
		private LocalizableText description;

		[SerializeField]
		private bool hasHeading;

		[SerializeField]
		private LocalizableText heading;

		[SerializeField, Space(order = 1)]
		private ScriptExecutorAbstract consequence;

		/// <summary>
		/// Zero or less means unlimited, because both usage counting and the limit check run only
		/// when this value is above zero. The count is kept per type code, so happenings sharing a
		/// code share one count.
		/// </summary>
		[SerializeField, Space(order = 1)]
		[Tooltip("How many times this happening can be repeated before it's no longer eligible")]
		private int repeatLimit;

		[SerializeField]
		[Tooltip("Whether Repeat Limit is only valid for the current Century")]
		private bool isCenturyLimit;

		/// <summary>
		/// An empty array adds no requirement, since the selection loop over it finds no missing
		/// tag.
		/// </summary>
		[SerializeField, Space(order = 1)]
		[Tooltip("If present, the MiniHappening can only happen on turns that have all of these tags")]
		private TurnTag[] mandatory;

		[SerializeField]
		[Tooltip("The MiniHappening cannot happen on turns that have any of these tags")]
		private TurnTag[] forbidden;


		public string TypeCode
		{
			get { return typeCode; }
		}

		public int Weight
		{
			get { return weight; }
		}

		public ConditionAbstract Condition
		{
			get { return condition; }
		}

		public string Description
		{
			get { return description.GetLocalizedText(); }
		}

		public string Heading
		{
			get
			{
				// When hasHeading is false, the heading is not localized and an empty string is
				// returned. The display then omits the heading.
				if (!hasHeading)
				{
					return string.Empty;
				}

				return heading.GetLocalizedText();
			}
		}

		public ScriptExecutorAbstract Consequence
		{
			get { return consequence; }
		}

		public int RepeatLimit
		{
			get { return repeatLimit; }
		}

		public bool IsCenturyLimit
		{
			get { return isCenturyLimit; }
		}

		/// <summary>
		/// Returns the serialized array as a read-only collection view, without copying it.
		/// </summary>
		public IReadOnlyCollection<TurnTag> Mandatory
		{
			get { return mandatory; }
		}

		public IReadOnlyCollection<TurnTag> Forbidden
		{
			get { return forbidden; }
		}


		void OnValidate()
		{
		}
	}
}
