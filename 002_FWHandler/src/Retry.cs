/*
 * Runs an action until it succeeds or a set number of attempts has failed, sleeping between
 * attempts.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace FWHandler
{
    public static class Retry
    {
        public static void Do(
        Action action,
        TimeSpan retryInterval,
        int maxAttemptCount = 3)
        {
            // Wraps the void action in a Func returning null, so both overloads share one loop.
            Do<object>(() =>
            {
                action();
                return null;
            }, retryInterval, maxAttemptCount);
        }

        public static T Do<T>(
            Func<T> action,
            TimeSpan retryInterval,
            int maxAttemptCount = 3)
        {
            var exceptions = new List<Exception>();

            // With a count of 3 and an interval of 2 s, the action runs at most three times,
            // sleeping 2 s before the second and third tries. A count of zero or less skips the
            // loop.
            for (int attempted = 0; attempted < maxAttemptCount; attempted++)
            {
                try
                {
                    if (attempted > 0)
                    {
                        Thread.Sleep(retryInterval);
                    }
                    return action();
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                }
            }
            // Each caught exception is kept, in order, as an inner exception.
            throw new AggregateException(exceptions);
        }

    }
}
