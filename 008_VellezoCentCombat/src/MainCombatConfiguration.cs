/*
 * Asset that groups the separate rule configuration assets a combat reads and exposes each one
 * under its interface type, so callers reach them as MainCombatSettings through
 * CombatSharedInitializer. Nothing here computes or checks values; each property returns the asset
 * assigned in the inspector.
 */
using Vellezo.Cent.Combat.Spatial;
using UnityEngine;
using Vellezo.Cent.Combat.Actions.FatigueCost;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations;
using Vellezo.Cent.Combat.StanceLoss;
using Vellezo.Cent.Combat.Fighters.ActionStatus;
using Vellezo.Cent.Combat.Fighters.Cooldowns;
using Vellezo.Cent.Combat.Fighters.Speed;

namespace Vellezo.Cent.Combat
{
	public class MainCombatConfiguration : ScriptableObject, IMainCombatConfiguration
	{
		/// <summary>
		/// Each field stays null until an asset is assigned in the inspector, and its property then
		/// returns null too.
		/// </summary>
		[SerializeField]
		private SpatialConfiguration spatialSettings = null;
		[SerializeField]
		private FatigueCostConfiguration fatigueCostSettings = null;
		[SerializeField]
		private ExpectationsSatisfactionConfiguration expectationsSatisfactionSettings = null;
		[SerializeField]
		private StanceLossConfiguration stanceLossSettings = null;
		[SerializeField]
		private BodyPartDefendedConfiguration bodyPartDefendedSettings = null;
		[SerializeField]
		private DefenseFocusConfiguration defenseFocusSettings = null;
		[SerializeField]
		private PrepareAttackConfiguration prepareAttackSettings = null;
		[SerializeField]
		private RecoupFocusConfiguration recoupFocusSettings = null;
		[SerializeField]
		private SpeedFactorConfiguration speedFactorSettings = null;
		[SerializeField]
		private CooldownConfiguration cooldownSettings = null;
		/// <summary>
		/// A ReplacementConfiguration asset, whose Delay gives the number of rounds before a
		/// replacement.
		/// </summary>
		[SerializeField]
		private ReplacementConfiguration replacementSettings = null;
		
		public ISpatialConfiguration SpatialSettings => spatialSettings;
		public IFatigueCostConfiguration FatigueCostSettings => fatigueCostSettings;
		public IExpectationsSatisfactionConfiguration ExpectationsSatisfactionSettings =>
		expectationsSatisfactionSettings;
		public IStanceLossConfiguration StanceLossSettings => stanceLossSettings;
		public IBodyPartDefendedConfiguration BodyPartDefendedSettings => bodyPartDefendedSettings;
		public IDefenseFocusConfiguration DefenseFocusSettings => defenseFocusSettings;
		public IPrepareAttackConfiguration PrepareAttackSettings => prepareAttackSettings;
		public IRecoupFocusConfiguration RecoupFocusSettings => recoupFocusSettings;
		public ISpeedFactorConfiguration SpeedFactorSettings => speedFactorSettings;
		public ICooldownConfiguration CooldownSettings => cooldownSettings;
		public IReplacementConfiguration ReplacementSettings => replacementSettings;

		/// <summary>
		/// Unity calls OnValidate in the editor when values change; it is empty, so unassigned
		/// assets are not reported here.
		/// </summary>
		private void OnValidate()
		{
		}
	}
}
