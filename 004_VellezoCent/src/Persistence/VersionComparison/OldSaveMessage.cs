/*
 * Base asset that turns a loaded SavedGame into a list of warning texts.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Persistence.VersionComparison
{
    public abstract class OldSaveMessage : ScriptableObject
    {
        public abstract List<string> ProduceMessage(SavedGame gameDataLoaded);
        protected abstract void OnValidate();
    }
}
