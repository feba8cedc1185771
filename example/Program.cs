// The host's part: what Zenject, the game and the Android side would do.
using System;
using System.Collections.Generic;
using Acme.Advertising;
using Acme.Advertising.Enums;
using Acme.Advertising.Interfaces;
using Acme.Analytics;
using AdNetwork;

// The one provider handles rewarded ads only, so every call here asks for Advertise.Rewarded.
var ads = new PaidAdvertise(new List<IAdvertiseProvider> { new AdProvider(Advertise.Rewarded) });
Action<AdvertiseResult> callback = result => Console.WriteLine("Callback: " + result);
Console.WriteLine("Preload: " + ads.Preload(Advertise.Rewarded));
Console.WriteLine("Show: " + ads.Show(Advertise.Rewarded, callback));
// Plays the Android side sending the reward back, between the two Show calls.
ads.onReward();
Console.WriteLine("Show again: " + ads.Show(Advertise.Rewarded, callback));

IAnalyticsProvider analytics = new IOSAnalyticsManager();
analytics.Event("start");
// The event data nests one dictionary in another, the case the analytics test checks.
analytics.Event("level", new Dictionary<string, object> { ["lvl"] = new Dictionary<string, object> { ["n"] = 3 } });
analytics.Conversion();
