using System;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;

namespace TestBase
{
    public static class MultiTargetShims
    {

        //these methods are so that the same code that works on 4.0 with 4.5 too
        //call it like fastcompiler but now it's multitarget shim!
        public static T CompileFast<T>(this Expression<T> expression)
        {
            // Plain Compile, so every call builds a new delegate; callers should cache it.
            return expression.Compile();
        }

        /// <summary>
        /// Returns the Type itself, so callers written against the newer TypeInfo API compile on
        /// 4.0.
        /// </summary>
        public static Type GetTypeInfo(this Type type)
        {
            return type;
        }
        /// <summary>
        /// Retrieves a custom attribute of a specified type that is applied to a specified member.
        /// </summary>
        /// <typeparam name="T">The type of attribute to search for.</typeparam>
        /// <returns>A custom attribute that matches T, or null if no such attribute is found.</returns>
        public static T GetCustomAttribute<T>(this PropertyInfo @this) where T : System.Attribute
        {
            // Passing true also searches inherited attributes of overridden properties. When
            // several T attributes apply, only the first one the runtime returns is kept, and null
            // comes back when there are none.
            return System.Attribute.GetCustomAttributes(@this, typeof(T), true).Cast<T>().FirstOrDefault();
        }
    }
}
