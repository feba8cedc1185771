/*
 * Shows or preloads an ad by format; Show's callback gets a later outcome.
 */
using System;
using Acme.Advertising.Enums;

namespace Acme.Advertising.Interfaces
{
    public interface IAdvertiseManager
    {
        AdvertiseResult Show(Advertise advertise, Action<AdvertiseResult> onComplete);

        AdvertiseResult Preload(Advertise advertise);
    }
}
