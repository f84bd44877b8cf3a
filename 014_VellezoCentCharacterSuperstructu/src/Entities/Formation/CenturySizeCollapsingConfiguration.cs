/*
 * Unity asset holding the collapse threshold that CenturySizeCollapseChecker compares remaining
 * men against, set in the editor.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class CenturySizeCollapsingConfiguration : ScriptableObject, ICenturySizeCollapsingConfiguration
    {
        [SerializeField] private Int32 collapseThreshold;

        public Int32 CollapseThreshold => collapseThreshold;

        private void OnValidate()
        {
        }
    }
}
