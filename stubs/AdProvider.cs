// Stand-in for the ad network: Show prints the ad; the reward comes back through PaidAdvertise.onReward().
using System;
using Acme.Advertising.Enums;
using Acme.Advertising.Interfaces;

namespace AdNetwork
{
    public class AdProvider : IAdvertiseProvider, IAdvertisePreload
    {
        public AdProvider(Advertise kind)
        {
            Kind = kind;
        }

        public Advertise Kind { get; }

        public AdvertiseResult Show(Action<AdvertiseResult> onComplete)
        {
            Console.WriteLine(Kind + " ad shown");
            return AdvertiseResult.Success;
        }

        public AdvertiseResult Preload()
        {
            return AdvertiseResult.Success;
        }
    }
}
