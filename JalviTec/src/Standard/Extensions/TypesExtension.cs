/*
 * Reports whether a type matches an open generic or plain type through an interface it implements,
 * or through itself or a base class below object; for example, List<int> matches both
 * typeof(IList<>) and typeof(List<>).
 */
using System;
using System.Linq;
using System.Reflection;

namespace JalviTec.Standard.Extensions
{
    public static class TypesExtension
    {
        public static bool HasImplementedRawGeneric(this Type type, Type generic)
        {
            if (type == null) throw new ArgumentNullException("type");
            if (generic == null) throw new ArgumentNullException("generic");

            bool isTheRawGenericType = type.GetInterfaces().Any(test => generic == (test.IsGenericType ? test.GetGenericTypeDefinition() : test));
            if (isTheRawGenericType) return true;

            // The walk stops before object, so passing typeof(object) as generic never matches in
            // this loop.
            while (type != null && type != typeof(object))
            {
                isTheRawGenericType = generic == (type.IsGenericType ? type.GetGenericTypeDefinition() : type);
                if (isTheRawGenericType) return true;
                type = type.BaseType;
            }

            return false;
        }
    }
}
