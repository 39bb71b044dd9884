/*
 * Declares an assembly-level attribute that may be applied repeatedly; its constructor ignores the
 * name argument.
 */
using System;

namespace vc.cppcli.attributes.d
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string name)
            : base()
        {

        }
    }
}
