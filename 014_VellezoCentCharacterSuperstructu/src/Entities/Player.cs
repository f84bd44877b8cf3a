/*
 * Aggregates what the game tracks about the player: name, the Character used in play, the
 * trainable entity behind its attributes and skills, morale stability, stress, traits, opinions,
 * expertise, backstory, deeds, wage, property, altar history, archived centuries, rank and
 * knockout cause. The constructor builds these from a PlayerInitializer and a CharacterInitializer
 * and wires them to each other. Afterwards rank, pending sacrifice and the demotion flag can be
 * set from outside, and name checks go through IsSameAsPlayerNomen, which hands the stored
 * PlayerName to an IPlayerNameComparer.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Acquisitions;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Traits;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public class Player
    {
        private readonly PlayerName                   playerName;
        private readonly Character                    character;
        private readonly TrainableEntity              trainablePerson;
        private readonly HealthConstitutionMonitor    healthConstitutionMonitor;
        private readonly Stress                       stressTracker;
        private readonly Stability                    moraleStability;
        private readonly TraitSet                     traits;
        private readonly OpinionSet               opinions;
        private readonly ExpertiseTrackerPlayer       expertiseTracker;
        private readonly PlayerBackstory              backstory;
        private readonly DeedsRegister                deeds;
        private readonly Wage                         wage;
        private readonly PersonalProperty             personalProperty;
        private readonly ErectedAltarsHistory         previouslyBuiltAltars;
        /// <summary>
        /// The fields from here down are not readonly: rank, pending sacrifice and the demotion
        /// flag have setters, and koCause is replaced by Health_Ko.
        /// </summary>
        private          ICenturionRank               rank;
        private          ArchivedCenturySet           pastCenturies;
        private          PendingSacrifice             pendingSacrifice;
        private          IHealthLossCause             koCause;
        private          bool                         demotedFromCenturion;


        /// <summary>
        /// Raised by the Rank setter on every assignment, even when the new rank equals the old
        /// one, with empty event args.
        /// </summary>
        public event EventHandler RankChanged;


        public Player(PlayerInitializer playerInitializer, CharacterInitializer characterInitializer)
        {
            playerName       = playerInitializer.PlayerName;
            trainablePerson  = playerInitializer.TrainableEntity;
            moraleStability  = new Stability(playerInitializer.StabilitySettings);
            traits           = playerInitializer.Traits;
            opinions         = playerInitializer.Opinions;
            expertiseTracker = playerInitializer.ExpertiseTracker;
            backstory        = playerInitializer.PlayerPast;
            rank             = playerInitializer.InitialRank;

            // The character must exist before the following steps, which reach into its inventory
            // and non-ability stats.
            var characterBuilder = new PlayableCharacterBuilder(trainablePerson);
            character = characterBuilder.MakeCharacter(playerName, characterInitializer);
            character.Inventory.SetRestriction(playerInitializer.EqRestriction);

            // The stress tracker is created once and handed to fatigue as its stress reader, so
            // fatigue and the exposed StressTracker use the same object.
            stressTracker = playerInitializer.StressFactory.MakeStress();
            character.NonAbilityStats.Fatigue.SetStressReader(stressTracker);
            healthConstitutionMonitor
                = new HealthConstitutionMonitor(character.NonAbilityStats.Health, trainablePerson.Attributes.LevelableConstitution);

            wage = new Wage(playerInitializer.GlobalVarsAccessor);
            // Starting money is added through ChangeMoney on top of whatever the newly built
            // inventory already holds.
            character.Inventory.Money.ChangeMoney(playerInitializer.InitialMoney);
            deeds = new DeedsRegister();

            // Subscribes this player's deeds register to the broadcaster; WoundedEnemies and
            // Decorations are read from the same register.
            playerInitializer.DeedsBroadcaster.ListenPlayer(deeds);

            // The stability settings feed both moraleStability above and, through their Modifiers,
            // the personal property.
            personalProperty = new PersonalProperty(playerInitializer.StabilitySettings.Modifiers, playerInitializer.AdditionalCosts);

            previouslyBuiltAltars = new ErectedAltarsHistory();

            pastCenturies = new ArchivedCenturySet();

            // Starts as a null-object cause rather than null, so KoCause can be read before any
            // knockout; Health_Ko replaces it on each Ko event.
            koCause = new HealthLossCauseNull();
            character.NonAbilityStats.Health.Ko += Health_Ko;

            demotedFromCenturion = false;
        }


        public string                    Praenomen        => playerName.Praenomen;
        public string                    Nomen            => playerName.Nomen;
        public string                    Cognomen         => playerName.Cognomen;
        public Character                  ContainedCharacter  => character;
        public TrainableEntity            TrainablePerson       => trainablePerson;
        public Stress          StressTracker    => stressTracker;
        public Stability          MoraleStability  => moraleStability;
        public TraitSet                  Traits           => traits;
        public OpinionSet              Opinions         => opinions;
        public ExpertiseTrackerPlayer     ExpertiseTracker => expertiseTracker;
        public ICenturionRank              Rank             { get => rank; set { rank = value; RankChanged?.Invoke(this, EventArgs.Empty); } }
        public PlayerBackstory            Backstory        => backstory;
        public WoundedEnemiesRegister        WoundedEnemies   => deeds.WoundedEnemies;
        public DecorationCase      Decorations      => deeds.Decorations;
        public Wage                       Wage          => wage;
        public PersonalProperty            PersonalProperty => personalProperty;
        public ErectedAltarsHistory         PreviouslyBuiltAltars => previouslyBuiltAltars;
        public ArchivedCenturySet        PastCenturies => pastCenturies;
        /// <summary>
        /// Has no initial value, so it stays null until something assigns it.
        /// </summary>
        public PendingSacrifice              PendingSacrifice  { get => pendingSacrifice; set => pendingSacrifice = value; }
        public IHealthLossCause            KoCause          => koCause;
        public bool                   DemotedFromCenturion { get => demotedFromCenturion; set => demotedFromCenturion = value; }


        public bool IsSameAsPlayerNomen(IPlayerNameComparer nameComparer, string nomenToCompare)
        {
            return nameComparer.IsTheSameNomen(playerName, nomenToCompare);
        }


        /// <summary>
        /// Keeps only the latest cause, overwriting any earlier one.
        /// </summary>
        private void Health_Ko(object sender, IHealthLossCause koCause)
        {
            this.koCause = koCause;
        }
    }
}
