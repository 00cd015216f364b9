/*
 * Reads properties by name from an object's runtime type through reflection, so callers need no
 * compile-time type. A null object, a missing property or a value of another type all come back as
 * null.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System.Collections;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Helpers
{
    public static class ReflectionHelpers
    {
        public static IEnumerable<Field> GetFields(this object obj)
        {
            // Falls back to an empty array so callers can enumerate the result without a null
            // check.
            return GetPropertyValue<IEnumerable<Field>>(obj, "Fields")
                ?? Array.Empty<Field>();
        }

        public static string GetName(this object obj)
        {
            return GetPropertyValue<string>(obj, "Name") ?? string.Empty;
        }

        public static T? GetPropertyValue<T>(this object obj, string propertyName) where T : class
        {
            if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));

            var propInfo = obj?.GetType().GetProperty(propertyName);
            // The as cast turns a value of the wrong type into null rather than throwing.
            return propInfo?.GetValue(obj) as T;
        }

        public static object? GetPropertyValueUntyped(this object obj, string propertyName)
        {
            if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));

            return obj?.GetType().GetProperty(propertyName)?.GetValue(obj);
        }

        public static IEnumerable? GetResults(object obj)
        {
            return GetPropertyValue<IEnumerable>(obj, "Results");
        }
    }
}
