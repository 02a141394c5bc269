using System;

namespace talribex.attributes
{
    /// <summary>
    /// Marks a member that is reached by reflection or by outside callers, so code analysis does not
    /// report it as unused. It has no effect at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }
}
