/*
 * Serializable snapshot of a character's current health. The maximum is not stored, because it is
 * recomputed from attributes when HealthFactoryRecord rebuilds a Health.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Characters.NonAbilities
{
    [Serializable]
    public class HealthRecord : ISerializable
    {
        int currentHealth;

        public HealthRecord(int currentHealth)
        {
            this.currentHealth = currentHealth;
        }

        public HealthRecord(IHealth health)
        {
            this.currentHealth = health.CurrentHealth;
        }

        /// <summary>
        /// Reads the same "health" key that GetObjectData writes.
        /// </summary>
        public HealthRecord(SerializationInfo info, StreamingContext context)
        {
            currentHealth = (int)info.GetValue("health", typeof(int));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("health", currentHealth);
        }

        public int CurrentHealth { get => currentHealth; }
    }
}
