/*
 * Runs a caller-supplied query through DaoBic and maps each result row onto a new T by reflection,
 * filling only the public properties whose names exactly match a column name.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using Dao.Casa;
using Entidad.Casa;

namespace Business.Casa
{
    public class BusinessBic
    {
        public IList<T> F_DsBic_Grupo<T>(string query) where T : new()
        {
            var dt = new DaoBic().F_DsBic_Grupo(query);

            var columnNames = dt.Columns.Cast<DataColumn>()
                .Select(c => c.ColumnName)
                .ToList();

            var properties = typeof(T).GetProperties();
            return dt.AsEnumerable().Select(row =>
            {
                var objT = new T();
                foreach (var pro in properties)
                {
                    if (columnNames.Contains(pro.Name))
                    {
                        // DBNull becomes null; otherwise the value is converted to the property's
                        // type, or to the underlying type of a Nullable<> property. For example,
                        // an Int64 column feeding an int? property is converted to Int32, and a
                        // failed or overflowing conversion throws.
                        pro.SetValue(objT, (row[pro.Name] == DBNull.Value) ? null : Convert.ChangeType(row[pro.Name], Nullable.GetUnderlyingType(pro.PropertyType) ?? pro.PropertyType));
                    }
                }
                return objT;

            }).ToList();
        }
    }
}
