/*
 * Base for controls that animate a shown value toward a target over depictionDuration seconds.
 * Subclasses implement the animated and instant setters and keep the running animation in
 * depictionProgressCoroutine so a new target can stop it. They call OnDepictionCompleted when the
 * target is reached.
 */
using System;
using System.Collections;
using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    public abstract class DepictedProgressionControl : MonoBehaviour
    {
        [SerializeField, Tooltip("Duration of the depiciton showing the progress to the current value")]
        protected SharedFloat depictionDuration;
        /// <summary>
        /// Set only by InitInterval; both bounds stay 0 until it is called.
        /// </summary>
        protected float minValue;
        protected float maxValue;

        protected Coroutine depictionProgressCoroutine;


        public event EventHandler DepictionCompleted;
        protected void OnDepictionCompleted()
        {
            DepictionCompleted?.Invoke(this, null);
        }

        public abstract IEnumerator DepictCurrentValue(float value);
        public virtual void InitInterval(float allowedMin, float allowedMax)
        {
            minValue = allowedMin;
            maxValue = allowedMax;
        }
        public abstract void InstantSetValue(float value);

        protected virtual void OnValidation()
        {

        }
    }
}
