/*
 * Wraps a TMP input field for one name part. It drops typed spaces and re-raises the field's
 * activity as two events: NameChanged on every value change, and NameChangeFinished when editing
 * ends or when FeedName sets a name from code.
 */
using System;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Name
{
	public class NameInput : MonoBehaviour
	{
		[SerializeField]
		private TMP_InputField iptName;

		public event EventHandler<string> NameChanged;
		public event EventHandler<string> NameChangeFinished;

		public string CurrentName { get { return iptName.text; } }


		public void FeedName(string name)
		{
			iptName.text = name;
			// The placeholder is shown only when the fed name is null or empty.
			iptName.placeholder.gameObject.SetActive(string.IsNullOrEmpty(name));
			// Raising the finished event here lets listeners receive names set from code, such as
			// random picks, the same way as typed ones.
			OnNameChangeFinished(iptName.text);
		}


		private void Awake()
		{
			iptName.onValidateInput = (string input, int charIndex, char addedChar) => { return MyValidate(addedChar); };
			iptName.onEndEdit.AddListener((string input) => OnNameChangeFinished(input));
			iptName.onValueChanged.AddListener((string input) => OnNameChanged(input));
		}

		/// <summary>
		/// Returning '\0' from onValidateInput makes TMP discard the character, so a space is never
		/// inserted. Every other character passes unchanged.
		/// </summary>
		private char MyValidate(char charToValidate)
		{
			if(charToValidate == ' ')
			{
				charToValidate = '\0'; // Empty char, == null
			}

			return charToValidate;
		}

		private void OnNameChanged(string typedName)
		{
			NameChanged?.Invoke(this, typedName);
		}

		private void OnNameChangeFinished(string insertedName)
		{
			NameChangeFinished?.Invoke(this, insertedName);
		}


		#region Editor operations
		private void OnValidate()
		{

		}
		#endregion
	}
}
