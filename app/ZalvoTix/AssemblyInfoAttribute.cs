using System;
using System.Resources;
using System.Runtime.CompilerServices;

namespace ZalvoTix {
    class AssemblyInfoAttribute : Attribute {
        public AssemblyInfoAttribute(string str) { }
    }
}
