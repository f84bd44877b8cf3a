/*
 * Each setter toggles one warning icon. OperationController refreshes only the troops-low,
 * troops-lower and reinforcement-denied icons from its model. It never calls the four stress
 * setters.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Notices
{
    /// <summary>
    /// Non-clickable warning icons.
    /// </summary>
    public interface IWarningNoticeGroup
    {
        void SetNoticeTroopsLow(bool visible);
        void SetNoticeTroopsLower(bool visible);
        void SetNoticeReinforcementDenied(bool visible);
        void SetNoticeStressPlayer(bool visible);
        void SetNoticeStressLimitPlayer(bool visible);
        void SetNoticeStressCentury(bool visible);
        void SetNoticeStressLimitCentury(bool visible);
    }
}
