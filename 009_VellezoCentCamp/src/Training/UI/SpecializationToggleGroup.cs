/*
 * Keeps a set of SpecializationToggles in one ToggleGroup matched to a person's current
 * specialization, and shows its name or a localized fallback when there is none. Awake subscribes
 * to every toggle and relays its events upward. SetSpecialization changes the toggles from code
 * with those subscriptions removed, so a value set by code never comes back as a player choice.
 * Deactivation is reported one frame late, and only if no toggle in the group is left on.
 */
using Vellezo.Cent.Localization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Camp.Training.UI
{
	public class SpecializationToggleGroup : MonoBehaviour
	{
		[SerializeField]
		private List<SpecializationToggle> specializationsAvailable = null;
		[SerializeField]
		private ToggleGroup tgpSpecializations = null;

		[Space]
		[SerializeField]
		private TMP_Text txtCurrentSpecialization = null;
		[SerializeField]
		[Tooltip("The text shown when no Specialization is selected")]
		private LocalizableText noSpecializationDescription = null;



		private readonly object locker = new object();
		private bool isInitialized;



		public event EventHandler<Specialization> SpecializationActivating;
		public event EventHandler AllSpecializationsDectivating;




		public void SetSpecialization(Specialization specialization)
		{
			// Before Awake the handlers aren't attached yet, so the toggles can be set directly;
			// after Awake they are detached around the change and attached again.
			lock(locker)
			{
                if(isInitialized)
                {
					specializationsAvailable.ForEach(tgl => tgl.Activating -= Toggle_Activating);
					specializationsAvailable.ForEach(tgl => tgl.Dectivating -= Toggle_Dectivating);

					SetToggleOn();

					specializationsAvailable.ForEach(tgl => tgl.Activating += Toggle_Activating);
					specializationsAvailable.ForEach(tgl => tgl.Dectivating += Toggle_Dectivating);
				}
				else
                {
					SetToggleOn();
                }
            }

			void SetToggleOn()
            {
				if (specialization == null)
				{
					// Passing true still runs each toggle's callbacks, but while the group's
					// handlers are detached nothing is relayed.
					tgpSpecializations.SetAllTogglesOff(true);
					txtCurrentSpecialization.SetText(noSpecializationDescription.GetLocalizedText());
				}
				else
				{
					specializationsAvailable.FirstOrDefault(tgl => tgl.IsSameSpecialization(specialization)).SetOn();
					txtCurrentSpecialization.SetText(specialization.SpecializationName);
				}
			}

        }

		private void Awake()
		{
			lock (locker)
			{
				specializationsAvailable.ForEach(toggle => toggle.Activating += Toggle_Activating);
				specializationsAvailable.ForEach(toggle => toggle.Dectivating += Toggle_Dectivating);

				isInitialized = true;
            }
		}

		private void Toggle_Activating(object sender, Specialization specialization)
		{
			SpecializationActivating?.Invoke(sender, specialization);
		}

		private void Toggle_Dectivating(object sender, EventArgs e)
		{
			StartCoroutine(DelayedNotifyDeactivating());

			IEnumerator DelayedNotifyDeactivating()
			{
				// Waiting one frame lets the group settle: turning A off alone raises the event,
				// while switching from A to B leaves B on and raises nothing.
				yield return null;

				if (!tgpSpecializations.AnyTogglesOn())
				{
					AllSpecializationsDectivating?.Invoke(this, null);
				}
			}
		}

		private void OnValidate()
		{
			
		}

	}
}
