/*
 * Asset that exposes the field names of the assigned TextTable as the available name keys.
 */
using Vellezo.Cent.Localization.Names;
using PixelCrushers;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Names
{
    [CreateAssetMenu(fileName = "Name Container", menuName = "Cent/Creation/Names/Container")]
    public class NameContainer : ScriptableObject, INameContainer
    {
        [SerializeField]
        private TextTable nameTable;

        /// <summary>
        /// No copy is kept here; the keys come from the table on every call.
        /// </summary>
        public IEnumerable<string> GetNameKeys() => nameTable.GetFieldNames();





        void OnValidate()
        {

        }
    }
}
