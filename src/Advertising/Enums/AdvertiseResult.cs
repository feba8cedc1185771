/*
 * Outcomes returned by show and preload calls and passed to completion callbacks.
 */
namespace Acme.Advertising.Enums
{
    public enum AdvertiseResult
    {
        Success,
        Skipped,
        AlreadyShow,
        NotSupportedPreload,
        OnReward
    }
}
