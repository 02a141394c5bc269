/*
 * Prints a variable's name and current value, given as a lambda such as () => count.
 */
using System;
using System.Linq.Expressions;
using BelnoVio;

namespace talribex.T_tools.dev
{
    public static class DebugUtils
    {
        public static void PrintVar<T>(Expression<Func<T>> expression)
        {
            // Throws InvalidCastException unless the lambda body is a plain member access.
            var body = (MemberExpression)expression.Body;
            Console.WriteLine(IconSite.FreeDatabase(3028), body.Member.Name, expression.Compile()());
        }
    }
}
