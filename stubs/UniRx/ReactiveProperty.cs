// Stand-in for UniRx.ReactiveProperty<T> (UniRx library): a value that notifies its subscribers.
// Subscribe sends the current value at once, then every change (setting an equal value sends
// nothing).
using System;
using System.Collections.Generic;

namespace UniRx
{
    public class ReactiveProperty<T> : IObservable<T>
    {
        private T value;

        private List<IObserver<T>> observers = new List<IObserver<T>>();

        public ReactiveProperty()
            : this(default(T))
        {
        }

        public ReactiveProperty(T initialValue)
        {
            value = initialValue;
        }

        public T Value
        {
            get { return value; }
            set
            {
                if (EqualityComparer<T>.Default.Equals(this.value, value))
                {
                    return;
                }
                this.value = value;
                // A snapshot, so subscribers may subscribe or dispose while being notified.
                foreach (IObserver<T> observer in observers.ToArray())
                {
                    if (observers.Contains(observer))
                    {
                        observer.OnNext(value);
                    }
                }
            }
        }

        public IDisposable Subscribe(IObserver<T> observer)
        {
            observers.Add(observer);
            observer.OnNext(value);
            return new AnonymousDisposable(() => observers.Remove(observer));
        }
    }
}
