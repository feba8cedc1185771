/*
 * Sends analytics events to AppMetrica, obtained from its shared instance at construction. Events
 * with data go through a one-level flattening step, where a value that is itself a string-keyed
 * dictionary becomes a JSON-like string. Other values pass through unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using ThirdParty.Japan.Scripts;
using UnityEngine;

namespace Acme.Analytics
{
    public class IOSAnalyticsManager : IAnalyticsProvider
    {
        private readonly IYandexAppMetrica _analytics;

        public IOSAnalyticsManager()
        {
            _analytics = AppMetrica.Instance;
        }

        public void Event(string value)
        {
            _analytics.ReportEvent(value);
        }

        public void Event(string value, Dictionary<string, object> data)
        {
            _analytics.ReportEvent(value, FlattenNestedToJson(data));
        }

        /// <summary>
        /// Example: {"level": 3, "ctx": {"id": 7}} becomes {"level": 3, "ctx": "{\"id\":\"7\"}"};
        /// only the first level of nesting is converted.
        /// </summary>
        private Dictionary<string, object> FlattenNestedToJson(Dictionary<string, object> data)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            foreach (KeyValuePair<string, object> pair in data)
            {
                if (pair.Value is Dictionary<string, object> nested)
                {
                    result.Add(pair.Key, FromDictionaryToJson(nested));
                }
                else
                {
                    result.Add(pair.Key, pair.Value);
                }
            }
            return result;
        }

        private string FromDictionaryToJson(Dictionary<string, object> dictionary)
        {
            // Every key and value is wrapped in quotes as text via string.Format, so numbers and
            // booleans become quoted strings. An empty dictionary yields "{}".
            string[] items =
                dictionary.Select(kvp => string.Format("\"{0}\":\"{1}\"", kvp.Key, kvp.Value)).ToArray();
            return "{" + string.Join(",", items) + "}";

        }

        public void Conversion()
        {
            _analytics.ReportEvent("conversion");
        }
    }
}
