/*
 * Shared navigation for creation screens: continue and cancel requests, and a switch that enables
 * continue.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    public partial interface ICreationNavigator
    {
        event EventHandler CancelRequested;
        event EventHandler ContinueRequested;
        void SetEnableContinue(bool enable);
    }
}
