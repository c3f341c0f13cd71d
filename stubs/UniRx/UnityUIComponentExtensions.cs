// Stand-in for UniRx.UnityUIComponentExtensions (UniRx library): SubscribeToText writes each value
// of a stream into a UI Text.
using System;
using UnityEngine.UI;

namespace UniRx
{
    public static class UnityUIComponentExtensions
    {
        public static IDisposable SubscribeToText<T>(this IObservable<T> source, Text text)
        {
            return source.Subscribe(x => text.text = x == null ? null : x.ToString());
        }
    }
}
