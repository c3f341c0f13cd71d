// Stand-in for UniRx's observable sources (UniRx library): an IObservable<T> whose Subscribe runs
// a function. Used by the operators in Observable.
using System;

namespace UniRx
{
    internal sealed class AnonymousObservable<T> : IObservable<T>
    {
        private readonly Func<IObserver<T>, IDisposable> subscribe;

        public AnonymousObservable(Func<IObserver<T>, IDisposable> subscribe)
        {
            this.subscribe = subscribe;
        }

        public IDisposable Subscribe(IObserver<T> observer)
        {
            return subscribe(observer);
        }
    }
}
