using System;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    /// <summary>VO for logic of the modal that handles recruit generation</summary>
    public class PersonGenerationRequestedEventArgs : EventArgs
    {
        /// <summary>
        /// A null rank requests an ordinary recruit; a non-null rank requests a principalis for
        /// that rank.
        /// </summary>
        public PersonGenerationRequestedEventArgs(IPrincipalisRank rank)
        {
            Rank = rank;
        }

        /// <summary>Rank to instantiate with a new person</summary>
        public IPrincipalisRank Rank { get; private set; }
    }
}
