/*
 * Builds the localized messages explaining why optio advice cannot be used. One message covers the
 * case where no eligible optio exists, the other the case where nurturing cannot be improved
 * further. The caller sets both flags before reading GenerateMessages.
 */
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Levelable;
using UnityEngine;
using UnityEngine.SceneManagement;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class ValidationOutputAdvice : ValidationOutput
    {
        [SerializeField]
        private LocalizableText noValidOptio;
        [SerializeField]
        private LocalizableText nurturingAlreadyFull;

        private bool isOptioEligible;
        private bool isNurturingImprovable;

        public bool IsOptioEligible { get => isOptioEligible; set => isOptioEligible = value; }
        public bool IsNurturingImprovable { get => isNurturingImprovable; set => isNurturingImprovable = value; }

        /// <summary>
        /// Both flags start false, so an object never configured reports both messages, and with
        /// both true the list is empty. The optio message always comes first.
        /// </summary>
        public override IReadOnlyCollection<string> GenerateMessages()
        {
            List<string> messages = new List<string>();

            if (!isOptioEligible)
            {
                messages.Add(noValidOptio.GetLocalizedText());
            }

            if (!isNurturingImprovable)
            {
                messages.Add(nurturingAlreadyFull.GetLocalizedText());
            }

            return messages;
        }

        private void OnValidate()
        {

        }
    }
}
