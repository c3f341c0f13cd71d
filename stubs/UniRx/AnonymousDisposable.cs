// Stand-in for UniRx's disposables (UniRx library): a disposable that runs an action once and
// remembers that it was disposed. Used by the operators of this folder.
using System;

namespace UniRx
{
    internal sealed class AnonymousDisposable : IDisposable
    {
        private Action dispose;

        public AnonymousDisposable(Action dispose = null)
        {
            this.dispose = dispose;
        }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            IsDisposed = true;
            Action action = dispose;
            dispose = null;
            if (action != null)
            {
                action();
            }
        }
    }
}
