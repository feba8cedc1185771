/*
 * Shows ads of the single format its Kind names.
 */
using System;
using Acme.Advertising.Enums;

namespace Acme.Advertising.Interfaces
{
    public interface IAdvertiseProvider
    {
        Advertise Kind { get; }

        AdvertiseResult Show(Action<AdvertiseResult> onComplete);
    }
}
