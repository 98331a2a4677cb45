/*
 * Repeatable assembly-level attribute; the constructor takes a namespace string and discards it,
 * so no state is kept.
 */
namespace vc.cppcli.attributes.dd
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string strNamespace)
        {
        }
    }
}
