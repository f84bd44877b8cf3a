/*
 * Exposes check functions to the Dialogue System's Lua environment while the component is enabled.
 * Dialogue scripts use them to queue difficulty modifiers and then resolve a check against the
 * most recently registered dialogue entry. Modifiers collect in a shared carrier keyed by a
 * response id, which is 0 when none is given. The peek functions report the sum of those
 * modifiers, and MakeCheck consumes the ones matching the entry's response id. MakeCheck reads the
 * entry's fields to choose a testee (a formation or the lead character), weights the listed
 * abilities into a base value and builds an outcome with morale, fatigue and difficulty. It queues
 * the composed result text as a notice and returns success to Lua.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Combat;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.DialogueSystemIntegration.Checks;
using Vellezo.Cent.DialogueSystemIntegration.Listeners;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.Utils;
using Vellezo.Cent.DialogueSystemIntegration.Notices;
using Vellezo.Cent.DialogueSystemIntegration.Storage;
using Vellezo.Cent.GlobalVars;
using Vellezo.Cent.Localization;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions {
    public class LuaCheck : MonoBehaviour {
        [Header("Storage")]
        [SerializeField] private LastEntryRegister lastEntryRegister;
        [SerializeField] private MainCharactersStorage mainCharactersStorage;
        [SerializeField] private CheckModifierCarrier nextCheckModifiers;
        [SerializeField] private EntityAccessor entityLayer;
        
        [Header("Interpreters")]
        [SerializeField] private AbilityRetriever abilityRetriever;
        [SerializeField] private ChecksInterpreter checksInterpreter;
        [SerializeField] private StatInterpreterSet nonAbilityStatInterpreters;
        
        [Header("Output")]
        [SerializeField] private CheckOutputComposer outputComposer;
        [SerializeField] private NoticeBuffer noticeBuffer;
        

        private void OnEnable() {
            // Each lambda is only inspected by GetMethodInfo to find the method it calls, not run.
            // The dummy arguments therefore pick which overload is bound, so the two-argument and
            // three-argument RegisterCheckModifier become separate Lua names.
            Lua.RegisterFunction("AlterCheck", this, SymbolExtensions.GetMethodInfo(() => RegisterCheckModifier(0, "")));
            Lua.RegisterFunction("AlterCheckId", this, SymbolExtensions.GetMethodInfo(() =>
                RegisterCheckModifier(0, "", default)));
            Lua.RegisterFunction("AlterCheckPeek", this, SymbolExtensions.GetMethodInfo(() =>
                PeekCheckModifiers()));
            Lua.RegisterFunction("AlterCheckPeekById", this, SymbolExtensions.GetMethodInfo(() =>
                PeekCheckModifiers(0)));
            Lua.RegisterFunction("AlterCheckClear", this, SymbolExtensions.GetMethodInfo(() =>
                ClearCheckModifiers()));
            Lua.RegisterFunction("MakeCheck", this, SymbolExtensions.GetMethodInfo(() =>
                MakeCheck()));
        }

        /// <summary>
        /// Removes every name that OnEnable registered, so the Lua functions exist only while this
        /// component is enabled.
        /// </summary>
        private void OnDisable() {
            Lua.UnregisterFunction("AlterCheck");
            Lua.UnregisterFunction("AlterCheckId");
            Lua.UnregisterFunction("AlterCheckPeek");
            Lua.UnregisterFunction("AlterCheckPeekById");
            Lua.UnregisterFunction("AlterCheckClear");
            Lua.UnregisterFunction("MakeCheck");
        }

        /// <summary>
        /// Lua passes numbers as doubles, so the difficulty goes through IntegerValue. This
        /// overload sets no response id, which is what the id-0 peek and MakeCheck on entries
        /// without a response-id field look up.
        /// </summary>
        private void RegisterCheckModifier(double checkDifficultyModifier,
            string checkDescriptionLocKey) {
            var modifier = new CheckModifier(new LocalizableText(checkDescriptionLocKey),
                LuaUtils.IntegerValue(checkDifficultyModifier));
            nextCheckModifiers.Add(modifier);
        }
        
        /// <summary>
        /// Same as above but tags the modifier with a response id, so MakeCheck consumes it only
        /// for an entry whose response-id field holds that number.
        /// </summary>
        private void RegisterCheckModifier(double checkDifficultyModifier,
            string checkDescriptionLocKey, double checkResponseId) {
            var modifier = new CheckModifier(new LocalizableText(checkDescriptionLocKey),
                LuaUtils.IntegerValue(checkDifficultyModifier), LuaUtils.IntegerValue(checkResponseId));
            nextCheckModifiers.Add(modifier);
        }

        /// <summary>
        /// Sums the Modifier of the stored modifiers for the id and returns it as a double for Lua.
        /// For example, +2 and -3 queued under id 4 give -1.
        /// </summary>
        private double PeekCheckModifiers(double responseCheckId) {
            return nextCheckModifiers.Peek(LuaUtils.IntegerValue(responseCheckId))
                .Sum(m => m.Modifier);
        }
        
        /// <summary>
        /// Peeks id 0, the id MakeCheck falls back to when an entry has no response-id field.
        /// </summary>
        private double PeekCheckModifiers() {
            return PeekCheckModifiers(0);
        }

        /// <summary>
        /// Empties the carrier for every response id at once, not just id 0.
        /// </summary>
        private void ClearCheckModifiers() {
            nextCheckModifiers.ClearAll();
        }

        private bool MakeCheck() {
            DialogueEntry entry = lastEntryRegister.LastEntry;
            // A call on an entry that carries no check logs a warning and returns false, so Lua
            // sees it as a failed check.
            if (!checksInterpreter.HasCheck(entry)) {
                UnityEngine.Debug.LogWarning("Check call on wrong entry");
                return false;
            }
            // The formation flag decides whether the century or the lead character is tested.
            bool isFormation = Field.LookupBool(entry.fields, checksInterpreter.FieldFormationCheck);
            ITesteeReaderWrapper testeeReader = GetTesteeReader(isFormation);
            string abilitiesText = Field.LookupValue(entry.fields, checksInterpreter.FieldAbilities);
            // The abilities field is parsed into (stat, weight) pairs. Each stat's value is then
            // read from the chosen testee and paired with its weight.
            List<(string stat, int weight)> abilities = checksInterpreter.GetAbilitiesText(abilitiesText);
            List<WeightedValue> abilityValues = new List<WeightedValue>();
            foreach ((string stat, int weight) ability in abilities) {
                int value = testeeReader.AbilityValue(ability.stat);
                abilityValues.Add(new WeightedValue(value, ability.weight));
            }
            // For example, a value of 6 at weight 2 and a value of 3 at weight 1 average to
            // (12+3)/3 = 5.
            int baseClass = Vellezo.Cent.Common.Utils.MathHelper.WeightedAverageInt(abilityValues);
            int moraleModifier = testeeReader.MoraleModifier();
            int fatigueModifier = testeeReader.FatigueModifier();
            int checkDifficulty = Field.LookupInt(entry.fields, checksInterpreter.FieldDifficulty);
            // Game states are expected to clear on entry change, call things once per node, and have useful
            // reactions to having them called repeatedly. This can return as many modifiers as are stored for
            // particular node. Note that they are NOT expected to be deleted since node might be re-entered legitimately,
            // only deleted when they are acted upon as they are to be used only once.
            int responseCheckId = 0;
            // The response-id field is optional. Without it the id stays 0, matching modifiers
            // added by AlterCheck without an id.
            if (Field.FieldExists(entry.fields, checksInterpreter.FieldResponseId)) {
                responseCheckId = Field.LookupInt(entry.fields, checksInterpreter.FieldResponseId);
            }
            // The modifiers stored for this id are taken out and added to the entry's base
            // difficulty. For example, difficulty 10 with +2 and -1 queued becomes 11.
            checkDifficulty +=
                nextCheckModifiers.Consume(responseCheckId).Sum(m => m.Modifier);

            CheckOutcome outcome = new CheckOutcome(baseClass, moraleModifier, fatigueModifier, checkDifficulty);
            // The testee's readable name goes into the text, and the notice is queued ahead before
            // the result is returned.
            string composedOutput = outputComposer.ComposeOutput(outcome, testeeReader.ReadableName);
            noticeBuffer.AddPreNoticeAhead(composedOutput);
            return outcome.IsSuccessful;
        }

        /// <summary>
        /// Both wrappers share the ability retriever and the non-ability stat interpreters. Only
        /// the subject differs: the century accessor from the entity layer, or the lead from main
        /// character storage.
        /// </summary>
        private ITesteeReaderWrapper GetTesteeReader(bool isFormation = false) {
            if (isFormation) {
                return new TesteeReaderWrapperCentury(abilityRetriever,
                    nonAbilityStatInterpreters,
                    entityLayer.GetCenturyAccessor());
            }
            Character lead = mainCharactersStorage.Lead;
            return new TesteeReaderWrapperCharacter(abilityRetriever,
                    nonAbilityStatInterpreters, lead);
        }

        private void OnValidate() {
            
        }
    }
}
