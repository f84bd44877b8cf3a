/*
 * Misc trading screen contract. It shows prices, morale stability, the slave count and the art
 * collection value, and it prompts with a PurchasePreview for the chosen transaction. It raises
 * PurchaseConfirmRequested, and transactions are chosen through the ITransactionSelector exposed
 * as SelectionMaker.
 */
using System;
using Vellezo.Cent.Characters.NonAbilities;

namespace Vellezo.Cent.Camp.Trading.Misc {
    public interface ITradingMiscView {

        event EventHandler PurchaseConfirmRequested;

        ITransactionSelector SelectionMaker { get; }

        void InitMorale( Morale morale, Stability moraleStability );

        void DisplayPriceSlave( int price );

        void DisplayPriceLuxury( int price );

        void DisplayPriceArt( int price );

        void DisplayPriceFun( int priceSelf, int priceTroop );

        void RefreshStability( Morale morale, Stability moraleStability );

        void RefreshSlavesCount( int count );

        void RefreshArtCollection( int overallValue );

        /// <summary>
        /// Unlike the other prompts, slave buying also gets additional fixed costs alongside its
        /// preview.
        /// </summary>
        void PromptSlaveBuy( PurchasePreview consequence, int additionalFixedCosts );

        void PromptSlaveResell( int price );

        void PromptSlaveFree( PurchasePreview consequence );

        void PromptLuxury( PurchasePreview consequence );

        void PromptArt( PurchasePreview consequence );

        void PromptFunSelf( PurchasePreview consequence );

        void PromptFunTroop( PurchasePreview consequence );

        void StopPrompting();

        void SetConfirmAvailability( bool hasEnoughMoney );
    }
}
