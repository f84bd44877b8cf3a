using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Formation.Decorations
{
    /// <summary>
    /// Valor gained or lost by each person during one battle, summed per character id.
    /// </summary>
    public class BattleValorRegister
    {
        private readonly Dictionary<long, int> valorByPerson;

        public BattleValorRegister()
        {
            valorByPerson = new Dictionary<long, int>();
        }

        /// <summary>
        /// Restores a register saved at a battle checkpoint.
        /// </summary>
        public BattleValorRegister(IReadOnlyCollection<(long, int)> existingRegister) : this()
        {
            foreach ((long personId, int valor) in existingRegister)
            {
                RegisterValor(personId, valor);
            }
        }

        public void RegisterValor(long personId, int valor)
        {
            valorByPerson.TryGetValue(personId, out int current);
            valorByPerson[personId] = current + valor;
        }

        public IReadOnlyCollection<(long personId, int valorRegistered)> ExtractCollection()
        {
            return valorByPerson.Select(p => (p.Key, p.Value)).ToList();
        }
    }
}
