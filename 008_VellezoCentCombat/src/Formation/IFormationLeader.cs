/*
 * Formation leader with a settable first-line flag and a FirstLineChanged event, plus alive state,
 * troop opinion and character.
 */
using System;
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.Combat.Formation
{
    public interface IFormationLeader
    {
        event EventHandler FirstLineChanged;
        bool IsAlive { get; }
        bool IsFirstLine { get; set; }
        int TroopOpinion { get; }
        Character Character { get; }
    }
}
