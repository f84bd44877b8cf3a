/*
 * Picks a legionary to receive a weapon prize for a dialogue Lua script. PeopleAboveValor gathers
 * either the notable individuals or all legionaries at or above a valor level, sorted strongest
 * first. GetCanditateId walks that order, skips anyone the prize check says already holds the
 * weapon, and returns the id of the first decorated one.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using PixelCrushers.DialogueSystem;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.Utils;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{
    public class LuaItemPrize : MonoBehaviour
    {
        [SerializeField]
        private EntityAccessor entityLayer;

        private void OnEnable()
        {
            Lua.RegisterFunction("PrizeWeaponCandidate", this, SymbolExtensions.GetMethodInfo(() => GetWeaponCandidateId(string.Empty, 0, false)));
        }

        private void OnDisable()
        {
            UnregisterFunction();
        }

        private void UnregisterFunction()
        {
            Lua.UnregisterFunction("PrizeWeaponCandidate");
        }

        /// <summary>
        /// Returns a double because that is the number type Lua receives, and -1 means no one
        /// qualified.
        /// </summary>
        private double GetWeaponCandidateId(string prizeItemId, double valorReq, bool notableOnly)
        {
            Func<Legionary, bool> alreadyHasPrize = legionary => legionary.ContainedCharacter.Inventory.HasWeapon(prizeItemId, true);
            return GetCanditateId(prizeItemId, valorReq, notableOnly, alreadyHasPrize);
        }


        private double GetCanditateId(string prizeItemId, double valorReq, bool notableOnly, Func<Legionary, bool> alreadyHasPrize)
        {
            // Example: with valorReq 3 and legionaries at level 5 with 40 xp, level 5 with 10 xp
            // and level 3, they are visited in that order. If the first already holds the weapon
            // and the second is decorated, the second one's id comes back.
            IEnumerable<Legionary> candidates = PeopleAboveValor(valorReq.IntegerValue(), notableOnly);
            foreach (Legionary candidate in candidates)
            {
                if (alreadyHasPrize(candidate))
                    continue;

                if (candidate.Decorations.IsDecorated)
                    return candidate.ContainedCharacter.Id;
            }

            return -1;
        }

        private IReadOnlyCollection<Legionary> PeopleAboveValor(int valorReq, bool notableOnly)
        {
            CenturyPersonSet personData = entityLayer.GetCenturyAccessor().GetCenturyPeople();
            List<Legionary> people = new List<Legionary>();

            if (notableOnly)
                people = GetCandidates(personData.NotableIndividuals);
            else
                people = GetCandidates(personData.GetAllLegionaries());

            return people;

            List<Legionary> GetCandidates(IEnumerable<Legionary> legionaries)
            {
                legionaries = legionaries.Where(l => l.Valor.GetLevel() >= valorReq);
                // Level ties are broken by current XP, with both sorted descending, so the
                // strongest candidate is checked first.
                return legionaries.OrderByDescending(l => l.Valor.GetLevel()).ThenByDescending(l => l.Valor.GetCurrentXp()).ToList();
            }
        }

        private void OnValidate()
        {
        }
    }
}
