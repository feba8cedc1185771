/*
 * Reports named events, with or without data, plus a separate conversion event.
 */
using System.Collections.Generic;

namespace Acme.Analytics
{
    public interface IAnalyticsProvider
    {
        void Event(string value);

        void Event(string value, Dictionary<string, object> data);

        void Conversion();
    }
}
