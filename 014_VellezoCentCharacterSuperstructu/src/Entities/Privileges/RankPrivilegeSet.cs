/*
 * Asset holding the privilege groups. GetById returns the first group whose ranks contain the id,
 * so the earlier group wins when a rank appears in two, and an unknown id gives null.
 */
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Privileges
{
    public class RankPrivilegeSet : ScriptableObject, IRankPrivilegeSet
    {
        [SerializeField] private RankPrivilege[] privileges;

        public RankPrivilege GetById(string rankId)
        {
            return privileges.FirstOrDefault(p => p.HasId(rankId));
        }

        private void OnValidate()
        {
        }
    }
}
