/*
 * Parent object for a tutorial view: Open activates the GameObject and Close deactivates it, each
 * then raising its event with null event args.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using System;
    using UnityEngine;

    public class TutorialContainer : MonoBehaviour
    {
        public event EventHandler Opened;
        public event EventHandler Closed;
        /// <summary>
        /// TutorialFactory instantiates the view under this transform.
        /// </summary>
        public Transform Transform => this.transform;

        public void Open()
        {
            this.gameObject.SetActive(true);
            Opened?.Invoke(this, null);
        }

        public void Close()
        {
            this.gameObject.SetActive(false);
            Closed?.Invoke(this, null);
        }

        private void OnValidate()
        {
        }
    }
}
