// Stand-in for UniRx.Triggers.ObservableDestroyTrigger (UniRx library): the component that
// DisposableExtensions.AddTo puts on an object; when the object is destroyed it disposes what was
// added. The disposables are kept outside the component, so a copy made by Instantiate owns none.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniRx.Triggers
{
    public class ObservableDestroyTrigger : MonoBehaviour
    {
        private static readonly Dictionary<object, List<IDisposable>> disposables =
            new Dictionary<object, List<IDisposable>>(ReferenceEqualityComparer.Instance);

        internal void Add(IDisposable disposable)
        {
            List<IDisposable> list;
            if (!disposables.TryGetValue(this, out list))
            {
                list = new List<IDisposable>();
                disposables.Add(this, list);
            }
            list.Add(disposable);
        }

        private void OnDestroy()
        {
            List<IDisposable> list;
            if (disposables.TryGetValue(this, out list))
            {
                disposables.Remove(this);
                foreach (IDisposable disposable in list)
                {
                    disposable.Dispose();
                }
            }
        }
    }
}
