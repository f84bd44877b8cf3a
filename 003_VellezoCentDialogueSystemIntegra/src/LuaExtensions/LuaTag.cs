/*
 * Exposes functions to the Dialogue System's Lua environment so dialogue text can build rich-text
 * tags around stat names and fetch localized names of abilities, traits, opinions and rank. The
 * functions are registered in OnEnable and removed in OnDisable, so Lua can call them only while
 * this component is enabled. Every tag function ends in ComposeTag. The multi variants first split
 * their input on a separator and rejoin the pieces with a localized word. The failed variants wrap
 * the text in an encloser and color it, and every result is bounded by the configured opening and
 * closing strings.
 */
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using PixelCrushers.DialogueSystem;
using System;
using System.Text;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{
    /// <summary>
    /// Convenient methods to construct rich text with nice colors based on stats and status, to be used in dialogs and
    /// other Lua-enabled text displays
    /// </summary>
    public class LuaTag : MonoBehaviour
    {
        /// <summary>
        /// Marker that Lua callers place between names in a multi tag, so "A&amp;&amp;B" becomes
        /// "A", the localized separator word, then "B", joined with single spaces.
        /// </summary>
        private const string MULTI_SEPARATOR = "&&";

        [SerializeField]
        private AbilityNameRetriever abilityNameRetriever;
        [SerializeField]
        private TraitNameTable traitNames;
        [SerializeField]
        private OpinionNameTable opinionNames;

        [Space]
        [SerializeField]
        private LocalizableText rank;
        
        [Space]
        [SerializeField]
        private string tagOpening;
        [SerializeField]
        private string tagClosing;

        [Space]
        [SerializeField, Tooltip("The text symbols used in to enclose the tag tag that indicate that the requirement was *not* met")]
        private string failedTextEncloser;

        [Space]
        [SerializeField, Tooltip("Localization key of the text used to represent separators within the same Tag")]
        private LocalizableText multiSeparatorReplacement;

        [Space]
        [SerializeField]
        private SharedColor failedColor;
        [SerializeField]
        private TextColorConverter textColorant;

        private void OnEnable()
        {
            // The lambdas are never run; they only let SymbolExtensions.GetMethodInfo find the
            // method to bind, so the placeholder arguments have no effect. Each Lua name
            // registered here must also be removed in OnDisable.
            Lua.RegisterFunction(name: "Tag", this, SymbolExtensions.GetMethodInfo(() => CreateTag(string.Empty)));
            Lua.RegisterFunction(name: "TagMulti", this, SymbolExtensions.GetMethodInfo(() => CreateTagMulti(string.Empty)));
            Lua.RegisterFunction(name: "TagFailed", this, SymbolExtensions.GetMethodInfo(() => CreateTagFailed(string.Empty)));
            Lua.RegisterFunction(name: "TagMultiFailed", this, SymbolExtensions.GetMethodInfo(() => CreateTagMultiFailed(string.Empty)));
            Lua.RegisterFunction(name: "TagConditional", this, SymbolExtensions.GetMethodInfo(() => CreateTagConditional(string.Empty, false)));
            Lua.RegisterFunction(name: "AbilityName", this, SymbolExtensions.GetMethodInfo(() => GetAbilityName(string.Empty)));
            Lua.RegisterFunction(name: "ValorName", this, SymbolExtensions.GetMethodInfo(() => GetValorName()));
            Lua.RegisterFunction(name: "HumanitasName", this, SymbolExtensions.GetMethodInfo(() => GetHumanitasName()));
            Lua.RegisterFunction(name: "IntegrityName", this, SymbolExtensions.GetMethodInfo(() => GetIntegrityName()));
            Lua.RegisterFunction(name: "ReligionName", this, SymbolExtensions.GetMethodInfo(() => GetReligionName()));
            Lua.RegisterFunction(name: "OpinionCaesarName", this, SymbolExtensions.GetMethodInfo(() => GetOpinionCaesarName()));
            Lua.RegisterFunction(name: "OpinionTroopName", this, SymbolExtensions.GetMethodInfo(() => GetOpinionTroopName()));
            Lua.RegisterFunction(name: "RankTitle", this, SymbolExtensions.GetMethodInfo(() => GetRankTitle()));
        }

        private void OnDisable()
        {
            // These names must match the ones registered in OnEnable; any name left out here stays
            // registered with Lua after this component is disabled.
            Lua.UnregisterFunction("Tag");
            Lua.UnregisterFunction("TagMulti");
            Lua.UnregisterFunction("TagFailed");
            Lua.UnregisterFunction("TagMultiFailed");
            Lua.UnregisterFunction("TagConditional");
            Lua.UnregisterFunction("AbilityName");
            Lua.UnregisterFunction("ValorName");
            Lua.UnregisterFunction("HumanitasName");
            Lua.UnregisterFunction("IntegrityName");
            Lua.UnregisterFunction("ReligionName");
            Lua.UnregisterFunction("OpinionCaesarName");
            Lua.UnregisterFunction("OpinionTroopName");
            Lua.UnregisterFunction("RankTitle");
        }

        private string CreateTag(string statName)
        {
            return ComposeTag(statName, string.Empty);
        }

        private string CreateTagMulti(string statNameMulti)
        {
            return CreateTag(FormatTagMulti(statNameMulti));
        }

        private string CreateTagFailed(string statName)
        {
            return ComposeTag(statName, failedTextEncloser);
        }
        private string CreateTagMultiFailed(string statNameMulti)
        {
            return CreateTagFailed(FormatTagMulti(statNameMulti));
        }

        /// <summary>
        /// A false isSuccess gives the failed, colored form, and true gives the plain form, so Lua
        /// can pick the style from a condition in one call.
        /// </summary>
        private string CreateTagConditional(string statName, bool isSuccess)
        {
            if (!isSuccess)
            {
                return CreateTagFailed(statName);
            }
            return CreateTag(statName);
        }

        /// <summary>
        /// The parameter hides the field of the same name: CreateTag passes an empty string to get
        /// the plain form. Example: with encloser "~", statName "Valor", opening "[" and closing
        /// "]", the text becomes "~", spacing, "Valor", spacing, "~". That text is colored with
        /// failedColor and then put between "[" and "]". An encloser that is only whitespace counts
        /// as none, so the text is left uncolored.
        /// </summary>
        private string ComposeTag(string statName, string failedTextEncloser)
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(failedTextEncloser))
            {
                sb.Append(failedTextEncloser);
                TextComposer.AddSpace(sb);
            }

            sb.Append(statName);

            string composedTag;
            if (!string.IsNullOrWhiteSpace(failedTextEncloser))
            {
                TextComposer.AddSpace(sb);
                sb.Append(failedTextEncloser);

                // Only the enclosed text is colored; the opening and closing strings are added
                // later, outside the color markup.
                composedTag = textColorant.ColorText(sb.ToString(), failedColor.Color);
            }
            else
            {
                composedTag = sb.ToString();
            }

            // The opening and closing strings are added on both paths, so plain and failed tags
            // share the same outer brackets.
            StringBuilder finalText = new StringBuilder(tagOpening);
            finalText.Append(composedTag);
            finalText.Append(tagClosing);
            return finalText.ToString();
        }

        private string FormatTagMulti(string statNameMulti)
        {
            // The string overload of Split keeps empty entries, so "A&&&&B" yields three pieces
            // with an empty middle one. Input with no separator stays as one piece, unchanged
            // apart from the wrapping.
            string[] separatedNameMulti = statNameMulti.Split(MULTI_SEPARATOR);

            // The separator word is looked up again on every call, so it follows the current
            // language.
            string multiSeparator = multiSeparatorReplacement.GetLocalizedText();
            return string.Join($" {multiSeparator} ", separatedNameMulti);
        }

        /// <summary>
        /// The code is passed straight to the retriever; this class does no validation of its own.
        /// </summary>
        private string GetAbilityName(string code)
        {
            return abilityNameRetriever.GetTranslatedName(code);
        }
        /// <summary>
        /// Each name getter reads its localized text when Lua calls it, rather than caching it.
        /// </summary>
        private string GetValorName()
        {
            return traitNames.Valor.GetLocalizedText();
        }
        private string GetHumanitasName()
        {
            return traitNames.Humanitas.GetLocalizedText();
        }
        private string GetIntegrityName()
        {
            return traitNames.Integrity.GetLocalizedText();
        }
        private string GetReligionName()
        {
            return traitNames.Religion.GetLocalizedText();
        }

        private string GetOpinionCaesarName()
        {
            return opinionNames.Caesar.GetLocalizedText();
        }
        private string GetOpinionTroopName()
        {
            return opinionNames.Troop.GetLocalizedText();
        }

        /// <summary>
        /// Returns the localized text of the single rank entry set in the inspector.
        /// </summary>
        private string GetRankTitle()
        {
            return rank.GetLocalizedText();
        }

        private void OnValidate()
        {
        }
    }
}
