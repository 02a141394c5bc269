/*
 * Defines two scopes: Local as zero and Global as one.
 */
namespace BelnoVio
{
    internal enum ActionScope
    {
        Local = 0,
        Global = 1
    }
}
