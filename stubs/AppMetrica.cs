// Stand-in for the AppMetrica analytics plugin: each event is printed on one line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ThirdParty.Japan.Scripts
{
    public interface IYandexAppMetrica
    {
        void ReportEvent(string message);

        void ReportEvent(string message, Dictionary<string, object> parameters);
    }

    public class AppMetrica : IYandexAppMetrica
    {
        public static IYandexAppMetrica Instance { get; } = new AppMetrica();

        public void ReportEvent(string message)
        {
            Console.WriteLine("event " + message);
        }

        public void ReportEvent(string message, Dictionary<string, object> parameters)
        {
            Console.WriteLine("event " + message + " " + string.Join(" ", parameters.Select(p => p.Key + "=" + p.Value)));
        }
    }
}
