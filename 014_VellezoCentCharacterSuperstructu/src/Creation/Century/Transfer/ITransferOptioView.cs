/*
 * View for the optio transfer choice. It loads both candidates, raises one event for each pick and
 * one for done, shows the resulting opinion change, and enables or disables done.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
    public interface ITransferOptioView
    {
        event EventHandler EvocatusPicked;
        event EventHandler TesserariusPicked;
        event EventHandler DoneRequested;

        void LoadEvocatus(CandidateForDisplay evocatus);

        void LoadTesserarius(CandidateForDisplay tesserarius);

        void DisplayConsequence(int opinionChange);

        void SetEnableDone(bool enable);
    }
}
