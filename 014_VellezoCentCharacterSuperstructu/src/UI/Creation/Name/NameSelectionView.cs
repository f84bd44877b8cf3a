/*
 * View for the naming step of character creation. It holds three NameInput fields, summaries of
 * attributes, skills and potential skills, the creation navigator, and a root canvas that Open and
 * Close toggle. Awake subscribes to each input's NameChanged and re-raises it as PraenomenChanged,
 * NomenChanged or CognomenChanged, with the view as sender. A cognomen change also shows or hides
 * an alert when the value equals "Caesar" or its localized form. ShowExistingName pushes stored
 * names back into the inputs, and the Refresh methods forward their sets to the summary views.
 */
using Vellezo.Cent.Localization;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Creation.Name;
using Vellezo.Cent.CharacterSuperstructure.Creation;
using System;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Name
{
	public class NameSelectionView : MonoBehaviour, INameSelectionView
	{
		[Header("Input fields")]
		[SerializeField]
		private NameInput praenomenInput;
		[SerializeField]
		private NameInput nomenInput;
		[SerializeField]
		private NameInput cognomenInput;

		[Header("Current Abilities")]
		[SerializeField]
		private PlayerAttributesView attributesSummary;
		[SerializeField]
		private PlayerSkillsView skillsSummary;
		[SerializeField]
		private PlayerSkillsView potentialsSummary;
		
		[Header("Navigation")]
		[SerializeField]
		private CreationNavigator navigator;

		[Space(10)]
		[SerializeField]
		[Tooltip("The root element of this view")]
		private Canvas viewContainer;

		[Space(10)]
		[SerializeField]
		private TMP_Text txtCognomenAlert;
		[SerializeField]
		[Tooltip("Caesar's cognomen, used for validation")]
		private LocalizableText caesarCognomen;

		public event EventHandler<string> PraenomenChanged;
		public event EventHandler<string> NomenChanged;
		public event EventHandler<string> CognomenChanged;

		#region INameSelectionView
		/// <summary>
		/// Exposes the serialized CreationNavigator through its interface, so presenters can
		/// subscribe to Continue and Cancel.
		/// </summary>
		public ICreationNavigator Navigator { get { return navigator; } }


		public void Close()
		{
			viewContainer.gameObject.SetActive(false);
		}

		public void Open()
		{
			viewContainer.gameObject.SetActive(true);
		}

		public void ShowExistingName(string praenomen, string nomen, string cognomen)
		{
			// FeedName raises NameChangeFinished on each input. Awake subscribes only to
			// NameChanged.
			praenomenInput.FeedName(praenomen);
			nomenInput.FeedName(nomen);
			cognomenInput.FeedName(cognomen);
		}

		public void RefreshAttributes(IAttributeSet attributes)
		{
			attributesSummary.ShowAttributes(attributes);
		}

		public void RefreshSkills(IReadableLegionarySkillSet skills, IReadableLegionarySkillSet potentialSkills)
		{
			skillsSummary.ShowSkills(skills);
			// Two PlayerSkillsView instances share one method. The second shows potential rather
			// than current skill values.
			potentialsSummary.ShowSkills(potentialSkills);
		}
		#endregion

		private void Awake()
		{
			praenomenInput.NameChanged += PraenomenInput_NameChanged;
			nomenInput.NameChanged += NomenInput_NameChanged;
			cognomenInput.NameChanged += CognomenInput_NameChanged;

			// The alert starts hidden and appears only after a cognomen change matches.
			txtCognomenAlert.gameObject.SetActive(false);
		}

		private void PraenomenInput_NameChanged(object sender, string praenomen)
		{
			PraenomenChanged?.Invoke(this, praenomen);
		}

		private void NomenInput_NameChanged(object sender, string nomen)
		{
			NomenChanged?.Invoke(this, nomen);
		}

		private void CognomenInput_NameChanged(object sender, string cognomen)
		{
			// If the cognomen is "Caesar", deny it
			bool denyCognomen = cognomen == "Caesar";
			// Both the literal and the localized form are checked. String == is case-sensitive, so
			// for example "caesar" does not trigger the alert.
			denyCognomen = denyCognomen || cognomen == caesarCognomen.GetLocalizedText();
			txtCognomenAlert.gameObject.SetActive(denyCognomen);

			// The alert is visual only, and the cognomen is forwarded even when it matches.
			CognomenChanged?.Invoke(this, cognomen);
		}

		#region Editor operations
		private void OnValidate()
		{

		}
		#endregion
	}
}
