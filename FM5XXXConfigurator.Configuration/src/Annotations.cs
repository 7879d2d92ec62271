using System;

namespace FM5XXXConfigurator.Configuration.Annotations
{
    /// <summary>
    /// Marks a symbol that is used only through reflection or a data table, so code analysis does
    /// not report it as unused.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks the method that raises PropertyChanged for a property name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
