// Stand-in for UniRx.Observable (UniRx library): the factories and operators the game chains.
// Timer and EveryUpdate run as coroutines of the MainThreadDispatcher, so they follow the frame
// loop and Time.deltaTime (scaled time), counting from the frame after they are subscribed.
using System;
using System.Collections;
using UnityEngine;

namespace UniRx
{
    public static class Observable
    {
        /// <summary>
        /// Sends 0 once the due time has passed, then completes.
        /// </summary>
        public static IObservable<long> Timer(TimeSpan dueTime)
        {
            return new AnonymousObservable<long>(observer =>
            {
                AnonymousDisposable cancel = new AnonymousDisposable();
                MainThreadDispatcher.StartRoutine(TimerRoutine((float)dueTime.TotalSeconds, observer, cancel));
                return cancel;
            });
        }

        /// <summary>
        /// Sends 0, 1, 2... once a frame, from the next frame on.
        /// </summary>
        public static IObservable<long> EveryUpdate()
        {
            return new AnonymousObservable<long>(observer =>
            {
                AnonymousDisposable cancel = new AnonymousDisposable();
                MainThreadDispatcher.StartRoutine(EveryUpdateRoutine(observer, cancel));
                return cancel;
            });
        }

        public static IObservable<T> Where<T>(this IObservable<T> source, Func<T, bool> predicate)
        {
            return new AnonymousObservable<T>(observer => source.Subscribe(new AnonymousObserver<T>(
                x =>
                {
                    // A predicate that throws here throws out of the source's OnNext, whereas
                    // UniRx's Where catches the exception, passes it to the observer's OnError and
                    // ends the subscription.
                    if (predicate(x))
                    {
                        observer.OnNext(x);
                    }
                },
                observer.OnError, observer.OnCompleted)));
        }

        /// <summary>
        /// Subscribes to the source again each time it completes, until disposed.
        /// </summary>
        public static IObservable<T> Repeat<T>(this IObservable<T> source)
        {
            return new AnonymousObservable<T>(observer =>
            {
                IDisposable current = null;
                AnonymousDisposable subscription = new AnonymousDisposable(() =>
                {
                    if (current != null)
                    {
                        current.Dispose();
                    }
                });
                Action subscribe = null;
                subscribe = () =>
                {
                    if (!subscription.IsDisposed)
                    {
                        current = source.Subscribe(new AnonymousObserver<T>(observer.OnNext, observer.OnError, subscribe));
                    }
                };
                subscribe();
                return subscription;
            });
        }

        /// <summary>
        /// Passes the source on for the given time, then completes and leaves the source.
        /// </summary>
        public static IObservable<T> Take<T>(this IObservable<T> source, TimeSpan duration)
        {
            return new AnonymousObservable<T>(observer =>
            {
                IDisposable sourceSubscription = null;
                IDisposable timerSubscription = null;
                AnonymousDisposable subscription = new AnonymousDisposable(() =>
                {
                    timerSubscription.Dispose();
                    if (sourceSubscription != null)
                    {
                        sourceSubscription.Dispose();
                    }
                });
                Action complete = () =>
                {
                    if (!subscription.IsDisposed)
                    {
                        subscription.Dispose();
                        observer.OnCompleted();
                    }
                };
                timerSubscription = Timer(duration).Subscribe(new AnonymousObserver<long>(_ => complete()));
                sourceSubscription = source.Subscribe(new AnonymousObserver<T>(
                    x =>
                    {
                        if (!subscription.IsDisposed)
                        {
                            observer.OnNext(x);
                        }
                    },
                    observer.OnError, complete));
                return subscription;
            });
        }

        private static IEnumerator TimerRoutine(float dueSeconds, IObserver<long> observer, AnonymousDisposable cancel)
        {
            float elapsed = 0f;
            do
            {
                yield return null;
                if (cancel.IsDisposed)
                {
                    yield break;
                }
                elapsed += Time.deltaTime;
            }
            while (elapsed < dueSeconds);

            observer.OnNext(0L);
            if (!cancel.IsDisposed)
            {
                observer.OnCompleted();
            }
        }

        private static IEnumerator EveryUpdateRoutine(IObserver<long> observer, AnonymousDisposable cancel)
        {
            long count = 0;
            while (true)
            {
                yield return null;
                if (cancel.IsDisposed)
                {
                    yield break;
                }
                observer.OnNext(count++);
            }
        }
    }
}
