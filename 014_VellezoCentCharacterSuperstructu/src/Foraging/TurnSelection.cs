/*
 * Mutable holder of the current turn's distance, risk, disposition and centurion presence.
 * ForagingModel shares it by reference with the objects it passes it to, and the setters accept
 * any value, including null.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Foraging {
    
    public class TurnSelection {
        private IDistanceConfiguration          distance;
        private IRiskConfiguration              risk;
        private IDispositionConfiguration       disposition;
        private bool                            isCenturionPresent;


        public TurnSelection(IDistanceConfiguration distance, IRiskConfiguration risk, IDispositionConfiguration disposition) {
            this.distance           = distance;
            this.risk               = risk;
            this.disposition        = disposition;
            // The centurion counts as present until SetCenturionPresence changes it, so individual
            // finds try the centurion first by default.
            isCenturionPresent      = true;
        }

        
        
        public IDistanceConfiguration Distance {
            get => distance;
            set => distance = value;
        }

        public IRiskConfiguration Risk {
            get => risk;
            set => risk = value;
        }

        public IDispositionConfiguration Disposition {
            get => disposition;
            set => disposition = value;
        }

        public bool IsCenturionPresent {
            get => isCenturionPresent;
            set => isCenturionPresent = value;
        }
        
    }
    
}
