/*
 * Connects a flag toggle to TrainingActivated, which reports the flag's new state whenever the
 * flag itself changes. SetActivity changes the flag from code without raising that event.
 */
using Vellezo.Cent.Common.UI;
using System;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.UI
{
    public class FlagTrainingRegulator : MonoBehaviour, IFlagTrainingRegulator
    {
        [SerializeField]
        FlagControl flagControl;

        readonly object locker = new object();
        bool isInitialized;

        public event EventHandler<bool>? TrainingActivated;

        public void SetActivity(bool active)
        {
            void SetFlag()
            {
                if (active)
                {
                    flagControl.SetOn();
                }
                else
                {
                    flagControl.SetOff();
                }
            }

            // After Awake, the handler is detached around the change so that SetOn or SetOff
            // cannot echo back as TrainingActivated. Before Awake, no handler is attached yet.
            lock (locker)
            {
                if (isInitialized)
                {
                    flagControl.Changed -= FlagControl_Changed;

                    SetFlag();

                    flagControl.Changed += FlagControl_Changed;
                }
                else
                {
                    SetFlag();
                }
            }
        }

        void Awake()
        {
            lock (locker)
            {
                // Subscribing and setting isInitialized under the same lock keeps SetActivity from
                // seeing one without the other.
                flagControl.Changed += FlagControl_Changed;
                isInitialized = true;
            }
        }

        void FlagControl_Changed(object? sender, EventArgs e)
        {
            TrainingActivated?.Invoke(this, flagControl.IsOn);
        }

        void OnValidate()
        {
        }
    }
}
