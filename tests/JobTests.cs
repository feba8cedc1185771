/*
 * Drives PaidAdvertise and IOSAnalyticsManager against the stubs and reads their console output.
 * The tests expect a shown ad to reach the Android bridge, a second Show before the reward to be
 * refused, and preload to ask only providers that can preload. Missing, duplicate or offline cases
 * must throw or skip. Tests run one at a time because they swap Console.Out and change the static
 * reachability.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Acme.Advertising;
using Acme.Advertising.Enums;
using Acme.Advertising.Interfaces;
using Acme.Analytics;
using AdNetwork;
using UnityEngine;
using Xunit;

// Tests share the stand-ins' reachability and the console.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Acme.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Implements only IAdvertiseProvider, giving an Interstitial provider that cannot preload.
        /// </summary>
        private class NoPreloadProvider : IAdvertiseProvider
        {
            public Advertise Kind => Advertise.Interstitial;

            public AdvertiseResult Show(Action<AdvertiseResult> onComplete) => AdvertiseResult.Success;
        }

        private static PaidAdvertise Create(params IAdvertiseProvider[] providers)
        {
            return new PaidAdvertise(new List<IAdvertiseProvider>(providers));
        }

        /// <summary>
        /// Swaps Console.Out for a StringWriter while the action runs and returns everything
        /// written, including bridge calls printed by the stubs.
        /// </summary>
        private static string Printed(Action action)
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            action();
            Console.SetOut(console);
            return output.ToString();
        }

        [Fact]
        public void ShowTellsTheActivityThrottlesAndRewardsOnce()
        {
            PaidAdvertise ads = Create(new AdProvider(Advertise.Rewarded));
            var results = new List<AdvertiseResult>();
            string printed = Printed(() => Assert.Equal(AdvertiseResult.Success, ads.Show(Advertise.Rewarded, results.Add)));
            // The UnityEngine stub prints each Call as method(args), so this checks that
            // initReward was called with "onReward".
            Assert.Contains("initReward(onReward)", printed);
            // A second Show before any reward comes back is refused.
            Assert.Equal(AdvertiseResult.AlreadyShow, ads.Show(Advertise.Rewarded, _ => { }));
            ads.onReward();
            // The reward arrives twice, yet the first callback must get only OnReward, once, and
            // no Success.
            ads.onReward();
            Assert.Equal(new[] { AdvertiseResult.OnReward }, results);
        }

        [Fact]
        public void PreloadAsksOnlyProvidersThatPreload()
        {
            PaidAdvertise ads = Create(new AdProvider(Advertise.Rewarded), new NoPreloadProvider());
            Assert.Equal(AdvertiseResult.Success, ads.Preload(Advertise.Rewarded));
            Assert.Equal(AdvertiseResult.NotSupportedPreload, ads.Preload(Advertise.Interstitial));
        }

        [Fact]
        public void MissingProviderSameKindAndOfflineAreRefused()
        {
            PaidAdvertise ads = Create(new AdProvider(Advertise.Rewarded));
            // Assert.Throws matches the exact type, so these calls must throw System.Exception
            // itself, not a subclass.
            Assert.Throws<Exception>(() => ads.Show(Advertise.Interstitial, null));
            Assert.Throws<Exception>(() => ads.Preload(Advertise.Interstitial));
            // Two providers of one kind must be refused at construction.
            Assert.Throws<Exception>(() => Create(new AdProvider(Advertise.Rewarded), new AdProvider(Advertise.Rewarded)));
            // When offline, both calls must answer Skipped. The finally block restores the value
            // because other tests read the same static field.
            Application.internetReachability = NetworkReachability.NotReachable;
            try
            {
                Assert.Equal(AdvertiseResult.Skipped, ads.Show(Advertise.Rewarded, null));
                Assert.Equal(AdvertiseResult.Skipped, ads.Preload(Advertise.Rewarded));
            }
            finally
            {
                Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            }
        }

        [Fact]
        public void AnalyticsFlattensNestedDataAndReportsConversion()
        {
            IAnalyticsProvider analytics = new IOSAnalyticsManager();
            string printed = Printed(() =>
            {
                analytics.Event("level", new Dictionary<string, object> { ["lvl"] = new Dictionary<string, object> { ["n"] = 3 } });
                analytics.Conversion();
            });
            // The inner dictionary is expected as a JSON string with the number quoted, printed by
            // the stub as key=value.
            Assert.Contains("event level lvl={\"n\":\"3\"}", printed);
            Assert.Contains("event conversion", printed);
        }
    }
}
