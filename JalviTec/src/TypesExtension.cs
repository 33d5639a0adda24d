using System;
using System.Linq;

namespace JalviTec
{
    /// <summary>
    /// 反射有关
    /// </summary>
    public static class TypesExtension
    {
        /// <summary>
        /// 添加验证是否实现的是 
        /// IDataRepository<TModel, TKey> 这种带泛型的接口
        /// Validates whether the given generic type implements/derives from
        /// the given raw generic type.
        /// </summary>
        /// <param name="type">The type to validate.</param>
        /// <param name="generic">The raw generic type.</param>
        /// <returns></returns>
        public static bool HasImplementedRawGeneric(this Type type, Type generic)
        {
            // Both arguments are required; null throws instead of returning false.
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            if (generic == null)
            {
                throw new ArgumentNullException(nameof(generic));
            }

            // Checks every interface, including inherited ones, against the open definition, e.g.
            // IDataRepository<,>.
            if (type.GetInterfaces().Any(IsTheRawGenericType))
            {
                return true;
            }
            // is there any base type?
            while (type != null && type != typeof(object))
            {
                if (IsTheRawGenericType(type))
                {
                    return true;
                }
                type = type.BaseType;
            }
            return false;

            // Non-generic types are compared as they are, so passing a plain type also matches
            // that exact type.
            bool IsTheRawGenericType(Type test) => generic == (test.IsGenericType ? test.GetGenericTypeDefinition() : test);
        }
    }
}
