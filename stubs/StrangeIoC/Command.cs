// Stand-in for StrangeIoC: the command base class.
namespace strange.extensions.command.impl
{
    /// <summary>
    /// A command made and injected by the command binder for one trigger, then executed. A
    /// command that must outlive Execute (waiting for a callback) calls Retain, later Release.
    /// </summary>
    public class Command
    {
        internal SignalCommandBinder commandBinder;

        public virtual void Execute()
        {
        }

        public void Retain()
        {
            commandBinder?.Keep(this);
        }

        public void Release()
        {
            commandBinder?.Drop(this);
        }
    }
}
