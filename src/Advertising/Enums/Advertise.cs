/*
 * Ad formats; each provider names one through Kind, and callers choose by it.
 */
namespace Acme.Advertising.Enums
{
    public enum Advertise
    {
        Interstitial,
        Rewarded
    }
}
