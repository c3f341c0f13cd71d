// Stand-in for UniRx.IntReactiveProperty (UniRx library): ReactiveProperty<int> with the constructors used.
namespace UniRx
{
    public class IntReactiveProperty : ReactiveProperty<int>
    {
        public IntReactiveProperty()
        {
        }

        public IntReactiveProperty(int initialValue)
            : base(initialValue)
        {
        }
    }
}
