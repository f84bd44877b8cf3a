/*
 * Connects dialogue scripts to decoration awards and to a crown-time counter. Decoration calls
 * queue pending decorations for the lead character. AssignPendingDecorations hands a copy of that
 * queue to a controller from the factory and empties the queue. When the controller raises
 * Finished, a sequencer message is sent. The waitDecoration shortcut turns off continue mode and
 * waits for that same message, so a conversation can hold until assignment closes, and
 * afterDecoration restores the original continue mode. The crown-time functions set, change, read
 * and compare an integer held on the global variables wrapper.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.Utils;
using Vellezo.Cent.DialogueSystemIntegration.Storage;
using Vellezo.Cent.GlobalVars;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions {
    public class LuaDecoration : MonoBehaviour {
        /// <summary>
        /// Used both as the message the waitDecoration shortcut waits for and as the one sent on
        /// finish, so the two always match.
        /// </summary>
        private const string DECORATIONS_ASSIGNMENT_CLOSED = "DecorationsClosed";
        [SerializeField] private MainCharactersStorage mainCharactersStorage;
        [SerializeField] private DecorationDatabase availableDecorations;
        [SerializeField] private DecorationAssignmentFactory assignmentFactory;
        [SerializeField] private GlobalVarsWrapper globalVarsWrapper;
        /// <summary>
        /// Grows across Decoration and Decorations calls until AssignPending copies and clears it.
        /// </summary>
        private List<DecorationAssignmentPending> pendingDecorations = new List<DecorationAssignmentPending>();
        /// <summary>
        /// Kept so the Finished handler can unsubscribe; set back to null once the controller
        /// finishes.
        /// </summary>
        private DecorationAssignmentController currentController;

        private void OnEnable() {
            // The concatenation expands to SetContinueMode(false);
            // WaitForMessage(DecorationsClosed);.
            Sequencer.RegisterShortcut("waitDecoration", "SetContinueMode(false); WaitForMessage(" +
                                                         DECORATIONS_ASSIGNMENT_CLOSED + ");");
            Sequencer.RegisterShortcut("afterDecoration", "SetContinueMode(original);");
            
            Lua.RegisterFunction("Decoration", this, SymbolExtensions.GetMethodInfo(() =>
                AddPendingDecoration("")));
            Lua.RegisterFunction("Decorations", this, SymbolExtensions.GetMethodInfo(() =>
                AddPendingDecoration("", 0)));
            Lua.RegisterFunction("AssignPendingDecorations", this, SymbolExtensions.GetMethodInfo(() =>
                AssignPending()));
            
            Lua.RegisterFunction("InitCrownTime", this, SymbolExtensions.GetMethodInfo(() =>
                SetCrownTime(0)));
            Lua.RegisterFunction("CrownTime", this, SymbolExtensions.GetMethodInfo(() =>
                AlterCrownTime(0)));
            Lua.RegisterFunction("GetCrownTime", this, SymbolExtensions.GetMethodInfo(() =>
                GetCrownTime()));
            Lua.RegisterFunction("IsCrownWon", this, SymbolExtensions.GetMethodInfo(() =>
                IsCrownSuccessful(0)));
        }

        private void OnDisable() {
            Sequencer.UnregisterShortcut("waitDecoration");
            Sequencer.UnregisterShortcut("afterDecoration");

            Lua.UnregisterFunction("Decoration");
            Lua.UnregisterFunction("Decorations");
            Lua.UnregisterFunction("AssignPendingDecorations");
            Lua.UnregisterFunction("InitCrownTime");
            Lua.UnregisterFunction("CrownTime");
            Lua.UnregisterFunction("GetCrownTime");
            Lua.UnregisterFunction("IsCrownWon");
        }

        private void AddPendingDecoration(string decorationId) {
            AddPendingDecoration(decorationId, 1);
        }
        
        /// <summary>
        /// The decoration is looked up once, and the quantity is turned into a loop count. For
        /// example, 3 adds three entries for the lead's id with the same decoration, while 0 or a
        /// negative count adds none.
        /// </summary>
        private void AddPendingDecoration(string decorationId, double quantity) {
            Decoration decoration = availableDecorations.GetDecoration(decorationId);
            for (int i = 0; i < LuaUtils.IntegerValue(quantity); i++) {
                pendingDecorations.Add(
                    new DecorationAssignmentPending(mainCharactersStorage.Lead.Id, decoration));
            }
        }
        
        /// <summary>
        /// The controller gets a new list copied from the queue, so clearing pendingDecorations
        /// afterwards leaves the controller's list intact.
        /// </summary>
        private void AssignPending() {
            currentController = assignmentFactory.MakeController(
                new List<DecorationAssignmentPending>(pendingDecorations));
            currentController.Finished += CurrentController_Finished;
            pendingDecorations.Clear();
        }

        private void SetCrownTime(double timeToSet) {
            globalVarsWrapper.CrownTime = LuaUtils.IntegerValue(timeToSet);
        }

        private void AlterCrownTime(double alteration) {
            globalVarsWrapper.CrownTime += LuaUtils.IntegerValue(alteration);
        }

        private double GetCrownTime() {
            return globalVarsWrapper.CrownTime;
        }

        /// <summary>
        /// Compares the integer crown time against the raw double. With crown time 5, passing 5 is
        /// won and 6 is not.
        /// </summary>
        private bool IsCrownSuccessful(double roundsUsed) {
            return globalVarsWrapper.CrownTime >= roundsUsed;
        }
        
        /// <summary>
        /// Unsubscribes and drops the controller, then sends the message that releases
        /// waitDecoration. The message is sent even when no controller is held.
        /// </summary>
        private void CurrentController_Finished(object sender, System.EventArgs e) {
            if (currentController != null) {
                currentController.Finished -= CurrentController_Finished;
                currentController = null;
            }
            Sequencer.Message(DECORATIONS_ASSIGNMENT_CLOSED);
        }

        private void OnValidate() {
        }
    }
}
