using Vellezo.Cent.Common.General;
using Vellezo.Cent.Localization;

using System.Collections.Generic;

using UnityEngine;

namespace Vellezo.Cent.Operation.UI
{
	/// <summary>
	/// Contains a collection of messages to display when some condition stops 
	/// the Operation from moving to the next step.
	/// </summary>
	public class  ValidationOutputNextStep: ValidationOutput
	{
		[SerializeField] private LocalizableText pendingIndividualMessage;
		[SerializeField] private LocalizableText vacantPrincipalesMessage;

		private NextStepAllowed allowedStatus;

		/// <summary>
		/// Must be called before GenerateMessages, which reads the stored status without a null
		/// check.
		/// </summary>
		public void RegisterStatus(NextStepAllowed allowedStatus)
		{
			this.allowedStatus = allowedStatus;
		}

		public override IReadOnlyCollection<string>GenerateMessages()
		{
			List<string> result = new List<string>();
			
			// The vacant principales message is always listed before the pending individuals
			// message.
			if (!allowedStatus.NoPrincipalesToAppoint)
			{
				result.Add(vacantPrincipalesMessage.GetLocalizedText());
			}
			if (!allowedStatus.NoIndividualsPending)
			{
				result.Add(pendingIndividualMessage.GetLocalizedText());
			}

			return result;
		}

		private void OnValidate()
		{
		}
	}
}
