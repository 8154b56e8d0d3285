/*
 * Turns the callback-style history, publish and subscribe calls of one shared Pubnub client into
 * Task<bool> results. Each method runs on the thread pool and creates the client through
 * PubnubFactory when the static property is still null. It then returns a TaskCompletionSource
 * task that the success callback completes with true and the error callback with false. Task.Run
 * unwraps that inner task, so awaiting a method waits for the first callback, not just for the
 * request to be sent.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalroLix.Backend.Service.ServiceModel.Types;
using RalroLix.Mobile.Foundation;
using Newtonsoft.Json;
using PubNubMessaging.Core;
using ServiceStack;

namespace RalroLix.Mobile.Foundation
{
    public static class PubnubHelper
    {
        /// <summary>
        /// Shared by every method here and settable from outside; a client assigned before the
        /// first call is used instead of a factory-built one.
        /// </summary>
        public static Pubnub PubnubClient
        {
            get;
            set;
        }

        public static Task<bool> FetchPubNubHistoryAsync(string channel, Action Callback = null)
        {
            return Task.Run<bool>(() =>
            {
                var tcs = new TaskCompletionSource<bool>();

                PubnubClient = PubnubClient ?? PubnubFactory.CreatePubNubInstance();

                // Start is now and end is the token for DateTime.MinValue, which is negative
                // because it precedes 1970, so the requested range is as wide as this helper can
                // make it.
                var start = PubnubUtilities.GetPubNubTimeToken(DateTime.UtcNow);
                var end = PubnubUtilities.GetPubNubTimeToken(DateTime.MinValue);

                PubnubClient.DetailedHistory(channel, start, end, 2000, false, (data) =>
                {
                    if (data is List<object>)
                    {
                        var msg = JsonConvert.SerializeObject((((List<object>)data)[0]));
                        Callback?.Invoke();
                        tcs.TrySetResult(true);
                    }
                    // Completes false for any non-list payload; after a list it has no effect,
                    // since only the first TrySetResult sets the result.
                    tcs.TrySetResult(false);
                }, (clientError) =>
                {
                    tcs.TrySetResult(false);
                });

                return tcs.Task;
            });
        }

        public static Task<bool> Publish(string channel, object msg, Action userCallback = null, Action errorCallback = null)
        {
            return Task.Run<bool>(() =>
            {
                var tcs = new TaskCompletionSource<bool>();

                PubnubClient = PubnubClient ?? PubnubFactory.CreatePubNubInstance();

                // userCallback runs on success and errorCallback on failure; the result tells them
                // apart too.
                PubnubClient.Publish(channel, msg, false, (result) =>
                {
                    if (userCallback != null)
                    {
                        userCallback();
                    }

                    tcs.TrySetResult(true);
                }, (error) =>
                {
                    if (errorCallback != null)
                    {
                        errorCallback();
                    }

                    tcs.TrySetResult(false);
                });

                return tcs.Task;
            });
        }

        public static Task<bool> Subscribe(string channel, Action<object> userCallback = null, Action<PubnubClientError> errorCallback = null)
        {
            return Task.Run<bool>(() =>
            {
                var tcs = new TaskCompletionSource<bool>();

                PubnubClient = PubnubClient ?? PubnubFactory.CreatePubNubInstance();

                // The task completes on the first message (true) or the first error (false); the
                // connect callback is empty, so connecting alone never completes it, and later
                // messages still reach userCallback.
                PubnubClient.Subscribe(channel, (subscribeLiveMsg) =>
                {
                    if (userCallback != null)
                    {
                        userCallback(subscribeLiveMsg);
                    }
                    tcs.TrySetResult(true);
                },
                (connectObj) =>
                {

                },
                (error) =>
                {
                    if (errorCallback != null)
                    {
                        errorCallback(error);
                    }
                    tcs.TrySetResult(false);
                });

                return tcs.Task;
            });
        }

        /// <summary>
        /// Uses ServiceStack's Fmt formatting, e.g. user 42 gives realtime_events_42.
        /// </summary>
        public static string GetUserRealTimeEventsChannelName(int userId)
        {
            return "realtime_events_{0}".Fmt(userId);
        }
    }
}
