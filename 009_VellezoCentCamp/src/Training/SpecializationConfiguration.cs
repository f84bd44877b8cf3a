/*
 * Editor-authored settings for specialization effects: the XP multipliers for the matching and
 * non-matching abilities, the intensity from which a specialization is ignored, and the seven
 * Specialization assets that identify each training category.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training
{
	public class SpecializationConfiguration : ScriptableObject, ISpecializationEfficiencyConfiguration, ISpecializationCategories
	{
		/// <summary>
		/// The Range of 1 to 2 keeps this a bonus from 0 to 100 percent; SpecializationInfoComposer
		/// shows it as the value minus 1.
		/// </summary>
		[SerializeField, Tooltip("Xp multiplier applied to the Ability the active specialization corresponds to"), Range(1f, 2f)]
		private float specializationMultiplier;
		/// <summary>
		/// The Range of 0 to 1 keeps this a reduction; SpecializationInfoComposer shows it as 1
		/// minus the value.
		/// </summary>
		[SerializeField, Tooltip("If a specialization is currently active, this multiplier is applied to all the xp receivers (abilities, scores, etc.) the active specialization does *not* corrensponds to"), Range(0f, 1f)]
		private float nonSpecializationMultiplier;

		/// <summary>
		/// SpecializationRefinement tests intensity &gt;= this value, so at exactly this intensity
		/// both multipliers are replaced by 1.
		/// </summary>
		[Space(10f), SerializeField, Tooltip("Starting from this Intensity value of a training, its corresponding Specialization is ignored")]
		private int ignoreIntensity;

		/// <summary>
		/// SpecializationIntensity matches these by asset instance in the order Sword, Shield,
		/// Javelin, Strength, Constitution, Quickness, Coordination. Each needs its own asset; if
		/// two fields share one, the earlier training's intensity is returned.
		/// </summary>
		[Header("Specialization identifiers")]
		[SerializeField]
		private Specialization specializationSword;
		[SerializeField]
		private Specialization specializationShield;
		[SerializeField]
		private Specialization specializationJavelin;
		[SerializeField]
		private Specialization specializationStrength;
		[SerializeField]
		private Specialization specializationConstitution;
		[SerializeField]
		private Specialization specializationQuickness;
		[SerializeField]
		private Specialization specializationCoordination;

		public float SpecializationMultiplier => specializationMultiplier;
		public float NonSpecializationMultiplier => nonSpecializationMultiplier;
		public int IgnoreIntensity => ignoreIntensity;
		public Specialization Sword => specializationSword;
		public Specialization Shield => specializationShield;
		public Specialization Javelin => specializationJavelin;
		public Specialization Strength => specializationStrength;
		public Specialization Constitution => specializationConstitution;
		public Specialization Quickness => specializationQuickness;
		public Specialization Coordination => specializationCoordination;

		private void OnValidate()
		{


		}

	}
}
