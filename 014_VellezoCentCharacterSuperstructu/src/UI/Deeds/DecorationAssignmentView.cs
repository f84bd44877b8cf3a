/*
 * Modal listing the decorations assigned to characters. ShowAssignment instantiates one row per
 * assignment and builds its description and two opinion texts through descriptionProducer. The
 * close button only raises DestroyRequested, for the fade-out handler. That handler's later call
 * to Destroy raises Closed and then destroys the gameObject.
 */
using System;
using Vellezo.Cent.Common.UI.Fading;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.CharacterSuperstructure.Deeds;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Deeds
{
	public class DecorationAssignmentView : MonoBehaviour, IFadeoutDestroyable, IDecorationAssignmentView
	{
		[SerializeField]
		[Tooltip("Prefab of the asset showing the assignment of a single Decoration")]
		private DecorationAssignmentRow decorationRowPrefab;
		[SerializeField]
		[Tooltip("The decoration rows will be shown in this container")]
		private ContainerTransform decorationContainer;
		[SerializeField]
		private DecorationDescriptionProducer descriptionProducer;
		[SerializeField]
		private Button btnClose;
		#region IFadeoutDestroyable
		public event EventHandler DestroyRequested;
		#endregion

		#region IDecorationAssignmentView
		public event EventHandler Closed;

		public void ShowAssignment(IReadOnlyCollection<DecorationAssignmentPresentation> assignments)
		{
			// Rows are appended without clearing the container, so each call adds rows after any
			// existing ones.
			foreach(DecorationAssignmentPresentation assignment in assignments)
			{
				DecorationAssignmentRow decorationRow = Instantiate(decorationRowPrefab, decorationContainer.Transform);
				string description = descriptionProducer.MakeDescription(assignment);
				string opinionChangeCaesar = descriptionProducer.MakeOpinionCaesarChange(assignment);
				string opinionChangeTroop = descriptionProducer.MakeOpinionTroopChange(assignment);

				decorationRow.SetDecoration(assignment.DecorationIcon, description, opinionChangeCaesar, opinionChangeTroop);
			}
		}

		/// <summary>
		/// Closed is raised before destruction, so subscribers are notified while the object is
		/// still alive.
		/// </summary>
		public void Destroy()
		{
			Closed?.Invoke(this, null);
			Destroy(gameObject);
		}
		#endregion

		private void Awake()
		{
			btnClose.onClick.AddListener(Close);
		}

		/// <summary>
		/// The view never destroys itself from the button. Whoever handles DestroyRequested decides
		/// when to call Destroy.
		/// </summary>
		private void Close()
		{
			DestroyRequested?.Invoke(this, null);
		}



		#region Editor operations
		private void OnValidate()
		{
		}
		#endregion
	}
}
