/*
 * UI entry for one mini-happening. It sets the description text, prefixed by the heading in the
 * shared heading colour when there is one. It then creates one text from the prefab under the
 * consequence container for each consequence, in order.
 */
using System.Text;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings.Mini.UI
{
	public class MiniHappeningDisplayItem : MonoBehaviour
	{
		[SerializeField]
		private TMPro.TMP_Text txtDescription;

		[SerializeField]
		private TMPro.TMP_Text txtConsequencePrefab;

		[SerializeField]
		private ContainerTransform consequenceContainer;

		[SerializeField]
		private SharedColor colorHeading;

		[SerializeField]
		private TextColorConverter colorant;


		public void Publish(MiniHappeningOutput mhOutput)
		{
			PublishDescription(mhOutput);

			foreach (string consequence in mhOutput.Consequences)
			{
				TMPro.TMP_Text textField = Instantiate(txtConsequencePrefab, consequenceContainer.Transform);
				textField.SetText(consequence, true);
			}
		}


		private void PublishDescription(MiniHappeningOutput mhOutput)
		{
			StringBuilder sb = new StringBuilder();
			// A heading that is empty or whitespace, such as the one returned when hasHeading is
			// false, is left out together with its trailing space.
			if (!string.IsNullOrWhiteSpace(mhOutput.Heading))
			{
				sb.Append(colorant.ColorText(mhOutput.Heading, colorHeading.Color));
				TextComposer.AddSpace(sb);
			}


			sb.Append(mhOutput.Description);

			txtDescription.SetText(sb.ToString(), true);
		}


		void OnValidate()
		{
		}
	}
}
