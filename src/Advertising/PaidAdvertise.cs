/*
 * Routes ad display and preload requests to one provider per ad kind, chosen by the requested
 * kind, and keeps a completion callback that fires once when a reward is reported. Before each
 * show it calls the Android activity's initReward with the name of the reward method here. It then
 * gates on internet reachability and a shared countdown.
 */
using System;
using System.Collections.Generic;
using Acme.Advertising.Enums;
using Acme.Advertising.Interfaces;
using UnityEngine;
using Zenject;

namespace Acme.Advertising
{
    public class PaidAdvertise : IAdvertiseManager
    {
        public Action<AdvertiseResult> m_callback;

        /// <summary>
        /// Shared across all ad kinds, so a show of any kind blocks every kind until this countdown
        /// finishes.
        /// </summary>
        private readonly Utils.Countdown _timer = new Utils.Countdown(2f);

        private readonly Dictionary<Advertise, IAdvertiseProvider> _providers =
            new Dictionary<Advertise, IAdvertiseProvider>();

        [Inject]
        public PaidAdvertise(List<IAdvertiseProvider> providers)
        {
            foreach (IAdvertiseProvider provider in providers)
            {
                // Two providers reporting the same Kind abort construction instead of one silently
                // replacing the other.
                if (_providers.ContainsKey(provider.Kind))
                    throw new Exception($"Provider type collision! A \"{provider.Kind}\" type is already registered. ");

                _providers[provider.Kind] = provider;
            }
        }

        private static bool HasInternet => Application.internetReachability != NetworkReachability.NotReachable;

        public AdvertiseResult Show(Advertise advertise, Action<AdvertiseResult> onComplete)
        {
            // Runs before the reachability and timer checks, so the Android call happens even when
            // the show is skipped or refused.
            InitReward("onReward");
            if (!HasInternet)
                return AdvertiseResult.Skipped;
            if (!_timer.Finished())
                return AdvertiseResult.AlreadyShow;
            // The countdown restarts before the provider lookup, so a request for an unregistered
            // kind still blocks the next show.
            _timer.Reset();
            if (!_providers.ContainsKey(advertise))
                throw new Exception("No provider for \"" + advertise + "\" type.");

            m_callback = onComplete;
            return _providers[advertise].Show(onComplete);
          
        }

        public AdvertiseResult Preload(Advertise advertise)
        {
            if (!HasInternet)
                return AdvertiseResult.Skipped;

            if (!_providers.ContainsKey(advertise))
                throw new Exception("No provider for \"" + advertise + "\" type.");

            var provider = _providers[advertise];
            // Only providers that also implement IAdvertisePreload can preload; other providers
            // yield NotSupportedPreload rather than an exception.
            if (!(provider is IAdvertisePreload preload))
                return AdvertiseResult.NotSupportedPreload;

            return preload.Preload();
        }

        public void onReward()
        {
            // The callback is cleared after use, so repeated reward reports after one show invoke
            // it at most once.
            if (m_callback != null)
            {
                m_callback(AdvertiseResult.OnReward);
                m_callback=null;
            }
        }
        public void InitReward(string callbackName)
        {
            using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

            jo.Call("initReward",callbackName);

        }
    }
}
