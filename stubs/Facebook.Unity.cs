// Stand-in for the Facebook SDK for Unity: no Facebook service is reached here. Init calls its init
// callback; LogAppEvent writes the event and its parameters to the log.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        string RawResult { get; }
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Action onInitComplete, Action<bool> onHideUnity, string authResponse)
        {
            IsInitialized = true;
            onInitComplete();
        }

        public static void LogAppEvent(string logEvent, float? valueToSum, Dictionary<string, object> parameters)
        {
            Debug.Log("FB event " + logEvent + " " + string.Join(", ", parameters));
        }
    }
}
