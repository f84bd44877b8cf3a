/*
 * Mutable three-part Roman name of the player, implementing ICharacterName with a full form, a
 * short form and a memento carrying the full form.
 */
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public class PlayerName : ICharacterName
    {
        private string praenomen;
        private string nomen;
        private string cognomen;


        public PlayerName(string praenomen, string nomen, string cognomen)
        {
            Praenomen = praenomen;
            Nomen     = nomen;
            Cognomen  = cognomen;
        }


        public string Praenomen
        {
            get => praenomen;
            set => praenomen = value;
        }


        public string Nomen
        {
            get => nomen;
            set => nomen = value;
        }


        public string Cognomen
        {
            get => cognomen;
            set => cognomen = value;
        }


        public string GetCharacterName()
        {
            // Praenomen and nomen are always joined; a cognomen that is null, empty or whitespace
            // is left out, so "Aulus", "Cornelius", " " gives "Aulus Cornelius", and with cognomen
            // "Rufus" it gives "Aulus Cornelius Rufus".
            string atLeastPraenomNomen = Praenomen + " " + Nomen;

            if (string.IsNullOrWhiteSpace(Cognomen))
            {
                return atLeastPraenomNomen;
            }

            return atLeastPraenomNomen + " " + Cognomen;
        }


        public string GetSimplifiedName()
        {
            // Prefers the cognomen and falls back to the nomen, using the same whitespace rule as
            // GetCharacterName.
            if (string.IsNullOrWhiteSpace(Cognomen))
            {
                return Nomen;
            }

            return Cognomen;
        }


        public SingleStringNameMemento CreateMemento()
        {
            return new SingleStringNameMemento(GetCharacterName(), false);
        }
    }
}
