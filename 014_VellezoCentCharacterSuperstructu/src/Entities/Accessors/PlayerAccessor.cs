/*
 * Single access point to the current player. It holds at most one Player, created by
 * CreateNewPlayer, and exposes the character, stats, trackers, opinions, traits, rank, names,
 * decorations, finances, property, sacrifice and history through thin getters and setters. Every
 * member except HasPlayer, Broadcaster and CreateNewPlayer dereferences the player, so each one
 * throws NullReferenceException until a player exists. The PlayerBroadcaster passed in lasts as
 * long as the accessor and is moved to each new player.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Acquisitions;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Accessors
{
    public class PlayerAccessor
    {
        //Constructor

        internal PlayerAccessor(PlayerBroadcaster broadcaster)
        {
            this.broadcaster = broadcaster;
        }

        //Fields
        private readonly PlayerBroadcaster broadcaster;
        private Player player = null;

        //Properties

        public bool HasPlayer => player != null;
        public PlayerBroadcaster Broadcaster => broadcaster;

        //Methods

        public void CreateNewPlayer(PlayerInitializer playerInitializer, CharacterInitializer characterInitializer)
        {
            // Order: detach from the old player (UnlistenPlayer ignores the null of the first
            // call), build the new Player, raise PlayerCreated with it, then attach handlers.
            // PlayerCreated handlers can already read the new player through this accessor.
            // However, a Ko, rank, altar or property event raised during those handlers is not
            // relayed yet.
            broadcaster.UnlistenPlayer(player);
            player = new Player(playerInitializer, characterInitializer);

            broadcaster.OnPlayerCreated(player);
            broadcaster.ListenPlayer(player);
        }

        public Character GetCharacter()
        {
            return player.ContainedCharacter;
        }

        public IAttributeSetLevelable GetAttributesLevelable()
        {
            return player.TrainablePerson.Attributes;
        }

        public ISkillSetLevelable GetSkillsLevelable()
        {
            return player.TrainablePerson.Skills;
        }

        public Stress GetStressTracker()
        {
            return player.StressTracker;
        }

        public Stability GetMoraleStability()
        {
            return player.MoraleStability;
        }

        public OpinionSet GetOpinions()
        {
            return player.Opinions;
        }

        public TraitSet GetTraits()
        {
            return player.Traits;
        }

        public ExpertiseTrackerPlayer GetExpertiseTracker()
        {
            return player.ExpertiseTracker;
        }

        /// <summary>
        /// Goes through GetCharacter, so the inventory returned is the contained character's
        /// inventory.
        /// </summary>
        public CharInventory GetInventory()
        {
            return GetCharacter().Inventory;
        }

        public ICenturionRank GetRank()
        {
            return player.Rank;
        }

        public void SetRank(ICenturionRank newRank)
        {
            player.Rank = newRank;
        }

        public PlayerBackstory GetBackstory()
        {
            return player.Backstory;
        }

        public WoundedEnemiesRegister GetWoundedEnemies()
        {
            return player.WoundedEnemies;
        }

        public DecorationCase GetDecorations()
        {
            return player.Decorations;
        }

        public Wage GetWage()
        {
            return player.Wage;
        }

        public PersonalProperty GetPersonalProperty()
        {
            return player.PersonalProperty;
        }

        public PendingSacrifice GetPendingSacrifice()
        {
            return player.PendingSacrifice;
        }

        public void SetPendingSacrifice(PendingSacrifice pendingSacrifice)
        {
            player.PendingSacrifice = pendingSacrifice;
        }

        public ErectedAltarsHistory GetPreviousAltars()
        {
            return player.PreviouslyBuiltAltars;
        }

        public ArchivedCenturySet GetPastCenturies()
        {
            return player.PastCenturies;
        }

        /// <summary>
        /// Matching is by character Id, not by reference: any Character whose Id equals the
        /// player's counts as the player. A null character throws.
        /// </summary>
        public bool IsPlayer(Character character)
        {
            return character.Id == player.ContainedCharacter.Id;
        }

        /// <summary>
        /// DecorationAssignmentModel uses this overload to decide whether an award is the player's
        /// own.
        /// </summary>
        public bool IsPlayer(long characterId)
        {
            return characterId == player.ContainedCharacter.Id;
        }

        public string GetPraenomen()
        {
            return player.Praenomen;
        }

        public string GetNomen()
        {
            return player.Nomen;
        }

        public string GetCognomen()
        {
            return player.Cognomen;
        }

        /// <summary>
        /// The full name comes from the contained character, whereas the praenomen, nomen and
        /// cognomen getters above read from the Player itself.
        /// </summary>
        public string GetName()
        {
            return player.ContainedCharacter.Name;
        }

        public string GetSimplifiedName()
        {
            return player.ContainedCharacter.CharacterNameContainer.GetSimplifiedName();
        }

        public bool IsSameAsPlayerNomen(IPlayerNameComparer nameComparer, string nomenToCompare)
        {
            return player.IsSameAsPlayerNomen(nameComparer, nomenToCompare);
        }

        public IHealthLossCause GetKoCause()
        {
            return player.KoCause;
        }

        public bool GetDemotedFromCenturion()
        {
            return player.DemotedFromCenturion;
        }

        /// <summary>
        /// Only sets the flag; no event is raised and the rank is left unchanged. This accessor
        /// offers no way to clear the flag.
        /// </summary>
        public void DemoteFromCenturion()
        {
            player.DemotedFromCenturion = true;
        }
    }
}
