/*
 * Event data for a value change: the change asked for, the change that actually took effect, and
 * the resulting value. RangedScore fills it in after clamping.
 */
using System;

namespace Vellezo.Cent.Common.General
{
    public class ValueChangeEventArgs<T> : EventArgs
    {
        public T AllottedChange { get; private set; }
        public T EffectiveChange { get; private set; }
        public T UpdatedValue { get; private set; }


        public ValueChangeEventArgs(T allottedChange, T effectiveChange, T updatedValue)
        {
            this.AllottedChange = allottedChange;
            this.EffectiveChange = effectiveChange;
            this.UpdatedValue = updatedValue;
        }
    }
}
