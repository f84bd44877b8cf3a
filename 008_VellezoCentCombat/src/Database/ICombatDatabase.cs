/*
 * Stores standalone combat configurations, which are set as a batch and fetched one at a time by
 * string id.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Database
{
    public interface ICombatDatabase
    {
        StandaloneCombatConfiguration GetStandaloneCombat(string id);
        void SetStandaloneCombats(IEnumerable<StandaloneCombatConfiguration> combats);
    }
}
