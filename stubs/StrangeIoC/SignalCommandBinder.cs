// Stand-in for StrangeIoC: binds signals (and context events) to commands.
using System;
using System.Collections.Generic;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.signal.impl;

namespace strange.extensions.command.impl
{
    /// <summary>
    /// On each dispatch of a bound signal, makes a new instance of each bound command, injects it
    /// (the signal's payload values by their types, everything else from the injection binder) and
    /// executes it.
    /// </summary>
    public class SignalCommandBinder
    {
        private readonly InjectionBinder injectionBinder;
        private readonly Dictionary<object, CommandBinding> bindings = new Dictionary<object, CommandBinding>();
        private readonly HashSet<Command> retained = new HashSet<Command>();

        public SignalCommandBinder(InjectionBinder injectionBinder)
        {
            this.injectionBinder = injectionBinder;
        }

        /// <summary>
        /// Binds the signal type; it is also bound as a singleton in the injection binder (unless
        /// bound already), so every [Inject] of it gets the instance that runs the commands.
        /// </summary>
        public CommandBinding Bind<TSignal>() where TSignal : BaseSignal
        {
            Type signalType = typeof(TSignal);
            if (bindings.TryGetValue(signalType, out CommandBinding existing))
            {
                return existing;
            }
            if (!injectionBinder.HasBinding(signalType))
            {
                injectionBinder.Bind<TSignal>().ToSingleton();
            }
            TSignal signal = injectionBinder.GetInstance<TSignal>();
            Type[] types = signal.GetTypes();
            if (new HashSet<Type>(types).Count != types.Length)
            {
                throw new InjectionException(signalType.FullName + ": a signal bound to commands cannot carry two values of one type");
            }
            CommandBinding binding = new CommandBinding();
            bindings[signalType] = binding;
            signal.AddCommandListener(payload => ReactTo(signalType, types, payload));
            return binding;
        }

        /// <summary>Binds a trigger that is not a signal, such as <c>ContextEvent.START</c>.</summary>
        public CommandBinding Bind(object trigger)
        {
            if (!bindings.TryGetValue(trigger, out CommandBinding binding))
            {
                binding = new CommandBinding();
                bindings[trigger] = binding;
            }
            return binding;
        }

        /// <summary>Runs the commands bound to a trigger without payload.</summary>
        public void ReactTo(object trigger)
        {
            ReactTo(trigger, new Type[0], new object[0]);
        }

        private void ReactTo(object trigger, Type[] types, object[] payload)
        {
            if (!bindings.TryGetValue(trigger, out CommandBinding binding))
            {
                return;
            }
            Dictionary<Type, object> values = new Dictionary<Type, object>();
            for (int i = 0; i < types.Length; i++)
            {
                values[types[i]] = payload[i];
            }
            foreach (Type commandType in binding.commands.ToArray())
            {
                Command command = (Command)Activator.CreateInstance(commandType);
                command.commandBinder = this;
                injectionBinder.Inject(command, values);
                command.Execute();
            }
        }

        internal void Keep(Command command)
        {
            retained.Add(command);
        }

        internal void Drop(Command command)
        {
            retained.Remove(command);
        }
    }

    /// <summary>The commands bound to one trigger, run in the order they were bound.</summary>
    public class CommandBinding
    {
        internal readonly List<Type> commands = new List<Type>();

        public CommandBinding To<TCommand>() where TCommand : Command, new()
        {
            commands.Add(typeof(TCommand));
            return this;
        }
    }
}
