/*
 * Carries the arguments of a specialization activation, the numeric person id and the chosen
 * Specialization, both set once in the constructor and read-only outside the class.
 */
using System;


namespace Vellezo.Cent.Camp.Training
{
    public class ActivateSpecializationEventArgs : EventArgs
    {
        public ActivateSpecializationEventArgs(long personId, Specialization specialization)
        {
            PersonId = personId;
            Specialization = specialization;
        }


        public long                         PersonId                    { get; private set; }
        public Specialization               Specialization              { get; private set; }
    }
}
