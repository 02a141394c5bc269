using System;

namespace SolvoBex
{
    /// <summary>
    /// Marks a member that is reached only from outside the code (the forms designer, reflection),
    /// so that it is kept even when nothing in the code calls it.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    internal sealed class PluginLoaderAttribute : Attribute
    {
    }
}
