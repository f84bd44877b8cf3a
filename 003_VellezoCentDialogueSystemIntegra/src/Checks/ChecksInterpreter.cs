/*
 * Holds the names of the Dialogue System entry fields that describe a check and parses the
 * abilities field. HasCheck treats a dialogue entry as a check when the abilities field exists.
 * GetAbilitiesText splits that field into (ability id, weight) pairs, which the display composer
 * then turns into text. The other field-name properties are read by callers to look up the
 * formation flag, the difficulty and the response id.
 */
using PixelCrushers.DialogueSystem;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Checks
{
    public class ChecksInterpreter : ScriptableObject
    {
        [SerializeField,
            Tooltip("Name of the field used to the determine if the check involves the whole formation of the player")]
        private string fieldFormationCheck;
        public string FieldFormationCheck { get { return fieldFormationCheck; } }


        [SerializeField,
            Tooltip("Name of the field used for the Abilities involved in the conversation node")]
        private string fieldAbilities;
        public string FieldAbilities { get { return fieldAbilities; } }


        [SerializeField,
            Tooltip("Name of the field used for the check difficulty in the conversation node")]
        private string fieldDifficulty;
        public string FieldDifficulty { get { return fieldDifficulty; } }


        [SerializeField,
            Tooltip("Name of the field used for the optional id of the Check Response")]
        private string fieldResponseId;
        public string FieldResponseId { get { return fieldResponseId; } }


        [SerializeField, Space(10),
            Tooltip("Separator used to separate the name of an Ability from its weight")]
        private char weightSeparator;

        [SerializeField,
            Tooltip("Separator used to separate Abilities from each other in the Abilities field")]
        private char abilitySeparator;


        public bool HasCheck(DialogueEntry entry)
        {
            // Only the presence of the abilities field is tested, so an entry with difficulty but
            // no abilities is not treated as a check.
            return Field.FieldExists(entry.fields, FieldAbilities);
        }

        /// <summary>
        /// Retrieve the Ability Ids and their respective weight from a Dialogue System
        /// Node that represent a check
        /// </summary>
        /// <param name="rawAbilitiesText">
        /// The (unique) field in the node representing the check
        /// </param>
        /// <returns>
        /// The list of pairs (Ability Id, weight)
        /// </returns>
        public List<(string, int)> GetAbilitiesText(string rawAbilitiesText)
        {
            List<(string, int)> list = new List<(string, int)>();

            // With abilitySeparator ',' and weightSeparator ':', the text "Str:2,Dex" gives
            // ("Str", 2) and ("Dex", 1). Empty input still produces one segment and so gives the
            // single pair ("", 1).
            foreach (string segment in rawAbilitiesText.Split(abilitySeparator))
            {
                string[] data = segment.Split(weightSeparator);
                // Ids are not trimmed, so spaces around a separator stay part of the id.
                string abilities = data[0];
                int weight = 1;

                //is there  also a weight
                if (data.Length > 1)
                {
                    // Any text after a second weight separator is ignored, and a weight that is
                    // not an integer makes int.Parse throw a FormatException.
                    weight = int.Parse(data[1]);
                }

                list.Add((abilities, weight));
            }

            return list;
        }


        private void OnValidate()
        {
        }
    }
}
