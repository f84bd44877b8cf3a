using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence
{

    //A class that serializes principalis information, so that data can be written out and read back in

    [Serializable]
    public class SavedPrincipalis : ISerializable
    {
        private const string LEGIONARY_KEY = "legionary";
        private const string TURNS_IN_OFFICE_KEY = "turnsInOffice";
        private const string IMPROVEMENT_PROGRESSION_KEY = "improvementProgression";

        private SavedLegionary legionary;
        private int turnsInOffice;
        private int improvementProgression;
        

        /// <summary>
        /// Wraps a full SavedLegionary and adds only the two office counters.
        /// </summary>
        public SavedPrincipalis(SavedLegionary legionary, int turnsInOffice, int improvementProgression)
        {
            this.legionary = legionary;
            this.turnsInOffice = turnsInOffice;
            this.improvementProgression = improvementProgression;
        }
        
        public SavedPrincipalis(SerializationInfo info, StreamingContext context)
        {
            //load keys must match the save keys - make sure to add the field to the save as well
            legionary = (SavedLegionary)info.GetValue(LEGIONARY_KEY, typeof(SavedLegionary));
            // The counters are stored as Int32 and read back with GetInt32, so a change of type
            // must be made on both sides.
            turnsInOffice = info.GetInt32(TURNS_IN_OFFICE_KEY);
            improvementProgression = info.GetInt32(IMPROVEMENT_PROGRESSION_KEY);
        }

        public SavedLegionary Legionary { get { return legionary; } }
        public int TurnsInOffice { get { return turnsInOffice; } }
        public int ImprovementProgression { get { return improvementProgression; } }

        /// <summary>
        /// A principalis nests the legionary record under LEGIONARY_KEY, so the legionary's own
        /// keys do not clash with the keys here.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //save keys must match the load keys - make sure to add the field to the load as well
            info.AddValue(LEGIONARY_KEY, legionary);
            info.AddValue(TURNS_IN_OFFICE_KEY, turnsInOffice);
            info.AddValue(IMPROVEMENT_PROGRESSION_KEY, improvementProgression);
        }
    }
}
