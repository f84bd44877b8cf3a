/*
 * View contract for choosing an optio. The view raises OptioPicked with a string, the same type as
 * a candidate's CandidateId, and the caller answers by showing candidates, opening, closing or
 * asking to confirm a close.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{

    public interface IOptioSelectionView
    { 
        event EventHandler<string> OptioPicked;

        ICreationNavigator Navigator { get; }

        void AskConfirmClose(Action closeAction);

        void Close();

        void Open();

        void ShowCandidate(CandidateForDisplay candidate);
    }
}
