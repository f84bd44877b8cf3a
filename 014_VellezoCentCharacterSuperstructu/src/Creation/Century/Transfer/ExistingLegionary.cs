/*
 * Asset describing a pre-made legionary: base attributes and potential skills, both recorded
 * before any cohort modifiers, plus an optional principalis rank.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
	/// <summary>
	/// Adds a Cent/Transfer/Existing Legionary entry to the asset creation menu, with Existing
	/// Legionary as the default file name.
	/// </summary>
	[CreateAssetMenu(fileName = "Existing Legionary", menuName = "Cent/Transfer/Existing Legionary")]
	public class ExistingLegionary : ScriptableObject
	{
		[SerializeField]
		[Tooltip("The Base Attributes, before any cohort modifiers are applied")]
		private AttributeSetPlainSO baseAttributes;
		[SerializeField]
		[Tooltip("The Potential Skills, before any cohort modifiers are applied")]
		private SkillSetLegionaryPlainSO skillsPotential;

		/// <summary>
		/// An asset reference; if it is left unassigned in the inspector, it is null.
		/// </summary>
		[SerializeField]
		[Tooltip("The principalis rank of this legionary, if any")]
		private PrincipalisRank principalisRank;

		public AttributeSetPlainSO BaseAttributes => baseAttributes;
		public SkillSetLegionaryPlainSO SkillsPotential => skillsPotential;
		public PrincipalisRank PrincipalisRank => principalisRank;

		private void OnValidate()
		{
		}
	}
}
