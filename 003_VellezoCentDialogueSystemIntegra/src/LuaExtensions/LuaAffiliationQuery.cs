/*
 * Exposes the player's cohort to Dialogue System Lua scripts: enabling the component registers
 * five named functions bound to this instance, and disabling it removes them. Each function reads
 * the cohort string through the entity accessor's century accessor, and the three cohort checks
 * compare that string with one of three serialized localizable texts.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Localization;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{
    public class LuaAffiliationQuery : MonoBehaviour
    {
        /// <summary>
        /// Source of the current cohort; every registered function dereferences it, so it must be
        /// assigned before Lua calls any of them.
        /// </summary>
        [SerializeField] private EntityAccessor entityAccessor;

        /// <summary>
        /// These texts are compared only through GetLocalizedText, so a match depends on the active
        /// localization producing exactly the string that GetCohort returns.
        /// </summary>
        [SerializeField] private LocalizableText nameCohortSeventh;
        [SerializeField] private LocalizableText nameCohortEighth;
        [SerializeField] private LocalizableText nameCohortNinth;

        private void OnEnable()
        {
            Lua.RegisterFunction("CohortName", this, SymbolExtensions.GetMethodInfo(() => CohortName()));
            Lua.RegisterFunction("CohortNameLower", this, SymbolExtensions.GetMethodInfo(() => CohortNameLower()));
            Lua.RegisterFunction("IsCohortSeventh", this, SymbolExtensions.GetMethodInfo(() => IsCohortSeventh()));
            Lua.RegisterFunction("IsCohortEighth", this, SymbolExtensions.GetMethodInfo(() => IsCohortEighth()));
            Lua.RegisterFunction("IsCohortNinth", this, SymbolExtensions.GetMethodInfo(() => IsCohortNinth()));
        }

        private void OnDisable()
        {
            Lua.UnregisterFunction("CohortName");
            Lua.UnregisterFunction("CohortNameLower");
            Lua.UnregisterFunction("IsCohortSeventh");
            Lua.UnregisterFunction("IsCohortEighth");
            Lua.UnregisterFunction("IsCohortNinth");
        }

        private string CohortName()
        {
            return entityAccessor.GetCenturyAccessor().GetCohort();
        }

        private string CohortNameLower()
        {
            // Uses string.ToLower, which applies the current culture's casing rules.
            return CohortName().ToLower();
        }

        private bool IsCohortSeventh()
        {
            return IsCohort(nameCohortSeventh);
        }

        private bool IsCohortEighth()
        {
            return IsCohort(nameCohortEighth);
        }

        private bool IsCohortNinth()
        {
            return IsCohort(nameCohortNinth);
        }

        private bool IsCohort(LocalizableText cohortToCompare)
        {
            // Plain string equality, so it is sensitive to case and whitespace and has no fallback
            // when the two texts differ only in casing.
            return entityAccessor.GetCenturyAccessor().GetCohort()
                == cohortToCompare.GetLocalizedText();
        }

        private void OnValidate()
        {
            
        }
    }
}
