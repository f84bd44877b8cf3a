/*
 * Applies a batch of pending decorations and reports the results. AssignDecorations takes each
 * distinct character id and resolves it to either the player or a member of the current century.
 * It adds every decoration pending for that id to the character's DecorationCase and raises the
 * player's opinions. It returns one presentation row per applied decoration. Player and century
 * are read through the shared EntityAccessor, so both must already exist when it runs.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.Levelable;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    public class DecorationAssignmentModel
    {
        public DecorationAssignmentModel(EntityAccessor entityAccessor, IReadOnlyCollection<DecorationAssignmentPending> decorationsToAssign)
        {
            this.entityAccessor = entityAccessor;
            this.decorationsToAssign = decorationsToAssign;
        }

        private EntityAccessor entityAccessor;
        private IReadOnlyCollection<DecorationAssignmentPending> decorationsToAssign;

        public IReadOnlyCollection<DecorationAssignmentPresentation> AssignDecorations()
        {
            List<DecorationAssignmentPresentation> presentations = new List<DecorationAssignmentPresentation>();

            PlayerAccessor playerAccessor = entityAccessor.GetPlayerAccessor();
            CenturyAccessor centuryAccessor = entityAccessor.GetCenturyAccessor();

            // Distinct means each recipient is looked up once, and the inner loop then applies all
            // of that recipient's decorations. Example: pending ids 7, 7, 9 give two outer passes;
            // id 7 produces two rows and id 9 produces one.
            foreach (long characterId in decorationsToAssign.Select(dta => dta.CharacterId).Distinct())
            {
                string characterName;
                DecorationCase decorationCase;
                bool playerIsRecipient = playerAccessor.IsPlayer(characterId);

                if (playerIsRecipient)
                {
                    characterName = playerAccessor.GetName();
                    decorationCase = playerAccessor.GetDecorations();
                }
                else
                {
                    // An id that is neither the player nor found in the century is logged and
                    // skipped, together with all its decorations, and yields no rows.
                    if (!centuryAccessor.GetCenturyPeople().TryGetById(characterId, out Legionary recipient))
                    {
                        Debug.LogWarning($"Trying to assign a decoration to a character " +
                            $"with id \"{characterId}\", but the characteris not present in the century");
                        continue;
                    }

                    characterName = recipient.LegionaryName.GetCharacterName();
                    decorationCase = recipient.Decorations;
                }


                foreach (DecorationAssignmentPending decorationToAssign in decorationsToAssign.Where(dta => dta.CharacterId == characterId))
                {
                    Decoration decoration = decorationToAssign.Decoration;
                    decorationCase.AddDecoration(decoration);

                    // Opinion gains always go to the player's opinions, whoever wins the
                    // decoration. Example: a decoration with OpinionCaesar 5 and
                    // OpinionCaesarSubordinate 2 adds 5 Caesar xp when the player wins it and 2
                    // when a century member does.
                    int opinionCaesarGain;
                    if (playerIsRecipient)
                        opinionCaesarGain = decoration.OpinionCaesar;
                    else
                        opinionCaesarGain = decoration.OpinionCaesarSubordinate;
                    ((ILevelableWrapper)playerAccessor.GetOpinions().Caesar).ModifyXp(opinionCaesarGain);

                    // Troop opinion changes only for the player's own decorations, so rows for
                    // subordinates report a Troop gain of 0.
                    int opinionTroopGain = 0;
                    if (playerIsRecipient) {
                        opinionTroopGain = decoration.OpinionTroop;
                        ((ILevelableWrapper)playerAccessor.GetOpinions().Troop).ModifyXp(decoration.OpinionTroop);
                    
                    }

                    // The row's description is the decoration's default reason, and the two gains
                    // are the amounts actually applied above.
                    presentations.Add(new DecorationAssignmentPresentation(characterName,
                        decoration.DefaultReason, decoration.Icon, opinionCaesarGain, opinionTroopGain));
                }
            }

            return presentations;
        }
    }
}
