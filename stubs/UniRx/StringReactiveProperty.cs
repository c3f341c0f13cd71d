// Stand-in for UniRx.StringReactiveProperty (UniRx library): ReactiveProperty<string> with the constructors used.
namespace UniRx
{
    public class StringReactiveProperty : ReactiveProperty<string>
    {
        public StringReactiveProperty(string initialValue)
            : base(initialValue)
        {
        }
    }
}
