/*
 * Wraps an OpeningHail for the controller. Each event is a pass-through whose add and remove
 * accessors register handlers directly on the hail's own event, so the model keeps no handler
 * list. It also owns the flow built over the same hail, exposed only as IContextFlow. It builds
 * two situation objects that bundle each side's formation, effects and damage for the view.
 * Initiative type changes go through the model so that the hail and the flow are updated together.
 */
using System;
using Vellezo.Cent.Combat.Fighters.Effects;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Formation.Throws {
    public class OpeningHailModel {
        /// <summary>
        /// The flow and both situations are built from this one hail, so they all see the same
        /// formations, effects and damage.
        /// </summary>
        private readonly OpeningHail openingHail;
        private readonly FlowOpeningHail flow;

        private readonly OpeningHailSituation playerSituation;
        private readonly OpeningHailSituation enemySituation;
        
        /// <summary>
        /// Subscribing here is the same as subscribing on the hail; every event below follows this
        /// pattern.
        /// </summary>
        public event EventHandler InitiativeContended {
            add => openingHail.InitiativeContended += value;
            remove => openingHail.InitiativeContended -= value;
        }

        public event EventHandler<bool> DirectInitiativeAssigned {
            add => openingHail.DirectInitiativeAssigned += value;
            remove => openingHail.DirectInitiativeAssigned -= value;
        }

        public event EventHandler<InitiativeSelectionEventArgs> InitiativeSelectionReadying {
            add => openingHail.InitiativeSelectionReadying += value;
            remove => openingHail.InitiativeSelectionReadying -= value;
        }

        public event EventHandler InitiativeSelectionCompleted {
            add => openingHail.InitiativeSelectionCompleted += value;
            remove => openingHail.InitiativeSelectionCompleted -= value;
        }

        public event EventHandler<HailInitiativeProspect> InitiativeModifiersChanged {
            add => openingHail.InitiativeModifiersChanged += value;
            remove => openingHail.InitiativeModifiersChanged -= value;
        }

        public event EventHandler<RollResult> ActInAdvancePerformed {
            add => openingHail.ActInAdvancePerformed += value;
            remove => openingHail.ActInAdvancePerformed -= value;
        }

        public event EventHandler<RollResult> NormalInitiativePerformed {
            add => openingHail.NormalInitiativePerformed += value;
            remove => openingHail.NormalInitiativePerformed -= value;
        }

        public event EventHandler ActInAdvanceApplied {
            add => openingHail.ActInAdvanceApplied += value;
            remove => openingHail.ActInAdvanceApplied -= value;
        }

        public event EventHandler NormalInitiativeApplied {
            add => openingHail.NormalInitiativeApplied += value;
            remove => openingHail.NormalInitiativeApplied -= value;
        }

        public event EventHandler<bool> ThrowDirectionSet {
            add => openingHail.ThrowDirectionSet += value;
            remove => openingHail.ThrowDirectionSet -= value;
        }

        public event EventHandler<ModifierList> ThrowModifiersChanged {
            add => openingHail.ThrowModifiersChanged += value;
            remove => openingHail.ThrowModifiersChanged -= value;
        }

        public event EventHandler<ResultThrow> ThrowPerformed {
            add => openingHail.ThrowPerformed += value;
            remove => openingHail.ThrowPerformed -= value;
        }

        public event EventHandler<ResultThrow> ThrowApplied {
            add => openingHail.ThrowApplied += value;
            remove => openingHail.ThrowApplied -= value;
        }

        public event EventHandler<bool> KillsRollReadied {
            add => openingHail.KillsRollReadied += value;
            remove => openingHail.KillsRollReadied -= value;
        }

        public event EventHandler<HailKillsProspect> KillsModifiersChanged {
            add => openingHail.KillsModifiersChanged += value;
            remove => openingHail.KillsModifiersChanged -= value;
        }

        public event EventHandler<ResultKills> KillsPerformed {
            add => openingHail.KillsPerformed += value;
            remove => openingHail.KillsPerformed -= value;
        }

        public event EventHandler<ResultKills> KillsApplied {
            add => openingHail.KillsApplied += value;
            remove => openingHail.KillsApplied -= value;
        }

        public event EventHandler CloseWaiting {
            add => openingHail.CloseWaiting += value;
            remove => openingHail.CloseWaiting -= value;
        }

        public event EventHandler CloseRequested {
            add => openingHail.CloseRequested += value;
            remove => openingHail.CloseRequested -= value;
        }

        /// <summary>
        /// Situations are built once, here; each side uses the constructor overload that matches
        /// its formation type.
        /// </summary>
        public OpeningHailModel(OpeningHail openingHail) {
            this.openingHail = openingHail;
            this.flow = new FlowOpeningHail(openingHail);

            this.playerSituation = new OpeningHailSituation(openingHail.PlayerFormation, openingHail.PlayerEffects,
                openingHail.DamageToPlayer);
            this.enemySituation = new OpeningHailSituation(openingHail.EnemyFormation, openingHail.EnemyEffects,
                openingHail.DamageToEnemy);
        }

        public OpeningHailSituation PlayerSituation => playerSituation;

        public OpeningHailSituation EnemySituation => enemySituation;

        public PlayerFightingUnit PlayerFormation => openingHail.PlayerFormation;

        public EnemyFightingUnit EnemyFormation => openingHail.EnemyFormation;

        /// <summary>
        /// Callers get only the IContextFlow side of the flow, so recalculation is reachable only
        /// through ChangeInitiativeType.
        /// </summary>
        public IContextFlow Flow => flow;

        /// <summary>
        /// Recalculation must follow the change, because preparing states roll with the modifiers
        /// stored at their last RecalculateModifiers. Without it, the roll would use modifiers
        /// computed for the previous initiative type.
        /// </summary>
        public void ChangeInitiativeType(bool isActInAdvance) {
            openingHail.ChangeInitiativeType(isActInAdvance);
            flow.RecalculateModifiers();
        }
        
    }
}
