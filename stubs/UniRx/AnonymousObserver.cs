// Stand-in for UniRx's observers (UniRx library): an IObserver<T> made of three actions. An error
// without a handler is thrown, like UniRx does.
using System;

namespace UniRx
{
    internal sealed class AnonymousObserver<T> : IObserver<T>
    {
        private readonly Action<T> onNext;
        private readonly Action<Exception> onError;
        private readonly Action onCompleted;

        public AnonymousObserver(Action<T> onNext, Action<Exception> onError = null, Action onCompleted = null)
        {
            this.onNext = onNext;
            this.onError = onError;
            this.onCompleted = onCompleted;
        }

        public void OnNext(T value)
        {
            onNext(value);
        }

        public void OnError(Exception error)
        {
            if (onError == null)
            {
                throw error;
            }
            onError(error);
        }

        public void OnCompleted()
        {
            if (onCompleted != null)
            {
                onCompleted();
            }
        }
    }
}
