/*
 * Optional for providers; the tests expect NotSupportedPreload for those without it.
 */
using Acme.Advertising.Enums;

namespace Acme.Advertising.Interfaces
{
    public interface IAdvertisePreload
    {
        AdvertiseResult Preload();
    }
}
