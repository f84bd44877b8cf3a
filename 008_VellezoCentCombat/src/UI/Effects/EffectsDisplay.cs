/*
 * Mirrors an effects tracker as a row of icons. Loading creates an icon for each active effect and
 * subscribes to activation and deactivation, so icons are added and destroyed as effects change;
 * unloading unsubscribes and destroys them all. Icons are kept per effect id, so an id appears at
 * most once, and after each change the optional no-effects display is told the icon count.
 */
using Vellezo.Cent.Combat.Fighters.Effects;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Effects
{
    public class EffectsDisplay : MonoBehaviour
    {
        [SerializeField, Tooltip("Container where the effect icons will be shown")]
        private Transform containerTranform;
        [SerializeField]
        private EffectDataRepository effectsRepository;
        [SerializeField, Tooltip("Prefab for the effect icons to be displayed")]
        private EffectIcon iconReceptablePrefab;
        [Space(), SerializeField, Tooltip("Optional component used to show a text when there are no effects")]
        private NoEffectsDisplay noEffectsDisplay;

        /// <summary>
        /// Keyed by effect id; the key set matches the icons currently shown under the container.
        /// </summary>
        private Dictionary<string, EffectIcon> currentIcons = new Dictionary<string, EffectIcon>();
        private IEffectsTracker currentEffects;
        
        /// <summary>
        /// Populate this UI element with the currently active effects.
        /// </summary>
        public void LoadEffectsTracker(IEffectsTracker effectsTracker)
        {
            this.currentEffects = effectsTracker;
            // Existing effects are added before subscribing, so later events cover only changes
            // after this point.
            foreach (string activeEffect in this.currentEffects.ActiveEffects)
            {
                AddEffect(activeEffect);
            }
            currentEffects.EffectActivated += CurrentEffects_EffectActivated;
            currentEffects.EffectDeactivated += CurrentEffects_EffectDeactivated;

            RefreshNoEffects();
        }
        public void UnloadEffectsTracker()
        {
            // With nothing loaded there is nothing to undo, so a second call does nothing.
            if (currentEffects == null) { return; }

            currentEffects.EffectActivated -= CurrentEffects_EffectActivated;
            currentEffects.EffectDeactivated -= CurrentEffects_EffectDeactivated;
            currentEffects = null;

            foreach (var icon in currentIcons.Values)
            {
                // Destroy takes effect at the end of the frame, but the dictionary is cleared now,
                // so the count passed on is already 0.
                Destroy(icon.gameObject);
            }
            currentIcons.Clear();
            RefreshNoEffects();
        }

        private void CurrentEffects_EffectActivated(object sender, string effectId)
        {
            AddEffect(effectId);
        }
        private void CurrentEffects_EffectDeactivated(object sender, string effectId)
        {
            RemoveEffect(effectId);
        }

        /// <summary>
        /// Add an effect to this UI element.
        /// </summary>
        private void AddEffect(string effectId)
        {
            // A repeated activation of an id already shown adds nothing.
            if (currentIcons.ContainsKey(effectId)) { return; }

            var effectData = effectsRepository.GetEffect(effectId);
            // An id the repository does not know is logged and gets no icon, leaving the count
            // unchanged.
            if (effectData == null) { Debug.LogError("No effect data  was found for type " + effectId); return; }

            EffectIcon effectIcon = Instantiate(iconReceptablePrefab, containerTranform);
            effectIcon.InitIcon(effectData);
            currentIcons.Add(effectId, effectIcon);

            RefreshNoEffects();
        }

        /// <summary>
        /// Remove an effect from this UI element.
        /// </summary>
        private void RemoveEffect(string effectId)
        {
            // Deactivating an id that has no icon does nothing.
            if (currentIcons.ContainsKey(effectId))
            {
                EffectIcon icon = currentIcons[effectId];
                currentIcons.Remove(effectId);
                Destroy(icon.gameObject);

                RefreshNoEffects();
            }
        }

        private void RefreshNoEffects()
        {
            // The no-effects display is optional and may be left unassigned.
            if (noEffectsDisplay != null)
            {
                noEffectsDisplay.RefreshNoEffects(currentIcons.Count);
            }
        }

        private void OnValidate()
        {
        }
    }
}
