/*
 * Exposes one parameterless event per story achievement, each with a matching public method that
 * raises it. Code that reports an achievement calls the method, and listeners subscribe to the
 * event. Each raise passes the broadcaster as sender with EventArgs.Empty, and the
 * null-conditional invoke makes a raise with no subscribers do nothing.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Notifies subscribers about episode achievements
    /// </summary>
    public class EpisodeBroadcaster : ScriptableObject
    {
        public event EventHandler CivicCrownAssignedI;
        public event EventHandler OmenAriovistusDone;
        public event EventHandler CounterminingDone;
        public event EventHandler RhineBridgeHardestSucceeded;
        public event EventHandler WaterClockDone;
        public event EventHandler InlaidSilverReceived;
        public event EventHandler MessageCiceroRecovered;
        public event EventHandler AeduanLeaderCaptured;

        /// <summary>
        /// Subscribers run synchronously inside this call, in the order they subscribed, before the
        /// call returns.
        /// </summary>
        public void OnCivicCrownAssignedI()
        {
            CivicCrownAssignedI?.Invoke(this, EventArgs.Empty);
        }

        public void OnOmenAriovistus()
        {
            OmenAriovistusDone?.Invoke(this, EventArgs.Empty);
        }

        public void OnCountermining()
        {
            CounterminingDone?.Invoke(this, EventArgs.Empty);
        }

        public void OnRhineBridgeHardestSuccess()
        {
            RhineBridgeHardestSucceeded?.Invoke(this, EventArgs.Empty);
        }

        public void OnWaterClock()
        {
            WaterClockDone?.Invoke(this, EventArgs.Empty);
        }

        public void OnInlaidSilver()
        {
            InlaidSilverReceived?.Invoke(this, EventArgs.Empty);
        }

        public void OnMessageCiceroRecovery()
        {
            MessageCiceroRecovered?.Invoke(this, EventArgs.Empty);
        }

        public void OnAedualLeaderCapture()
        {
            AeduanLeaderCaptured?.Invoke(this, EventArgs.Empty);
        }
    }
}
