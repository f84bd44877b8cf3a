using UnityEngine;
using System.Collections.Generic;
using PixelCrushers.DialogueSystem;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Buffers;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Injuries;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.Utils;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.DialogueSystemIntegration.Alterations;
using Vellezo.Cent.Common;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{
    /// <summary>
    /// LuaNonDialogueChanges implements Lua functions that apply changes outside of dialogue.
    /// </summary>
    public class LuaNonDialogueChanges : MonoBehaviour
    {
        /// <summary>
        /// Supplies the per-turn change buffers that every alteration here writes into, rather than
        /// changing stats directly.
        /// </summary>
        [SerializeField]
        private TrainingAccessor trainingAccessor;
        /// <summary>
        /// Specializations treated as melee ones when weighting who gets hurt in
        /// NdMeleeAccidentPerson.
        /// </summary>
        [SerializeField]
        private Specialization[] meleeSpecializations;
        [Space]
        [SerializeField]
        private EntityAccessor entityAccessor;
        [Space]
        [SerializeField]
        private GrievingConfiguration grievingSettings;
        [SerializeField]
        private AccidentConfiguration accidentSettings;
        [Space]
        [SerializeField]
        private AlterationOutputComposer outputComposer;
        [SerializeField]
        private TextRepeater outputRepeater;

        private GrievingCalculator grievingCalculator;

        /// <summary>
        /// The calculator is built here so that it exists before OnEnable registers NdGrieving,
        /// which uses it.
        /// </summary>
        private void Awake()
        {
            grievingCalculator = new GrievingCalculator(grievingSettings);
        }

        private void OnEnable()
        {
            // Each lambda only serves to pick out the MethodInfo of the target method; the zero,
            // false or empty arguments written in it are never used, since Lua supplies the real
            // values at call time. Every name registered here must also be unregistered in
            // OnDisable.
            Lua.RegisterFunction("NdMorale", this, SymbolExtensions.GetMethodInfo(() => AlterMoralePlayer(0)));
            Lua.RegisterFunction("NdMoraleCentury", this, SymbolExtensions.GetMethodInfo(() => AlterMoraleCentury(0)));
            Lua.RegisterFunction("NdMoraleCenturyOnly", this, SymbolExtensions.GetMethodInfo(() => AlterMoraleCenturyExclusive(0)));
            Lua.RegisterFunction("NdMoralePerson", this, SymbolExtensions.GetMethodInfo(() => AlterMoralePerson(0, 0)));
            // Stress
            Lua.RegisterFunction("NdStress", this, SymbolExtensions.GetMethodInfo(() => AlterStressPlayer(0)));
            Lua.RegisterFunction("NdStressCentury", this, SymbolExtensions.GetMethodInfo(() => AlterStressCentury(0)));
            Lua.RegisterFunction("NdStressCenturyOnly", this, SymbolExtensions.GetMethodInfo(() => AlterStressCenturyExclusive(0)));
            // Melee accident
            Lua.RegisterFunction("NdHasMeleeAccidentPlayer", this, SymbolExtensions.GetMethodInfo(() => HasMeleeAccidentPlayer(0, 0)));
            Lua.RegisterFunction("NdHasMeleeAccidentCentury", this, SymbolExtensions.GetMethodInfo(() => HasMeleeAccidentCentury(0, 0)));
            Lua.RegisterFunction("NdMeleeAccidentPerson", this, SymbolExtensions.GetMethodInfo(() => MeleeAccidentPerson()));
            // Discipline
            Lua.RegisterFunction("NdDiscipline", this, SymbolExtensions.GetMethodInfo(() => AlterDisciplinePlayer(0)));
            Lua.RegisterFunction("NdDisciplineCentury", this, SymbolExtensions.GetMethodInfo(() => AlterDisciplineCentury(0)));
            Lua.RegisterFunction("NdDisciplinePerson", this, SymbolExtensions.GetMethodInfo(() => AlterDisciplinePerson(0, 0)));
            // Weapon and Equipment training
            Lua.RegisterFunction("NdJavelin", this, SymbolExtensions.GetMethodInfo(() => AlterJavelinPlayer(0)));
            Lua.RegisterFunction("NdShield", this, SymbolExtensions.GetMethodInfo(() => AlterShieldPlayer(0)));
            Lua.RegisterFunction("NdSword", this, SymbolExtensions.GetMethodInfo(() => AlterSwordPlayer(0)));

            Lua.RegisterFunction("NdShieldCentury", this, SymbolExtensions.GetMethodInfo(() => AlterShieldCentury(0)));
            Lua.RegisterFunction("NdShieldPerson", this, SymbolExtensions.GetMethodInfo(() => AlterShieldPerson(0, 0)));
            Lua.RegisterFunction("NdSwordCentury", this, SymbolExtensions.GetMethodInfo(() => AlterSwordCentury(0)));
            Lua.RegisterFunction("NdSwordPerson", this, SymbolExtensions.GetMethodInfo(() => AlterSwordPerson(0, 0)));
            Lua.RegisterFunction("NdJavelinCentury", this, SymbolExtensions.GetMethodInfo(() => AlterJavelinCentury(0)));
            // Specialization training
            Lua.RegisterFunction("NdEngineering", this, SymbolExtensions.GetMethodInfo(() => AlterEngineering(0)));
            Lua.RegisterFunction("NdArtillery", this, SymbolExtensions.GetMethodInfo(() => AlterArtillery(0)));
            // Physical attribute training
            Lua.RegisterFunction("NdRandomAbility", this, SymbolExtensions.GetMethodInfo(() => AlterRandomAbilityPlayer(0)));
            Lua.RegisterFunction("NdRandomAbilityCentury", this, SymbolExtensions.GetMethodInfo(() => AlterRandomAbilityCentury(0)));
            // Mental attribute training
            Lua.RegisterFunction("NdBaseIncrCharisma", this, SymbolExtensions.GetMethodInfo(() => BaseIncrCharismaPlayer()));
            Lua.RegisterFunction("NdBaseIncrAwareness", this, SymbolExtensions.GetMethodInfo(() => BaseIncrAwarenessPlayer()));
            Lua.RegisterFunction("NdBaseIncrIntellect", this, SymbolExtensions.GetMethodInfo(() => BaseIncrIntellectPlayer()));
            Lua.RegisterFunction("NdBaseIncrCharismaCentury", this, SymbolExtensions.GetMethodInfo(() => BaseIncrCharismaCentury(false)));
            Lua.RegisterFunction("NdBaseIncrAwarenessCentury", this, SymbolExtensions.GetMethodInfo(() => BaseIncrAwarenessCentury(false)));
            Lua.RegisterFunction("NdBaseIncrIntellectCentury", this, SymbolExtensions.GetMethodInfo(() => BaseIncrIntellectCentury(false)));
            Lua.RegisterFunction("NdBaseIncrBraveryCentury", this, SymbolExtensions.GetMethodInfo(() => BaseIncrBraveryCentury(false)));
            // Activities alteration
            Lua.RegisterFunction("NdAdministration", this, SymbolExtensions.GetMethodInfo(() => AlterAdministration(0)));
            Lua.RegisterFunction("NdDuties", this, SymbolExtensions.GetMethodInfo(() => AlterOtherDuties(0)));
            // Opinion changes
            Lua.RegisterFunction("NdOpinionTroop", this, SymbolExtensions.GetMethodInfo(() => AlterOpinionTroop(0)));
            Lua.RegisterFunction("NdOpinionCaesar", this, SymbolExtensions.GetMethodInfo(() => AlterOpinionCaesar(0)));
            // Money change
            Lua.RegisterFunction("NdMoney", this, SymbolExtensions.GetMethodInfo(() => AlterMoney(0)));
            // Miscellaneous custom utils (can have effect on narrative)
            Lua.RegisterFunction("NdGrieving", this, SymbolExtensions.GetMethodInfo(() => ApplyGrieving()));
        }

        private void OnDisable()
        {
            // These names must match the ones registered in OnEnable exactly, so that a disabled
            // component leaves no Lua function bound to it.
            Lua.UnregisterFunction("NdMorale");
            Lua.UnregisterFunction("NdMoraleCentury");
            Lua.UnregisterFunction("NdMoraleCenturyOnly");
            Lua.UnregisterFunction("NdMoralePerson");
            Lua.UnregisterFunction("NdStress");
            Lua.UnregisterFunction("NdStressCentury");
            Lua.UnregisterFunction("NdStressCenturyOnly");
            Lua.UnregisterFunction("NdHasMeleeAccidentPlayer");
            Lua.UnregisterFunction("NdHasMeleeAccidentCentury");
            Lua.UnregisterFunction("NdMeleeAccidentPerson");
            Lua.UnregisterFunction("NdDiscipline");
            Lua.UnregisterFunction("NdDisciplineCentury");
            Lua.UnregisterFunction("NdDisciplinePerson");
            Lua.UnregisterFunction("NdJavelin");
            Lua.UnregisterFunction("NdShield");
            Lua.UnregisterFunction("NdSword");
            Lua.UnregisterFunction("NdShieldCentury");
            Lua.UnregisterFunction("NdShieldPerson");
            Lua.UnregisterFunction("NdSwordCentury");
            Lua.UnregisterFunction("NdSwordPerson");
            Lua.UnregisterFunction("NdJavelinCentury");
            Lua.UnregisterFunction("NdEngineering");
            Lua.UnregisterFunction("NdArtillery");
            Lua.UnregisterFunction("NdRandomAbility");
            Lua.UnregisterFunction("NdRandomAbilityCentury");
            Lua.UnregisterFunction("NdBaseIncrCharisma");
            Lua.UnregisterFunction("NdBaseIncrAwareness");
            Lua.UnregisterFunction("NdBaseIncrIntellect");
            Lua.UnregisterFunction("NdBaseIncrCharismaCentury");
            Lua.UnregisterFunction("NdBaseIncrAwarenessCentury");
            Lua.UnregisterFunction("NdBaseIncrIntellectCentury");
            Lua.UnregisterFunction("NdBaseIncrBraveryCentury");
            Lua.UnregisterFunction("NdAdministration");
            Lua.UnregisterFunction("NdDuties");
            Lua.UnregisterFunction("NdOpinionTroop");
            Lua.UnregisterFunction("NdOpinionCaesar");
            Lua.UnregisterFunction("NdMoney");
            Lua.UnregisterFunction("NdGrieving");
        }


        #region Lua Function Extensions

        /// <summary>
        /// Bond/Lua function 'NdMorale': Alter Basic Morale of Player.
        /// Serialization: NdMorale(alteration : int)
        /// Keywords: Basicmorale, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value of morale alteration.</param>
        private void AlterMoralePlayer(double alteration)
        {
            // The buffer is written first and the text reported second, so the message always
            // describes a change that has already been queued.
            AlterMorale(alteration, GetBufferPlayer());
            ComposeOutputMorale(alteration, GetPlayerName());
        }

        /// <summary>
        /// Bond/Lua function 'NdMoraleCentury': Alter Basic Morale of Century & People.
        /// Serialization: NdMoraleCentury(alteration : int)
        /// Keywords: Morale, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value of morale alteration.</param>
        private void AlterMoraleCentury(double alteration)
        {
            // The same value goes to the century buffer and to every person buffer. The extra
            // inclusion message then tells the reader that members were affected too.
            AlterationCenturyAndPeople(alteration, AlterMorale);
            ComposeOutputMorale(alteration, GetCenturyName());
            ComposeCenturyPeopleInclusion();
        }

        /// <summary>
        /// Bond/Lua function 'NdMoraleCenturyOnly': Alter Basic Morale of Century only.
        /// Serialization: NdMoraleCenturyOnly(alteration : int)
        /// Keywords: Morale, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value of morale alteration.</param>
        private void AlterMoraleCenturyExclusive(double alteration)
        {
            // Only the century buffer changes here; person buffers are left as they are, which is
            // the difference from NdMoraleCentury.
            AlterMorale(alteration, GetBufferCentury());
            ComposeOutputMorale(alteration, GetCenturyName());
        }

        /// <summary>
        /// Bond/Lua function 'NdMoralePerson': Alter Basic Morale of Person by Id.
        /// Serialization: NdMoralePerson(alteration : int, personId : double)
        /// Keywords: Morale, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value of morale alteration.</param>
        /// <param name="personId">Legionary's Id as a double number.</param>
        private void AlterMoralePerson(double alteration, double personId)
        {
            // The Id arrives from Lua as a double and is turned into a long before the buffer
            // lookup.
            AlterMorale(alteration, GetBufferPerson(personId));
            ComposeOutputMorale(alteration, GetPersonName(personId));
        }

        #endregion

        #region BasicMorale-related Additions

        private void AlterMorale(double alteration, TurnChangeBuffer buffer)
        {
            // Lua numbers arrive as doubles, so the value is converted to an integer before it is
            // stored.
            buffer.AssignBasicMorale(LuaUtils.IntegerValue(alteration));
        }

        private void ComposeOutputMorale(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.MoraleAlterationMessage);
        }

        #endregion

        #region Lua Function Extensions

        /// <summary>
        /// Bond/Lua function 'NdStress': Alter Stress of Player.
        /// Serialization: NdStress(alteration : int)
        /// Keywords: Stress, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value of stress alteration.</param>
        private void AlterStressPlayer(double alteration)
        {
            AlterStress(alteration, GetBufferPlayer());
            ComposeOutputStress(alteration, GetPlayerName());
        }

        /// <summary>
        /// Bond/Lua function 'NdStressCentury': Alter Stress of Century & People.
        /// Serialization: NdStressCentury(alteration : int)
        /// Keywords: Stress, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value of stress alteration.</param>
        private void AlterStressCentury(double alteration)
        {
            AlterationCenturyAndPeople(alteration, AlterStress);
            ComposeOutputStress(alteration, GetCenturyName());
            ComposeCenturyPeopleInclusion();
        }

        /// <summary>
        /// Bond/Lua function 'NdStressCenturyOnly': Alter Stress of Century only.
        /// Serialization: NdStressCenturyOnly(alteration : int)
        /// Keywords: Stress, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value of stress alteration.</param>
        private void AlterStressCenturyExclusive(double alteration)
        {
            AlterStress(alteration, GetBufferCentury());
            ComposeOutputStress(alteration, GetCenturyName());
        }

        /// <summary>
        /// Bond/Lua function 'NdHasMeleeAccidentPlayer': Applies check for melee accident based on player's constitution attribute.
        /// Serialization: NdHasMeleeAccidentPlayer(avgSword : double, avgShield : double) : bool
        /// Keywords: Accident, Melee, Injury, Training
        /// </summary>
        /// <param name="avgSword">Average rank of sword in melee training measured in double.</param>
        /// <param name="avgShield">Average rank of shield in melee training measured in double.</param>
        /// <returns>True if accident check has been triggered, otherwise, false.</returns>
        private bool HasMeleeAccidentPlayer(double avgSword, double avgShield)
        {
            // Only the player's constitution is compared with the roll; sword and shield averages
            // only raise its difficulty.
            int playerConstitution = entityAccessor.GetPlayerAccessor().GetAttributesLevelable().Constitution;
            return HasMeleeAccident(avgSword, avgShield, playerConstitution);
        }

        /// <summary>
        /// Bond/Lua function 'NdHasMeleeAccidentCentury': Applies check for melee accident based on century's constitution attribute.
        /// Serialization: NdHasMeleeAccidentCentury(avgSword : double, avgShield : double) : bool
        /// Keywords: Accident, Melee, Injury, Training
        /// </summary>
        /// <param name="avgSword">Average rank of sword in melee training measured in double.</param>
        /// <param name="avgShield">Average rank of shield in melee training measured in double.</param>
        /// <returns>True if accident check has been triggered, otherwise, false.</returns>
        private bool HasMeleeAccidentCentury(double avgSword, double avgShield)
        {
            // Same check as for the player, but against the century's constitution.
            int centuryConstitution = entityAccessor.GetCenturyAccessor().GetAttributesLevelable().Constitution;
            return HasMeleeAccident(avgSword, avgShield, centuryConstitution);
        }

        /// <summary>
        /// Bond/Lua function 'NdMeleeAccidentPerson': Applies melee accident randomly to a person.
        /// Serialization: NdMeleeAccidentPerson()
        /// Keywords: Accident, Melee, Injury, Training
        /// </summary>
        private void MeleeAccidentPerson()
        {
            // The specialization of each legionary is read from the troop manager, not from the
            // legionary itself.
            var troopManager = trainingAccessor.GetTroopAccessor().GetManager();
            // Weigh legionaries and apply roll
            var wlist = new List<ProportionValue<Legionary>>();
            // Every legionary in the century gets a weight, so anyone can be chosen, but some are
            // more likely than others.
            foreach (var legionary in entityAccessor.GetCenturyAccessor().GetCenturyPeople().GetAllLegionaries())
            {
                float weight = 0;
                // Specialization: Favors default/no specialization, or one from melee pratice
                Specialization spec = troopManager.GetSpecialization(legionary.ContainedCharacter.Id);
                // No specialization and ignored specializations share the base weight.
                if (spec == null || troopManager.IsIgnoredSpecialization(spec))
                {
                    weight = accidentSettings.PersonAccidentBaseWeight;
                }
                else if (System.Linq.Enumerable.Contains(meleeSpecializations, spec))
                {
                    weight = accidentSettings.SpecializationMeleeWeight;
                }
                else
                {
                    weight = accidentSettings.SpecializationOtherWeight;
                }
                // Constitution: Greater weight for less constitution
                int invconstit = accidentSettings.TopPersonConstitution - legionary.TrainablePerson.Attributes.Constitution;
                // Constitution above the top value adds nothing rather than lowering the weight
                // below its specialization part.
                invconstit = Mathf.Max(0, invconstit);
                weight += invconstit;
                wlist.Add(ProportionValue.Create<Legionary>(weight, legionary));
            }
            // Chosen legionary to be injured
            Legionary chosen = ProportionValue.ChooseByRandom<Legionary>(wlist).Value;
            // Without a buffer entry for the chosen legionary, nothing is applied and the call
            // ends after a warning, so no partial injury is written.
            if (!trainingAccessor.GetBuffersAccessor().GetBuffers().BufferPeople.ContainsKey(chosen.ContainedCharacter.Id))
            {
                Debug.LogWarning(string.Format("Buffer for Legionary with Id {0} could not be found", chosen.ContainedCharacter.Id));
                return;
            }
            // Non-dialogue changes for Legionary
            // Constitution offset is up to 99
            int healthChange = accidentSettings.BaseInjuryLoss;
            healthChange += (accidentSettings.StepInjuryLoss * (99 - chosen.TrainablePerson.Attributes.Constitution));
            // The loss never falls below the base, even when constitution exceeds 99 and the step
            // term turns negative.
            healthChange = Mathf.Max(accidentSettings.BaseInjuryLoss, healthChange);
            // The injury is expressed as equal losses to sword and shield training plus a morale
            // loss. Each of these calls also reports its own line of text.
            AlterSwordPerson(-healthChange, chosen.ContainedCharacter.Id);
            AlterShieldPerson(-healthChange, chosen.ContainedCharacter.Id);
            AlterMoralePerson(-accidentSettings.MoraleLoss, chosen.ContainedCharacter.Id);
        }

        #endregion

        #region Stress-related Additions

        private void AlterStress(double alteration, TurnChangeBuffer buffer)
        {
            // The value is converted to an integer the same way as for morale.
            buffer.AssignStress(LuaUtils.IntegerValue(alteration));
        }

        private void ComposeOutputStress(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.StressAlterationMessage);
        }

        #endregion

        #region Training-related Additions

        /// <summary>
        /// Bond/Lua function 'NdSword': Alter sword training for Player.
        /// Serialization: NdSword(alteration : int)
        /// Keywords: Sword, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of alteration.</param>
        private void AlterSwordPlayer(double alteration)
        {
            AlterSword(alteration, GetBufferPlayer());
            ComposeOutputSword(alteration, GetPlayerName());
        }

        /// <summary>
        /// Bond/Lua function 'NdSwordCentury': Alter sword training for Century & People.
        /// Serialization: NdSwordCentury(alteration : int)
        /// Keywords: Sword, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of alteration.</param>
        private void AlterSwordCentury(double alteration)
        {
            AlterationCenturyAndPeople(alteration, AlterSword);
            ComposeOutputSword(alteration, GetCenturyName());
            ComposeCenturyPeopleInclusion();
        }

        /// <summary>
        /// Bond/Lua function 'NdSwordPerson': Alter sword training for Person by Id.
        /// Serialization: NdSwordPerson(alteration : int, personId : double)
        /// Keywords: Sword, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of alteration.</param>
        /// <param name="personId">Legionary's Id as a double number.</param>
        private void AlterSwordPerson(double alteration, double personId)
        {
            AlterSword(alteration, GetBufferPerson(personId));
            ComposeOutputSword(alteration, GetPersonName(personId));
        }

        /// <summary>
        /// Bond/Lua function 'NdShield': Alter shield training for Player.
        /// Serialization: NdShield(alteration : int)
        /// Keywords: Shield, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of alteration.</param>
        private void AlterShieldPlayer(double alteration)
        {
            AlterShield(alteration, GetBufferPlayer());
            ComposeOutputShield(alteration, GetPlayerName());
        }

        /// <summary>
        /// Bond/Lua function 'NdShieldCentury': Alter shield training for Century & People.
        /// Serialization: NdShieldCentury(alteration : int)
        /// Keywords: Shield, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of alteration.</param>
        private void AlterShieldCentury(double alteration)
        {
            AlterationCenturyAndPeople(alteration, AlterShield);
            ComposeOutputShield(alteration, GetCenturyName());
            ComposeCenturyPeopleInclusion();
        }

        /// <summary>
        /// Bond/Lua function 'NdShieldPerson': Alter shield training for Person by Id.
        /// Serialization: NdShieldPerson(alteration : int, personId : double)
        /// Keywords: Shield, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of alteration.</param>
        /// <param name="personId">Legionary's Id as a double number.</param>
        private void AlterShieldPerson(double alteration, double personId)
        {
            AlterShield(alteration, GetBufferPerson(personId));
            ComposeOutputShield(alteration, GetPersonName(personId));
        }

        /// <summary>
        /// Bond/Lua function 'NdJavelin': Alter javelin training for Player.
        /// Serialization: NdJavelin(alteration : int)
        /// Keywords: Javelin, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of alteration.</param>
        private void AlterJavelinPlayer(double alteration)
        {
            AlterJavelin(alteration, GetBufferPlayer());
            ComposeOutputJavelin(alteration, GetPlayerName());
        }

        /// <summary>
        /// Bond/Lua function 'NdJavelinCentury': Alter javelin training for Century & People.
        /// Serialization: NdJavelinCentury(alteration : int)
        /// Keywords: Javelin, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of alteration.</param>
        private void AlterJavelinCentury(double alteration)
        {
            AlterationCenturyAndPeople(alteration, AlterJavelin);
            ComposeOutputJavelin(alteration, GetCenturyName());
            ComposeCenturyPeopleInclusion();
        }


        #region Sword-related Additions

        private void AlterSword(double alteration, TurnChangeBuffer buffer)
        {
            buffer.AssignSword(LuaUtils.IntegerValue(alteration));
        }

        private void ComposeOutputSword(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.SwordAlterationMessage);
        }

        #endregion

        #region Javelin-related Additions

        private void AlterJavelin(double alteration, TurnChangeBuffer buffer)
        {
            buffer.AssignJavelin(LuaUtils.IntegerValue(alteration));
        }

        private void ComposeOutputJavelin(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.JavelinAlterationMessage);
        }

        #endregion

        #region Shield-related Additions

        private void AlterShield(double alteration, TurnChangeBuffer buffer)
        {
            buffer.AssignShield(LuaUtils.IntegerValue(alteration));
        }

        private void ComposeOutputShield(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.ShieldAlterationMessage);
        }

        #endregion

        #endregion

        #region Melee Accident-related Additions

        private bool HasMeleeAccident(double avgSword, double avgShield, int constitution)
        {
            // The difficulty is the upper end of the roll. It starts at the configured base and
            // only grows with training above the threshold.
            int difficulty = accidentSettings.BaseConstitutionDifficulty;

            void ProcessMeleeTraining(double avgTraining)
            {
                // The average rank is floored, so 7.8 counts as 7.
                int training = MathHelper.AccurateFloor(LuaUtils.FloatValue(avgTraining));
                if (training > accidentSettings.ExcessThreshold)
                {
                    // Only ranks beyond the threshold add to the difficulty. For example, with a
                    // threshold of 5 and an increment of 4, rank 7 adds (7 − 5) × 4 = 8, and rank
                    // 5 or below adds nothing.
                    difficulty += (training - accidentSettings.ExcessThreshold) * accidentSettings.ExcessTrainingIncrement;
                }
            }
            // Sword and shield each add to the same difficulty, so high ranks in both compound.
            ProcessMeleeTraining(avgSword);
            ProcessMeleeTraining(avgShield);

            // The accident triggers only when the roll from 1 to the difficulty beats the
            // constitution. For example, base 60 plus 8 gives 68; with constitution 65, only rolls
            // of 66 to 68 trigger it. A difficulty at or below the constitution never triggers it.
            int accidentCheck = RandomLocator.RandomGenerator.RollInterval(1, difficulty);
            return (accidentCheck > constitution);
        }

        #endregion

        #region Discipline-related Additions

        /// <summary>
        /// Bond/Lua function 'NdDiscipline': Alter Basic Discipline of Player.
        /// Serialization: NdDiscipline(alteration : int)
        /// Keywords: Discipline, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value of discipline alteration.</param>
        private void AlterDisciplinePlayer(double alteration)
        {
            AlterDiscipline(alteration, GetBufferPlayer());
            ComposeOutputDiscipline(alteration, GetPlayerName());
        }

        /// <summary>
        /// Bond/Lua function 'NdDisciplineCentury': Alter Basic Discipline of Century & People.
        /// Serialization: NdDisciplineCentury(alteration : int)
        /// Keywords: Discipline, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value of discipline alteration.</param>
        private void AlterDisciplineCentury(double alteration)
        {
            AlterationCenturyAndPeople(alteration, AlterDiscipline);
            ComposeOutputDiscipline(alteration, GetCenturyName());
            ComposeCenturyPeopleInclusion();
        }

        /// <summary>
        /// Bond/Lua function 'NdDisciplinePerson': Alter Basic Discipline of Person by Id.
        /// Serialization: NdDisciplinePerson(alteration : int, personId : double)
        /// Keywords: Discipline, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value of discipline alteration.</param>
        /// <param name="personId">Legionary's Id as a double number.</param>
        private void AlterDisciplinePerson(double alteration, double personId)
        {
            AlterDiscipline(alteration, GetBufferPerson(personId));
            ComposeOutputDiscipline(alteration, GetPersonName(personId));
        }

        private void AlterDiscipline(double alteration, TurnChangeBuffer buffer)
        {
            buffer.AssignDiscipline(LuaUtils.IntegerValue(alteration));
        }

        private void ComposeOutputDiscipline(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.DisciplineAlterationMessage);
        }

        #endregion

        #region Activities & Opinions-related Additions

        #region Specialization Training

        /// <summary>
        /// Bond/Lua function 'NdEngineering': Alter engineering centuriate level.
        /// Serialization: NdEngineering(alteration : int)
        /// Keywords: Engineering, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of alteration.</param>
        private void AlterEngineering(double alteration)
        {
            TurnChangeBuffer buffer = GetBufferCentury();
            // Engineering is held on the century buffer only; no person buffers are touched.
            buffer.AssignEngineering(LuaUtils.IntegerValue(alteration));
            ComposeAlterationOutput(alteration, GetCenturyName(), outputComposer.EngineeringAlterationMessage);
        }

        /// <summary>
        /// Bond/Lua function 'NdArtillery': Alter artillery centuriate level.
        /// Serialization: NdArtillery(alteration : int)
        /// Keywords: Artillery, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of alteration.</param>
        private void AlterArtillery(double alteration)
        {
            TurnChangeBuffer buffer = GetBufferCentury();
            // Artillery, like engineering, changes the century buffer only.
            buffer.AssignArtillery(LuaUtils.IntegerValue(alteration));
            ComposeAlterationOutput(alteration, GetCenturyName(), outputComposer.ArtilleryAlterationMessage);
        }

        #endregion

        #region Physical Attribute Training

        /// <summary>
        /// Alter strength of Player.
        /// Keywords: Strength, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of attribute alteration.</param>
        private void AlterStrengthPlayer(double alteration)
        {
            // Not registered in Lua by itself; it is reached through NdRandomAbility.
            AlterStrength(alteration, GetBufferPlayer());
            ComposeOutputStrength(alteration, GetPlayerName());
        }

        /// <summary>
        /// Alter strength of Century & People.
        /// Keywords: Strength, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of attribute alteration.</param>
        private void AlterStrengthCentury(double alteration)
        {
            // Reached only through NdRandomAbilityCentury. It applies to the century and to every
            // person buffer.
            AlterationCenturyAndPeople(alteration, AlterStrength);
            ComposeOutputStrength(alteration, GetCenturyName());
            ComposeCenturyPeopleInclusion();
        }

        private void AlterStrength(double alteration, TurnChangeBuffer buffer)
        {
            buffer.AssignStrength(LuaUtils.IntegerValue(alteration));
        }

        private void ComposeOutputStrength(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.StrengthAlterationMessage);
        }

        /// <summary>
        /// Alter Constitution of Player.
        /// Keywords: Constitution, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of attribute alteration.</param>
        private void AlterConstitutionPlayer(double alteration)
        {
            AlterConstitution(alteration, GetBufferPlayer());
            ComposeOutputConstitution(alteration, GetPlayerName());
        }

        /// <summary>
        /// Alter Constitution of Century & People.
        /// Keywords: Constitution, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of attribute alteration.</param>
        private void AlterConstitutionCentury(double alteration)
        {
            AlterationCenturyAndPeople(alteration, AlterConstitution);
            ComposeOutputConstitution(alteration, GetCenturyName());
            ComposeCenturyPeopleInclusion();
        }

        private void AlterConstitution(double alteration, TurnChangeBuffer buffer)
        {
            buffer.AssignConstitution(LuaUtils.IntegerValue(alteration));
        }

        private void ComposeOutputConstitution(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.ConstitutionAlterationMessage);
        }

        /// <summary>
        /// Alter Endurance of Player.
        /// Keywords: Endurance, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of attribute alteration.</param>
        private void AlterEndurancePlayer(double alteration)
        {
            AlterEndurance(alteration, GetBufferPlayer());
            ComposeOutputEndurance(alteration, GetPlayerName());
        }

        /// <summary>
        /// Alter Endurance of Century & People.
        /// Keywords: Endurance, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of attribute alteration.</param>
        private void AlterEnduranceCentury(double alteration)
        {
            AlterationCenturyAndPeople(alteration, AlterEndurance);
            ComposeOutputEndurance(alteration, GetCenturyName());
            ComposeCenturyPeopleInclusion();
        }

        private void AlterEndurance(double alteration, TurnChangeBuffer buffer)
        {
            buffer.AssignEndurance(LuaUtils.IntegerValue(alteration));
        }

        private void ComposeOutputEndurance(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.EnduranceAlterationMessage);
        }

        /// <summary>
        /// Alter Quickness of Player.
        /// Keywords: Quickness, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of attribute alteration.</param>
        private void AlterQuicknessPlayer(double alteration)
        {
            AlterQuickness(alteration, GetBufferPlayer());
            ComposeOutputQuickness(alteration, GetPlayerName());
        }

        /// <summary>
        /// Alter Quickness of Century & People.
        /// Keywords: Quickness, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of attribute alteration.</param>
        private void AlterQuicknessCentury(double alteration)
        {
            AlterationCenturyAndPeople(alteration, AlterQuickness);
            ComposeOutputQuickness(alteration, GetCenturyName());
            ComposeCenturyPeopleInclusion();
        }

        private void AlterQuickness(double alteration, TurnChangeBuffer buffer)
        {
            buffer.AssignQuickness(LuaUtils.IntegerValue(alteration));
        }

        private void ComposeOutputQuickness(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.QuicknessAlterationMessage);
        }

        /// <summary>
        /// Alter Coordination of Player.
        /// Keywords: Coordination, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of attribute alteration.</param>
        private void AlterCoordinationPlayer(double alteration)
        {
            AlterCoordination(alteration, GetBufferPlayer());
            ComposeOutputCoordination(alteration, GetPlayerName());
        }

        /// <summary>
        /// Alter Coordination of Century & People.
        /// Keywords: Coordination, Alter, Change, Training
        /// </summary>
        /// <param name="alteration">Integer value of attribute alteration.</param>
        private void AlterCoordinationCentury(double alteration)
        {
            AlterationCenturyAndPeople(alteration, AlterCoordination);
            ComposeOutputCoordination(alteration, GetCenturyName());
            ComposeCenturyPeopleInclusion();
        }

        private void AlterCoordination(double alteration, TurnChangeBuffer buffer)
        {
            buffer.AssignCoordination(LuaUtils.IntegerValue(alteration));
        }

        private void ComposeOutputCoordination(double alteration, string entityName)
        {
            ComposeAlterationOutput(alteration, entityName, outputComposer.CoordinationAlterationMessage);
        }

        #endregion

        #region Mental Attribute Training

        /// <summary>
        /// Bond/Lua function 'NdBaseIncrCharisma': Increase player's charisma level.
        /// Serialization: NdBaseIncrCharisma()
        /// Keywords: Charisma, Level, Up, Attribute, Mental
        /// </summary>
        private void BaseIncrCharismaPlayer()
        {
            BaseIncrAttribute((IAttributeSetLevelable attrs) => attrs.LevelableCharisma, outputComposer.BaseCharismaAlterationMessage);
        }

        /// <summary>
        /// Bond/Lua function 'NdBaseIncrAwareness': Increase player's awareness level.
        /// Serialization: NdBaseIncrAwareness()
        /// Keywords: Awareness, Level, Up, Attribute, Mental
        /// </summary>
        private void BaseIncrAwarenessPlayer()
        {
            BaseIncrAttribute((IAttributeSetLevelable attrs) => attrs.LevelableAwareness, outputComposer.BaseAwarenessAlterationMessage);
        }

        /// <summary>
        /// Bond/Lua function 'NdBaseIncrIntellect': Increase player's intellect level.
        /// Serialization: NdBaseIncrIntellect()
        /// Keywords: Intellect, Level, Up, Attribute, Mental
        /// </summary>
        private void BaseIncrIntellectPlayer()
        {
            BaseIncrAttribute((IAttributeSetLevelable attrs) => attrs.LevelableIntellect, outputComposer.BaseIntellectAlterationMessage);
        }

        /// <summary>
        /// Bond/Lua function 'NdBaseIncrCharismaCentury': Increase century members' (excluding player) charisma level.
        /// Serialization: NdBaseIncrCharismaCentury()
        /// Keywords: Charisma, Level, Up, Attribute, Mental, Century, People
        /// </summary>
        /// <param name="inferiorOnly">True if should be applied only to members with less charisma than player.</param>
        private void BaseIncrCharismaCentury(bool inferiorOnly)
        {
            BaseIncrAttributeCentury(inferiorOnly, (IAttributeSetLevelable attrs) => attrs.LevelableCharisma, outputComposer.BaseCharismaAlterationMessage);
        }

        /// <summary>
        /// Bond/Lua function 'NdBaseIncrAwarenessCentury': Increase century members' (excluding player) awareness level.
        /// Serialization: NdBaseIncrAwarenessCentury()
        /// Keywords: Awareness, Level, Up, Attribute, Mental, Century, People
        /// </summary>
        /// <param name="inferiorOnly">True if should be applied only to members with less awareness than player.</param>
        private void BaseIncrAwarenessCentury(bool inferiorOnly)
        {
            BaseIncrAttributeCentury(inferiorOnly, (IAttributeSetLevelable attrs) => attrs.LevelableAwareness, outputComposer.BaseAwarenessAlterationMessage);
        }

        /// <summary>
        /// Bond/Lua function 'NdBaseIncrIntellectCentury': Increase century members' (excluding player) intellect level.
        /// Serialization: NdBaseIncrIntellectCentury()
        /// Keywords: Intellect, Level, Up, Attribute, Mental, Century, People
        /// </summary>
        /// <param name="inferiorOnly">True if should be applied only to members with less intellect than player.</param>
        private void BaseIncrIntellectCentury(bool inferiorOnly)
        {
            BaseIncrAttributeCentury(inferiorOnly, (IAttributeSetLevelable attrs) => attrs.LevelableIntellect, outputComposer.BaseIntellectAlterationMessage);
        }

        /// <summary>
        /// Bond/Lua function 'NdBaseIncrBraveryCentury': Increase century members' (excluding player) bravery level.
        /// Serialization: NdBaseIncrBraveryCentury()
        /// Keywords: Bravery, Level, Up, Attribute, Mental, Century, People
        /// </summary>
        /// <param name="inferiorOnly">True if should be applied only to members with less bravery than player.</param>
        private void BaseIncrBraveryCentury(bool inferiorOnly)
        {
            BaseIncrAttributeCentury(inferiorOnly, (IAttributeSetLevelable attrs) => attrs.LevelableBravery, outputComposer.BaseBraveryAlterationMessage);
        }

        /// <summary>
        /// Player-only path. The base value is raised by exactly one, and the message reports 1 to
        /// match.
        /// </summary>
        private void BaseIncrAttribute(System.Func<IAttributeSetLevelable, ILevelableAttribute> getAttribute, System.Func<string, int, string> messageComposition)
        {
            getAttribute(entityAccessor.GetPlayerAccessor().GetAttributesLevelable()).IncreaseBase();
            ComposeAlterationOutput(1, GetPlayerName(), messageComposition);
        }

        private void BaseIncrAttributeCentury(bool inferiorOnly, System.Func<IAttributeSetLevelable, ILevelableAttribute> getAttribute, System.Func<string, int, string> messageComposition)
        {
            // The century's own attribute is raised unconditionally, before and apart from the
            // member filter.
            getAttribute(entityAccessor.GetCenturyAccessor().GetAttributesLevelable()).IncreaseBase();
            // The player's value is read once, before the loop, and is compared with the base
            // values, not the current values.
            var playerAttribute = getAttribute(entityAccessor.GetPlayerAccessor().GetAttributesLevelable());
            foreach (var legionary in entityAccessor.GetCenturyAccessor().GetCenturyPeople().GetAllLegionaries())
            {
                var memberAttribute = getAttribute(legionary.TrainablePerson.Attributes);
                // With inferiorOnly set, members equal to or above the player are skipped, so each
                // call can only narrow the gap to the player.
                if (!inferiorOnly || memberAttribute.BaseValue < playerAttribute.BaseValue)
                {
                    memberAttribute.IncreaseBase();
                }
            }
            // The reported amount is always 1, which matches the single IncreaseBase step per
            // entity.
            ComposeAlterationOutput(1, GetCenturyName(), messageComposition);
            ComposeCenturyPeopleInclusion(inferiorOnly);
        }

        #endregion

        #region Non-specific Training

        /// <summary>
        /// Bond/Lua function 'NdRandomAbility': Alter random physical ability of Player.
        /// Serialization: NdRandomAbility(alteration : int)
        /// Keywords: Random, Ability, Alter, Change, Player Training
        /// </summary>
        /// <param name="alteration">Integer value of alteration.</param>
        private void AlterRandomAbilityPlayer(double alteration)
        {
            // Each candidate is a full player alteration, so the chosen one both writes its buffer
            // and reports its text.
            var methods = new System.Collections.Generic.List<System.Action<double>>();
            methods.Add(AlterSwordPlayer);
            methods.Add(AlterShieldPlayer);
            methods.Add(AlterJavelinPlayer);
            methods.Add(AlterDisciplinePlayer);
            methods.Add(AlterStrengthPlayer);
            methods.Add(AlterConstitutionPlayer);
            methods.Add(AlterEndurancePlayer);
            methods.Add(AlterQuicknessPlayer);
            methods.Add(AlterCoordinationPlayer);
            RunRandomAlterationMethod(methods, alteration);
        }

        /// <summary>
        /// Bond/Lua function 'NdRandomAbilityCentury': Alter random physical ability of Century & People.
        /// Serialization: NdRandomAbilityCentury(alteration : int)
        /// Keywords: Random, Ability, Alter, Change, Century Training
        /// </summary>
        /// <param name="alteration">Integer value of alteration.</param>
        private void AlterRandomAbilityCentury(double alteration)
        {
            // The century variants also alter every person buffer and add the inclusion message.
            var methods = new System.Collections.Generic.List<System.Action<double>>();
            methods.Add(AlterSwordCentury);
            methods.Add(AlterShieldCentury);
            methods.Add(AlterJavelinCentury);
            methods.Add(AlterDisciplineCentury);
            methods.Add(AlterStrengthCentury);
            methods.Add(AlterConstitutionCentury);
            methods.Add(AlterEnduranceCentury);
            methods.Add(AlterQuicknessCentury);
            methods.Add(AlterCoordinationCentury);
            RunRandomAlterationMethod(methods, alteration);
        }

        private void RunRandomAlterationMethod(System.Collections.Generic.List<System.Action<double>> candidateMethods, double alteration)
        {
            // The upper bound is Count − 1 so the index stays inside the list. Each call picks
            // exactly one of the candidates and applies the whole value to it.
            int methodIndex = RandomLocator.RandomGenerator.RollInterval(0, candidateMethods.Count - 1);
            candidateMethods[methodIndex](alteration);
        }

        #endregion

        #region Activities & Opinions

        /// <summary>
        /// Bond/Lua function 'NdAdministration': Alter administration activities of century.
        /// Serialization: NdAdministration(alteration : int)
        /// Keywords: Administration, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value of administration alteration.</param>
        private void AlterAdministration(double alteration)
        {
            // Activities are held in their own buffer, separate from the century and person
            // buffers.
            ActivitiesChangeBuffer buffer = GetBufferActivities();
            buffer.AssignAdministration(LuaUtils.IntegerValue(alteration));
            // This message takes no entity name, as activities belong to the century as a whole.
            ComposeAlterationOutput(alteration, outputComposer.AdministrationAlterationMessage);
        }

        /// <summary>
        /// Bond/Lua function 'NdDuties': Alter non-administration activities of century.
        /// Serialization: NdDuties(alteration : int)
        /// Keywords: Administration, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value of duties alteration.</param>
        private void AlterOtherDuties(double alteration)
        {
            ActivitiesChangeBuffer buffer = GetBufferActivities();
            buffer.AssignDuties(LuaUtils.IntegerValue(alteration));
            ComposeAlterationOutput(alteration, outputComposer.OtherDutiesAlterationMessage);
        }

        /// <summary>
        /// Bond/Lua function 'NdOpinionTroop': Alter century's opinion towards assigned troop.
        /// Serialization: NdOpinionTroop(alteration : int)
        /// Keywords: Troop, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value for opinion towards troop alteration.</param>
        private void AlterOpinionTroop(double alteration)
        {
            // Opinions use their own buffer, and their message carries no entity name.
            OpinionsChangeBuffer buffer = GetBufferOpinions();
            buffer.AssignTroop(LuaUtils.IntegerValue(alteration));
            ComposeAlterationOutput(alteration, outputComposer.TroopOpinionAlterationMessage);
        }

        /// <summary>
        /// Bond/Lua function 'NdOpinionCaesar': Alter century's opinion towards Caesar.
        /// Serialization: NdOpinionCaesar(alteration : int)
        /// Keywords: Caesar, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value for opinion towards Caesar alteration.</param>
        private void AlterOpinionCaesar(double alteration)
        {
            OpinionsChangeBuffer buffer = GetBufferOpinions();
            buffer.AssignCaesar(LuaUtils.IntegerValue(alteration));
            ComposeAlterationOutput(alteration, outputComposer.CaesarOpinionAlterationMessage);
        }

        #endregion

        #region Money

        /// <summary>
        /// Bond/Lua function 'NdMoney': Alter current inventory money.
        /// Serialization: NdMoney(alteration : int)
        /// Keywords: Money, Alter, Change
        /// </summary>
        /// <param name="alteration">Integer value for money alteration.</param>
        private void AlterMoney(double alteration)
        {
            var playerAccessor = entityAccessor.GetPlayerAccessor();
            // Money changes right away through the inventory, unlike the stats here, which are
            // queued in turn buffers.
            playerAccessor.GetInventory().Money.ChangeMoney(LuaUtils.IntegerValue(alteration));
            // The sign picks the gain or loss message. A zero change still reaches ChangeMoney but
            // reports nothing.
            if (alteration > 0f)
            {
                ComposeAlterationOutput(alteration, outputComposer.MoneyGainMessage);
            }
            else if (alteration < 0f)
            {
                // The loss message is given the magnitude, so it reads as an amount lost rather
                // than a negative number.
                ComposeAlterationOutput(System.Math.Abs(alteration), outputComposer.MoneyLossMessage);
            }
        }

        #endregion

        #endregion

        #region Miscellaneous Customized Functions

        /// <summary>
        /// Bond/Lua function 'NdGrieving': Applies loss of morale in case of significant loss of people that count as death since last turn check.
        /// Serialization: NdGrieving()
        /// Keywords: Griever, Grieving, Death, Morale, Loss, Century, Player
        /// </summary>
        private void ApplyGrieving()
        {
            // The size object holds the losses still to be grieved; it is read here and cleared at
            // the end.
            CenturySize size = entityAccessor.GetCenturyAccessor().GetSize();
            GrievingLoss calculated = grievingCalculator.Calculate(size);

            // The century takes the full calculated loss, negated because grieving lowers morale.
            AlterMorale(-calculated.Century, GetBufferCentury());
            ComposeOutputMorale(-calculated.Century, GetCenturyName());
            foreach (TurnChangeBuffer peopleBuffer in GetBufferPeople())
            {
                // Each person's loss is derived from the century's loss by the calculator, not
                // taken from it as it is. No per-person message is reported.
                AlterMorale(-grievingCalculator.AlterLossForPerson(calculated.Century), peopleBuffer);
            }

            // The player is only touched, and only reported, when there is a positive loss for the
            // player.
            if (calculated.Player > 0)
            {
                AlterMoralePlayer(-calculated.Player);
            }

            // Clearing must come after the losses are applied, so that a second NdGrieving does
            // not grieve the same losses again.
            size.ClearToBeGrievedKo();
        }

        #endregion

        #region Method Utils

        private TurnChangeBufferSet GetBufferSet() => trainingAccessor.GetBuffersAccessor().GetBuffers();
        private TurnChangeBuffer GetBufferPlayer() => GetBufferSet().BufferPlayer;
        /// <summary>
        /// Lua passes Ids as doubles, so they are converted to long before the lookup.
        /// </summary>
        private TurnChangeBuffer GetBufferPerson(double personId) => GetBufferPerson(LuaUtils.LongValue(personId));
        private TurnChangeBuffer GetBufferPerson(long personId) => GetBufferSet().GetTurnBufferPerson(personId);
        private TurnChangeBuffer GetBufferCentury() => GetBufferSet().BufferCentury;
        private IEnumerable<TurnChangeBuffer> GetBufferPeople() => GetBufferSet().BufferPeople.Values;
        private OpinionsChangeBuffer GetBufferOpinions() => GetBufferSet().BufferOpinions;
        private ActivitiesChangeBuffer GetBufferActivities() => GetBufferSet().BufferActivities;

        private string GetPlayerName()
        {
            return entityAccessor.GetPlayerAccessor().GetSimplifiedName();
        }

        private string GetPersonName(double personId)
        {
            // A failed lookup leaves l null, and the placeholder name is used so the message can
            // still be composed.
            Legionary l;
            entityAccessor.GetCenturyAccessor().GetCenturyPeople().TryGetById(LuaUtils.LongValue(personId), out l);
            return (l != null) ? l.LegionaryName.GetSimplifiedName() : "[Name?]";
        }

        private string GetCenturyName()
        {
            return entityAccessor.GetCenturyAccessor().GetNameShort();
        }

        private void AlterationCenturyAndPeople(double alteration, System.Action<double, TurnChangeBuffer> AlterationAction)
        {
            // The century is altered before the people. Each person buffer gets the same value,
            // with no scaling.
            AlterationAction(alteration, GetBufferCentury());
            foreach (TurnChangeBuffer peopleBuffer in GetBufferPeople())
            {
                AlterationAction(alteration, peopleBuffer);
            }
        }

        private void ComposeAlterationOutput(double alteration, System.Func<int, string> messageComposition)
        {
            // The double is rounded to an integer once, through the same conversion the buffers
            // use, so the text matches the stored change.
            string messageOutput = messageComposition(LuaUtils.IntegerValue(alteration));
            outputRepeater.OnTextRepeat(messageOutput);
        }

        private void ComposeAlterationOutput(double alteration, string entityName, System.Func<string, int, string> messageComposition)
        {
            // Converts once here, so the int overload below does no further rounding.
            ComposeAlterationOutput(LuaUtils.IntegerValue(alteration), entityName, messageComposition);
        }

        private void ComposeAlterationOutput(int alteration, string entityName, System.Func<string, int, string> messageComposition)
        {
            string messageOutput = messageComposition(entityName, alteration);
            outputRepeater.OnTextRepeat(messageOutput);
        }

        private void ComposeCenturyPeopleInclusion(bool inferiorOnly = false)
        {
            // Chooses between the all-members wording and the wording for members below the
            // player.
            string messageOutput = (!inferiorOnly) ? outputComposer.CenturyAndPeopleMessage() : outputComposer.CenturyAndPeopleInferiorMessage();
            outputRepeater.OnTextRepeat(messageOutput);
        }

        private void ComposeEntityOnlyOutput(string entityName, System.Func<string, string> messageComposition)
        {
            string messageOutput = messageComposition(entityName);
            outputRepeater.OnTextRepeat(messageOutput);
        }

        private void OnValidate()
        {

        }

        #endregion
    }
}
