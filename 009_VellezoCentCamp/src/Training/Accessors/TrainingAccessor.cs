/*
 * Unity asset that serves as the entry point to camp training state. Initialize lazily creates the
 * player, troop and buffer accessors and subscribes to century events. CreateNewTraining then
 * builds fresh managers, buffers, a nurturing reader and a retro trainer for the current century
 * and registers each legionary. The accessors persist, and only their contents are replaced, so
 * references held elsewhere stay valid.
 */
using System;
using Vellezo.Cent.Camp.Buffers;
using Vellezo.Cent.Camp.Training.Retroactive;
using Vellezo.Cent.Camp.Training.Stress;
using Vellezo.Cent.Camp.Training.Transfer;
using Vellezo.Cent.Transfer;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People.RetroactiveTraining;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Accessors
{
    public class TrainingAccessor : ScriptableObject
    {
        [Header("Factories")]
        [SerializeField] private TrainingManagerFactory managerFactory;
        [SerializeField] private Plans.TrainingFactory trainingFactory;
        [SerializeField] private ChangeToleranceFactory changeToleranceFactory;
        [SerializeField] private Decline.AbilitiesDeclinerFactory abilitiesDeclinerFactory;

        [Header("Retroactive Training")]
        [SerializeField, Tooltip("Retro Training parameters used by default if the data is missing for any reason")]
        private DefaultRetroTraining defaultMissingRetroTraining;
        [SerializeField, Tooltip("Retrieves training batches relative to imaginary turns before the player became the leader of a unit, for a specific legion.")]
        private PreGameTrainingRetriever preGameTrainingBatchesRetriever;

        [Header("Century Transfer")]
        [SerializeField] private TransferTrainingResetterFactory transferResetterFactory;

        [Header("Accessors")]
        [SerializeField] private EntityAccessor entityAccessor;

        /// <summary>
        /// These fields are not stored in the asset, so Initialize must run before
        /// CreateNewTraining or the getters, which dereference them. Its null checks keep existing
        /// instances on repeated calls.
        /// </summary>
        [NonSerialized] private PlayerTrainingAccessor playerTrainingAccessor;
        [NonSerialized] private TroopTrainingAccessor troopTrainingAccessor;
        [NonSerialized] private TurnChangeBuffersAccessor buffersAccessor;
        [NonSerialized] private TrainingPeopleSynchronizer peopleSync;

        public void Initialize()
        {
            if (playerTrainingAccessor == null)
            {
                playerTrainingAccessor = new PlayerTrainingAccessor(new TrainingBroadcasterPlayer());
            }

            if (troopTrainingAccessor == null)
            {
                troopTrainingAccessor = new TroopTrainingAccessor(new TrainingBroadcasterTroop());
            }
            
            if (buffersAccessor == null)
            {
                buffersAccessor = new TurnChangeBuffersAccessor();
            }

            entityAccessor.GetCenturyAccessor().Broadcaster.CenturyChanged += Broadcaster_CenturyChanged;
            entityAccessor.GetCenturyAccessor().Broadcaster.CenturyTransferred += Broadcaster_CenturyTransferred;
        }

        public void CreateNewTraining()
        {
            // One stress calculator is shared by the player and troop managers.
            var stressCalculator = managerFactory.MakeStressCalculator();

            PlayerTrainingManager playerManager = managerFactory.MakeManagerPlayer(stressCalculator);
            // The player manager must be set before the troop manager is built, since the troop
            // manager takes the player plan's training slots and nurturing quality.
            playerTrainingAccessor.SetNewPlayerManager(playerManager);

            TroopTrainingManager troopMananger = managerFactory.MakeManagerTroop(stressCalculator,
                                                                                 playerTrainingAccessor.GetTrainingPlan().TrainingSlots,
                                                                                 playerTrainingAccessor.GetNurturingQuality());
            troopTrainingAccessor.SetNewTroopManager(troopMananger);

            IChangeTolerance tolerance = changeToleranceFactory.MakeAbilityDropTolerance();

            // The buffer set reads the player, century and both training accessors, and uses the
            // ability-drop tolerance.
            var buffers = new TurnChangeBufferSet(entityAccessor.GetPlayerAccessor(),
                                                  entityAccessor.GetCenturyAccessor(),
                                                  playerTrainingAccessor,
                                                  troopTrainingAccessor,
                                                  tolerance);

            buffersAccessor.SetNewBuffer(buffers);

            var centuryAccessor = entityAccessor.GetCenturyAccessor();
            // The reader gets this asset, letting the century side read nurturing data back
            // through the training accessors.
            NurturingReader nurturingReader = new NurturingReader(this);
            centuryAccessor.SetNurturingReader(nurturingReader);

            GeneratedPersonRetroTraining retroTraining = new GeneratedPersonRetroTraining(this,
                                                                                          trainingFactory.MakeRetroTrainingProgress(),
                                                                                          defaultMissingRetroTraining,
                                                                                          abilitiesDeclinerFactory.MakeSkillsDeclineCalculator());

            // The pre-game batches are picked by the legion key of the current century's
            // affiliation.
            retroTraining.SetPreGameTrainingBatches(preGameTrainingBatchesRetriever.GetBatches(centuryAccessor.GetAffiliation().LegionLocKey));
            centuryAccessor.SetPeopleRetroTrainer(retroTraining);

            // Each legionary present now is registered by character id with both the troop manager
            // and the buffer set.
            foreach (var person in centuryAccessor.GetCenturyPeople().GetAllLegionaries())
            {
                troopTrainingAccessor.GetManager().AddPerson(person.ContainedCharacter.Id);
                buffers.AddPerson(person.ContainedCharacter.Id, person);
            }

            // The previous synchronizer is disposed before it is replaced, so at most one stays
            // attached to the century.
            if (peopleSync != null)
            {
                peopleSync.Dispose();
            }

            peopleSync = new TrainingPeopleSynchronizer(centuryAccessor, this);
        }

        public PlayerTrainingAccessor GetPlayerAccessor()
        {
            return playerTrainingAccessor;
        }

        public TroopTrainingAccessor GetTroopAccessor()
        {
            return troopTrainingAccessor;
        }

        public TurnChangeBuffersAccessor GetBuffersAccessor()
        {
            return buffersAccessor;
        }

        /// <summary>
        /// A century change only disposes and clears the synchronizer; a new one is made on the
        /// next CreateNewTraining.
        /// </summary>
        private void Broadcaster_CenturyChanged(object sender, EventArgs e)
        {
            if (peopleSync != null)
            {
                peopleSync.Dispose();
                peopleSync = null;
            }
        }

        /// <summary>
        /// Each transfer makes a new resetter and runs it at once.
        /// </summary>
        private void Broadcaster_CenturyTransferred(object sender, EventArgs e)
        {
            TransferTrainingResetter resetter = transferResetterFactory.MakeTrainingResetter();
            resetter.Reset();
        }

        private void OnValidate()
        {
        }
    }
}
