using System.Diagnostics;

namespace Acme.Utils
{
    // Finished until the first Reset(), then once the seconds have passed since the last one.
    public class Countdown
    {
        private readonly float _seconds;
        private Stopwatch _stopwatch;

        public Countdown(float seconds)
        {
            _seconds = seconds;
        }

        public bool Finished()
        {
            return _stopwatch == null || _stopwatch.Elapsed.TotalSeconds >= _seconds;
        }

        public void Reset()
        {
            _stopwatch = Stopwatch.StartNew();
        }
    }
}
