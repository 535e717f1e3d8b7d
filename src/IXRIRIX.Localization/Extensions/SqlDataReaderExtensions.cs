/*
 * Maps the rows of a DbDataReader onto new objects by matching column names to property names.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using IXRIRIX.Common.Extensions;

namespace IXRIRIX.Localization.Extensions
{
    public static class SqlDataReaderExtensions
    {
        public static IEnumerable<T> ReadAs<T>(this DbDataReader rd) where T : class, new()
        {
            // Lazy: rows are read only as the caller iterates, so the reader must stay open until
            // enumeration ends.
            while (rd.Read())
                yield return ConvertToObject<T>(rd);
        }

        private static T ConvertToObject<T>(DbDataReader rd) where T : class, new()
        {
            T obj = new T();

            var properties = obj.GetType().GetProperties().ToDictionary(d => d.Name);

            for (int i = 0; i < rd.FieldCount; i++)
            {
                // NULL columns are skipped, so the property keeps its default. Columns with no
                // property of the same name are ignored, and values are assigned without
                // conversion.
                if (rd.IsDBNull(i)) continue;

                var field = rd.GetName(i);

                PropertyInfo property;
                if (properties.TryGetValue(field, out property))
                {
                    property.SetValue(obj, rd.GetValue(i));
                }
            }

            return obj;
        }
    }
}
