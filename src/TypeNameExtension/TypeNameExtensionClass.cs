/*
 * Produces a C#-style type name, turning nested-type '+' into '.' and rendering generic arguments
 * recursively inside angle brackets.
 */
using System.Linq;
using System.Text;
using System;
namespace TypeNameExtension
{
    public static class TypeNameExtensionClass
    {
        public static string CSharpName(this Type type)
        {
            var sb = new StringBuilder();
            var name = type.FullName.Replace('+', '.');
            if(type.IsGenericType == false)
            {
                return name;
            }
            // Cuts the backtick arity suffix and anything after it, so List<int> yields
            // System.Collections.Generic.List<System.Int32>.
            sb.Append(name.Substring(0, name.IndexOf('`')));
            sb.Append("<");
            sb.Append(string.Join(", ", type.GetGenericArguments().Select(CSharpName).ToArray()));
            sb.Append(">");
            return sb.ToString();
        }
    }
}
