/*
 * Holds a full snapshot of one game: the build version, the secondary scene to reopen, each area's
 * saved data and the id sequence state. GamePersistence builds it in Save and reads it back
 * through the getters in ExecuteLoad. Serialization is custom through ISerializable. GetObjectData
 * writes each field under a fixed string key and the serialization constructor reads the same keys
 * back, so the keys, not the field names, define the stored format.
 */
using Vellezo.Cent.Camp.Persistence;
using Vellezo.Cent.Camp.Persistence.Happenings;
using Vellezo.Cent.Camp.Persistence.Training;
using Vellezo.Cent.Combat.Formation.Persistence;
using Vellezo.Cent.Common.Extensions;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation;
using Vellezo.Cent.GlobalVars.Persistence;
using Vellezo.Cent.Operation.Persistence;
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Persistence
{
    [Serializable]
    public class SavedGame : ISerializable
    {
        /// <summary>
        /// Build version at save time; it is read with "0.0.0" as the fallback.
        /// </summary>
        private string version;

        /// <summary>
        /// Name of the secondary scene open at save time; it is stored under the key "position" and
        /// reopened on load.
        /// </summary>
        private string sceneName;

        private SavedPlayer playerData;

        private SavedCentury centuryData;

        private SavedHappening happeningData;

        private SavedGlobalVars varsData;

        private SavedTraining trainingData;

        private SavedCamp campData;

        private SavedOperation operationData;
        private SavedBattle battleData;
        /// <summary>
        /// Next character id state, stored under the key "seqNext".
        /// </summary>
        private SavedIdSequence idSequenceData;

        public SavedGame(string version,
            string sceneName,
            SavedPlayer playerData,
            SavedCentury centuryData,
            SavedHappening happeningData,
            SavedGlobalVars varsData,
            SavedTraining trainingData,
            SavedCamp campData,
            SavedOperation operationData,
            SavedBattle battleData,
            SavedIdSequence idSequenceData)
        {
            this.sceneName = sceneName;
            this.version = version;
            this.playerData = playerData;
            this.centuryData = centuryData;
            this.happeningData = happeningData;
            this.varsData = varsData;
            this.trainingData = trainingData;
            this.campData = campData;
            this.operationData = operationData;
            this.battleData = battleData;
            this.idSequenceData = idSequenceData;
        }

        /// <summary>
        /// The formatter calls this on deserialization. Only "version" has a fallback; every
        /// GetValue or GetString below throws SerializationException when its key is absent, so a
        /// save lacking, say, "seqNext" fails to load.
        /// </summary>
        public SavedGame(SerializationInfo info, StreamingContext context)
        {
            this.version = info.GetValueOrDefault("version", new Lazy<string>("0.0.0"));
            this.playerData = (SavedPlayer)info.GetValue("player", typeof(SavedPlayer));
            this.centuryData = (SavedCentury)info.GetValue("century", typeof(SavedCentury));
            // Happening data sits under "events" and the scene name under "position"; these keys
            // differ from the field names and must match GetObjectData.
            this.happeningData = (SavedHappening)info.GetValue("events", typeof(SavedHappening));
            this.varsData = (SavedGlobalVars)info.GetValue("vars", typeof(SavedGlobalVars));
            this.trainingData = (SavedTraining)info.GetValue("training", typeof(SavedTraining));
            this.sceneName = info.GetString("position");
            this.campData = (SavedCamp)info.GetValue("camp", typeof(SavedCamp));
            this.operationData = (SavedOperation)info.GetValue("operation", typeof(SavedOperation));
            this.battleData = (SavedBattle)info.GetValue("battle", typeof(SavedBattle));
            this.idSequenceData = (SavedIdSequence)info.GetValue("seqNext", typeof(SavedIdSequence));
        }

        public string Version
        {
            get
            {
                return version;
            }
        }
        public string SceneName
        {
            get
            {
                return sceneName;
            }
        }
        public SavedPlayer PlayerData
        {
            get
            {
                return playerData;
            }
        }
        public SavedCentury CenturyData
        {
            get
            {
                return centuryData;
            }
        }
        public SavedHappening HappeningData
        {
            get
            {
                return happeningData;
            }
        }
        public SavedGlobalVars VarsData
        {
            get
            {
                return varsData;
            }
        }
        public SavedTraining TrainingData
        {
            get
            {
                return trainingData;
            }
        }
        public SavedCamp CampData
        {
            get
            {
                return campData;
            }
        }

        public SavedOperation OperationData
        {
            get
            {
                return operationData;
            }
        }

        public SavedBattle BattleData
        {
            get
            {
                return battleData;
            }
        }

        public SavedIdSequence IdSequenceData
        {
            get
            {
                return idSequenceData;
            }
        }

        /// <summary>
        /// Writes the same eleven keys that the serialization constructor reads; renaming or
        /// dropping one makes saves written before the change unreadable.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("version", version);
            info.AddValue("player", playerData);
            info.AddValue("century", centuryData);
            info.AddValue("events", happeningData);
            info.AddValue("vars", varsData);
            info.AddValue("training", trainingData);
            info.AddValue("position", sceneName);
            info.AddValue("camp", campData);
            info.AddValue("operation", operationData);
            info.AddValue("battle", battleData);
            info.AddValue("seqNext", idSequenceData);


        }
    }
}
