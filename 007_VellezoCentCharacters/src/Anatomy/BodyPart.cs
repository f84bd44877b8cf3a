/*
 * Asset describing one body part: its identifier, localized name, whether it belongs to the lower
 * body, a target modifier, damage multipliers for health, stance and fatigue, and the combat
 * hotkey that targets it. Ranges limit inspector input: the modifier from -100 to 0, each
 * multiplier from 0 to 20.
 */
using UnityEngine;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Characters.Anatomy {
	[CreateAssetMenu(fileName = "Bodypart", menuName = "Cent/Characters/Anatomy/BodyPart")]
	public class BodyPart : ScriptableObject, IBodyPart {
        [SerializeField] private string bodyPartId;
		[SerializeField] private LocalizableText bodyPartName;
		[SerializeField] private bool lowerBody;
        [SerializeField, Range(-100,0)] private int targetModifier;
		[SerializeField, Range(0,20)] private float healthDamageMultiplier;
		[SerializeField, Range(0,20)] private float stanceDamageMultiplier;
		[SerializeField, Tooltip("Health percent damage multiplied by this is applied to the victim's Fatigue"), Range(0,20)] 
        private float fatigueDamageMultiplier;
		[SerializeField, Tooltip("Hotkey used to aim at this body part in combat")]
        private Hotkey bodyPartHotkey;

		/// <summary>
		/// BypassDifficultyCalculatorHumanoid matches parts by this id to choose armor, so each
		/// part of a body needs a distinct id.
		/// </summary>
		public string BodyPartId { get { return bodyPartId; } }
		public string BodyPartName { get { return bodyPartName.GetLocalizedText(); } }
		public bool LowerBody { get { return lowerBody; } }
		public int TargetModifier { get { return targetModifier; } }
		public float HealthDamageMultiplier { get { return healthDamageMultiplier; } }
		public float StanceDamageMultiplier { get { return stanceDamageMultiplier; } }
		public float FatigueDamageMultiplier { get { return fatigueDamageMultiplier; } }
		/// <summary>
		/// Uses Mathf.Approximately instead of ==, so a multiplier that is only a tiny float away
		/// from zero still counts as none; for example 0 gives false and 0.5 gives true.
		/// </summary>
		public bool HasFatigueDamage { get { return !Mathf.Approximately(fatigueDamageMultiplier, 0.0f); } }
		public Hotkey BodyPartHotkey { get { return bodyPartHotkey; } }

        private void OnValidate() {
        }
	}
}
