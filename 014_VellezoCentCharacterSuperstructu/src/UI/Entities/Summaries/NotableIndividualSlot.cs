/*
 * A century person slot for a notable individual that swaps its background sprite between present
 * and empty. It can also offer a button that asks for a new person to be generated. LoadIndividual
 * and Awake both set the slot status and share an isInitialized flag under one lock, so whichever
 * runs first decides the initial state. If LoadIndividual runs before Awake, Awake keeps the
 * loaded state instead of resetting the slot to empty.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public class NotableIndividualSlot : CenturyPersonSlot
    {
        [SerializeField] private Image imgSlot;
        [SerializeField] private NotableIndividualSpriteSet sprites;
        [SerializeField] private Button btnGenerateNew;

        /// <summary>
        /// Mirrors the last status passed to SetSlotStatus; it starts as true before any status is
        /// set.
        /// </summary>
        private bool isEmpty = true;
        /// <summary>
        /// Set by both LoadIndividual and Awake; it lets Awake skip its default empty status when
        /// an individual was already loaded.
        /// </summary>
        private bool isInitialized = false;
        private readonly object locker = new object();

        public event EventHandler<PersonGenerationRequestedEventArgs> PersonGenerationRequested;

        public bool IsEmpty { get => isEmpty; }

        public void LoadIndividual(Legionary individual)
        {
            lock (locker)
            {
                // A null individual clears the slot rather than being treated as an error.
                if (individual != null)
                {
                    SetSlotStatus(false);
                    LoadLegionary(individual);
                }
                else
                {
                    SetSlotStatus(true);
                }

                isInitialized = true;
            }
        }

        public void AllowGenerate(bool isAllowed)
        {
            // isChangeDisallowed comes from the base class and overrides isAllowed: with isAllowed
            // true but changes disallowed, the button still hides.
            btnGenerateNew.gameObject.SetActive(isAllowed && !isChangeDisallowed);
        }

        protected override void Awake()
        {
            lock (locker)
            {
                base.Awake();
                btnGenerateNew.onClick.AddListener(OnGenerateRequested);

                if (!isInitialized)
                {
                    SetSlotStatus(true);
                    isInitialized = true;
                }
            }
        }

        /// <summary>
        /// The base status is applied first, then the sprite and the cached flag are updated to the
        /// same value.
        /// </summary>
        protected override void SetSlotStatus(bool isEmpty)
        {
            base.SetSlotStatus(isEmpty);

            imgSlot.sprite = isEmpty ? sprites.Empty : sprites.Present;
            
            this.isEmpty = isEmpty;
        }

        private void OnGenerateRequested()
        {
            // No person data travels with the request; the args carry null and the sender
            // identifies the slot.
            PersonGenerationRequested?.Invoke(this, new PersonGenerationRequestedEventArgs(null));
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
