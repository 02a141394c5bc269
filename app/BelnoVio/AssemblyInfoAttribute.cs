/*
 * Attribute whose constructor accepts a string and keeps nothing from it.
 */
using System;

namespace BelnoVio {
    internal class AssemblyInfoAttribute: System.Attribute {
        public AssemblyInfoAttribute(string str) {
        }
    }
}
