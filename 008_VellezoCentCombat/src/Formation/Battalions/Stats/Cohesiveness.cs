using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;
using System;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    /// <summary>
    /// Makes the battalion deal less damage and behave more sub-optimally
    /// the more it is exhausted.
    /// </summary>
    public class Cohesiveness
    {

        #region Fields


        /// <summary>
        /// A Battalion is considered to be Flanked by another when
        /// the two are engaged in a rigth angle configuration on the battlefield.
        /// That is the favored situation for a melee unit to cause damage to missile weapons. 
        /// The Flanked unit's maximum Front drops to 0 to represent the loss of courage
        /// caused by a surprise assault and the opponent's superior damage potential.
        /// </summary>
        private bool isFlanked;

        /// <summary>Determines the damage taken on a per round basis.</summary>
        private int front;

        /// <summary>Determines the number of soldiers that have an incremented chance of falling back.</summary>
        private int cohesion;
        /// <summary>Max amount of non-mounted troops in the battalion.</summary>
        private int maxCohesion;

        /// <summary>
        /// Settings are shared configuration and are only read here.
        /// </summary>
        private ICohesivenessConfiguration settings;

        #endregion Fields

        #region Events

        public event EventHandler<ValueChangeEventArgs<int>> FrontChanged;
        public event EventHandler<ValueChangeEventArgs<int>> CohesionChanged;
        public event EventHandler CohesionZeroed;

        #endregion Events

        #region Constructors

        public Cohesiveness(ICohesivenessConfiguration cohesivenessSettings, int discipline, FormationSide side)
        {
            settings = cohesivenessSettings;
            isFlanked = side.IsFlanked;
            Initialize(discipline, side.IsLoose);
        }

        public Cohesiveness(ICohesivenessConfiguration cohesivenessSettings, int discipline, int currentCohesion, FormationSide side)
        {
            settings = cohesivenessSettings;
            isFlanked = side.IsFlanked;
            Initialize(discipline, currentCohesion, side.IsLoose);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Cohesion determines the chances of falling back
        /// and the damage taken.
        /// A value of zero causes the collapse of the Cohesiveness.
        /// </summary>
        public int Cohesion
        {
            get => cohesion;

            private set
            {
                int previousValue = cohesion;
                cohesion = Mathf.Clamp(value, 0, maxCohesion);
                // The event carries the requested change, the change actually applied after
                // clamping, and the new value; e.g. 5 minus 8 reports -8, -5 and 0.
                CohesionChanged?.Invoke(this, new ValueChangeEventArgs<int>(value - previousValue, cohesion - previousValue, cohesion));
                // Fires on every set that leaves Cohesion at zero, including a repeated zero.
                if (cohesion == 0)
                { CohesionZeroed?.Invoke(this, null); }
            }
        }

        /// <summary>
        /// The maximum amount of Cohesion a Battalion can hold.
        /// Determines the value Front can reach.
        /// </summary>
        public int MaxCohesion => maxCohesion;

        /// <summary>
        /// Front acts as a protection of Cohesion
        /// and determines the amount of attacks made to the Battalion that
        /// will hit and kill its men instead of weakening the Cohesion.
        /// A value of zero causes the Cohesiveness to enter critical condition.
        /// </summary>
        public int Front
        {
            get => front;

            private set
            {
                int previousValue = front;
                // Clamped to the current MaxFront, so while Flanked every write forces Front to 0.
                front = Mathf.Clamp(value, 0, MaxFront);
                FrontChanged?.Invoke(this, new ValueChangeEventArgs<int>(value - previousValue, front - previousValue, front));
            }
        }

        /// <summary>Tells if the Front is considered to be low and inflicts penalties.</summary>
        public bool IsFrontLow => Front < settings.FrontBase;

        /// <summary>Tells if the Front is considered Dangerous and inflicts more penalties than being merely low.</summary>
        public bool IsFrontDanger => Front < settings.FrontDanger;

        /// <summary>The maximum value a Front can reach.</summary>
        public int MaxFront
        {
            get
            {
                // Recomputed from the current Cohesion on each read, e.g. Cohesion 30 with ratio
                // 0.5 gives 15; losing Cohesion lowers it at once.
                return isFlanked ? 0 :
                   MathHelper.AccurateFloor(cohesion * settings.FrontCohesionMaxRatio);
            }
        }

        /// <summary>Utility. Tells the amount of Front above the Base value.</summary>
        public int FrontExceedingBase => Mathf.Max(Front - settings.FrontBase, 0);
        /// <summary>Utility. Tells the amount of Front below the Base value.</summary>
        public int FrontUpToBase => Mathf.Min(Front, settings.FrontBase);

        /// <summary>
        /// Tells if a unit has been 'Flanked' by another
        /// 
        /// Flanked units have a maximum Front of 0.
        /// </summary>
        public bool IsFlanked
        {
            get => isFlanked;

            // Changing the flag does not touch the stored Front; it is only capped on its next
            // write or through LoseCohesion.
            set
            {
                isFlanked = value;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Flushes Front to Limit. Done at every deployment and rotation
        /// to represent the taking of fresh troops from the reserve.
        /// </summary>
        public void RestoreFrontToLimit()
        {
            Front = MaxFront;
        }

        /// <summary>
        /// Restores an amount of Front.
        /// </summary>
        public void RestoreFront(int amount) { Front += amount; }

        /// <summary>
        /// Restores an amount of Cohesion.
        /// </summary>
        public void RestoreCohesion(int amount) { Cohesion += amount; }

        /// <summary>
        /// Makes the formation lose Cohesion. Representative of an attack.
        /// The Front slows down attacks for the Cohesion.
        /// </summary>
        public void ApplyDamage(int damage)
        {
            // Negative damage is not rejected; its rounding differs and it would raise the stats.
            if (damage == 0) { return; }

            // Half of the damage rounded up goes to the Front, e.g. 7 gives 4 to Front and 3 to
            // Cohesion.
            int damageToStand = (damage / 2) + (damage % 2 > 0 ? 1 : 0);

            if (damageToStand > front)
            {
                // Front cannot take more than it holds, so the excess spills over to Cohesion;
                // with Front 2, damage 7 gives 2 and 5.
                damageToStand = front;
            }

            int cohesionLoss = damage - damageToStand;

            // Front is reduced first; Cohesion is reduced after it, and then MaxFront drops, but
            // Front is not capped again here.
            Front -= damageToStand;
            Cohesion -= cohesionLoss;
        }

        /// <summary>
        /// Used for Imbalance or significant Commitment shift.
        /// Bypasses the reduction of front, also automatically
        /// puts the Front value down if it is over the maximum value allowed
        /// given the formation's Discipline.
        /// </summary>
        public void LoseCohesion(int loss)
        {
            Cohesion -= loss;
            // Losing Cohesion lowers MaxFront, so Front is capped to keep it within the new limit.
            if (Front > MaxFront) { Front = MaxFront; }
        }


        private void Initialize(int discipline, bool isLoose)
        {
            InitMaxCohesion(discipline, isLoose);
            // Plain fields are set directly, so no change events fire during construction.
            cohesion = maxCohesion;
            front = MaxFront;
        }

        private void Initialize(int discipline, int currentCohesion, bool isLoose)
        {
            InitMaxCohesion(discipline, isLoose);
            // Not clamped; a stored value above the maximum stays until the next write through the
            // property.
            cohesion = currentCohesion;
            // Set after Cohesion because MaxFront is derived from it.
            front = MaxFront;
        }

        private void InitMaxCohesion(int discipline, bool isLoose)
        {
            // E.g. base 50, discipline 3, multiplier 10 gives 80; a Loose multiplier of 0.75 then
            // floors it to 60.
            maxCohesion = settings.CohesionBase + (discipline * settings.CohesionDisciplineMultiplier);
            if (isLoose)
            {
                maxCohesion = MathHelper.AccurateFloor(maxCohesion * settings.LooseMaxCohesionMultiplier);
            }
        }

        #endregion Methods

    }

}
