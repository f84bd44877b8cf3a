using UnityEngine;

namespace Vellezo.Cent.Characters.Traits
{
    /// <summary>
    ///     Creates a <see cref="CenturyValorCalculator" />.
    /// </summary>
    public class CenturyValorFactory : ScriptableObject
    {
        [SerializeField]
        private CenturyValorConfiguration settings;

        /// <summary>
        ///     Creates the pre-configured <see cref="CenturyValorCalculator" />.
        /// </summary>
        /// <returns>Returns a new <see cref="CenturyValorCalculator" /></returns>
        public CenturyValorCalculator MakeCalculator()
        {
            // Every call returns a fresh calculator, but all of them share this one configuration
            // asset.
            return new CenturyValorCalculator(this.settings);
        }

        private void OnValidate()
        {
        }
    }
}
