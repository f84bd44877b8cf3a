/*
 * Attaches a commitment to a GameObject at runtime; it stays null until something assigns it.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments
{
    public class CommitmentCarrier : MonoBehaviour
    {

        public ICommitment Commitment { get; set; }

    }
}
