// Stand-in for UniRx.BoolReactiveProperty (UniRx library): ReactiveProperty<bool> with the constructors used.
namespace UniRx
{
    public class BoolReactiveProperty : ReactiveProperty<bool>
    {
        public BoolReactiveProperty()
        {
        }
    }
}
