// Stand-in for StrangeIoC: the [Inject] attribute (global namespace, as the game uses it without a using).
using System;

/// <summary>
/// Marks a public settable property to be filled by the injector, optionally with a binding name
/// (e.g. <c>[Inject(ContextKeys.CONTEXT_VIEW)]</c>).
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public class InjectAttribute : Attribute
{
    public InjectAttribute()
    {
    }

    public InjectAttribute(object name)
    {
        this.name = name;
    }

    /// <summary>Binding name, or null for the unnamed binding of the property type.</summary>
    public object name { get; set; }
}
