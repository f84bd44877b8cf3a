/*
 * Creates two ThreatCounter objects and returns them together as a ValueTuple.
 */
using System;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;

namespace Vellezo.Cent.Combat.Formation.Initialization
{
    public interface IThreatCountersMaker
    {
        ValueTuple<ThreatCounter, ThreatCounter> MakeCounters();
    }
}
