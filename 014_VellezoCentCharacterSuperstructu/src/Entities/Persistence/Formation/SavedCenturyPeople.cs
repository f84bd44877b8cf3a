/*
 * Serializable record of a century's saved people: three principales slots (optio, signifer,
 * tesserarius), a list of notable individuals and a count of pending notable individuals. The
 * public constructor starts with an empty list, unset slots and zero pending. These are filled
 * through the setters and AddNotableIndividual before saving. GetObjectData writes five keys that
 * the deserializing constructor reads back under the same names, and all five are required.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation
{
    [System.Serializable]
    public class SavedCenturyPeople : ISerializable
    {
        private SavedPrincipalis optio;
        private SavedPrincipalis signifer;
        private SavedPrincipalis tesserarius;
        private List<SavedLegionary> notableIndividuals;
        /// <summary>
        /// A separate counter; nothing here ties it to the length of notableIndividuals.
        /// </summary>
        private int pendingNotableIndividuals;

        public SavedCenturyPeople()
        {
            // Only the list is created. The three slots stay null until set.
            notableIndividuals = new List<SavedLegionary>();
        }

        public SavedCenturyPeople(SerializationInfo info, StreamingContext context)
        {
            optio = (SavedPrincipalis)info.GetValue("optio", typeof(SavedPrincipalis));
            signifer = (SavedPrincipalis)info.GetValue("signifer", typeof(SavedPrincipalis));
            tesserarius = (SavedPrincipalis)info.GetValue("tesserarius", typeof(SavedPrincipalis));

            notableIndividuals = (List<SavedLegionary>)info.GetValue("notableIndividuals", typeof(List<SavedLegionary>));

            // GetInt32 throws if the "pending" entry is missing.
            pendingNotableIndividuals = info.GetInt32("pending");
        }

        public SavedPrincipalis Optio { get { return optio; } set { optio = value; } }
        
        public SavedPrincipalis Signifer { get { return signifer; } set { signifer = value; } }
        
        public SavedPrincipalis Tesserarius { get { return tesserarius; } set { tesserarius = value; } }

        /// <summary>
        /// Returns the live list, so callers can change it directly as well as through
        /// AddNotableIndividual.
        /// </summary>
        public List<SavedLegionary> NotableIndividuals => notableIndividuals;

        public int PendingNotableIndividuals { get { return pendingNotableIndividuals; } set { pendingNotableIndividuals = value; } }

        public void AddNotableIndividual(SavedLegionary legionary)
        {
            notableIndividuals.Add(legionary);
        }

        /// <summary>
        /// Null slots are written as null values and come back as null on loading.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("optio", optio);
            info.AddValue("signifer", signifer);
            info.AddValue("tesserarius", tesserarius);
            info.AddValue("notableIndividuals", notableIndividuals);
            info.AddValue("pending", pendingNotableIndividuals);
        }
    }
}
