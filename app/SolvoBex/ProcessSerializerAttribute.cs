using System;

namespace SolvoBex
{
    /// <summary>
    /// Marks a class whose members are reached from outside the code and must keep their names.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    internal sealed class ProcessSerializerAttribute : Attribute
    {
    }
}
