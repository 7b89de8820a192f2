// Stand-in for the maker's in-house Core.Repository.GenericADORepository<T>, published nowhere: runs
// the SQL that a derived repository writes on the connection it opens, binding each @name to the
// same-named property of the object passed and reading each column into the same-named property.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using MyLibrary;

namespace Core.Repository
{
    public abstract class GenericADORepository<T> : IDisposable where T : new()
    {
        private readonly DbConnection Connection;

        static GenericADORepository()
        {
            DbProviderFactories.RegisterFactory("Microsoft.Data.Sqlite", SqliteFactory.Instance);
        }

        protected GenericADORepository(String pConnectionString, String pProviderName)
        {
            Connection = DbProviderFactories.GetFactory(pProviderName).CreateConnection();
            Connection.ConnectionString = pConnectionString;
            Connection.Open();
        }

        protected abstract String SelectSQL();

        protected abstract String SelectAnySQL(String pSELECT, String pWHERE, String pORDER);

        protected abstract String InsertSQL();

        protected abstract String DeleteSQL(String pWHERE);

        protected abstract String UpdateSQL(String pSET, String pWHERE);

        public List<T> Select(object pKeys)
        {
            return Query(SelectSQL(), pKeys);
        }

        public List<T> SelectAny(String pSELECT, String pWHERE, String pORDER, object pParams = null)
        {
            return Query(SelectAnySQL(pSELECT, pWHERE, pORDER), pParams);
        }

        public int Insert(T pEntity)
        {
            return Execute(InsertSQL(), pEntity);
        }

        public int Update(T pEntity, String pSET = null, String pWHERE = null)
        {
            return Execute(UpdateSQL(pSET, pWHERE), pEntity);
        }

        public int Delete(object pKeys, String pWHERE = null)
        {
            return Execute(DeleteSQL(pWHERE), pKeys);
        }

        public void Dispose()
        {
            Connection.Dispose();
        }

        /// <summary>
        /// Every @name outside -- comments is bound to the same-named public property of pValues,
        /// or to DBNull where pValues lacks it or it is null.
        /// </summary>
        private DbCommand Command(String pSQL, object pValues)
        {
            DbCommand tmpCommand = Connection.CreateCommand();
            tmpCommand.CommandText = DataBaseExt.ToSqlite(pSQL);
            String tmpCode = Regex.Replace(pSQL, "--[^\n]*", "");
            foreach (String tmpName in Regex.Matches(tmpCode, @"@(\w+)").Select(m => m.Groups[1].Value).Distinct())
            {
                PropertyInfo tmpProperty = pValues?.GetType().GetProperty(tmpName);
                DbParameter tmpParameter = tmpCommand.CreateParameter();
                tmpParameter.ParameterName = "@" + tmpName;
                tmpParameter.Value = tmpProperty?.GetValue(pValues) ?? DBNull.Value;
                tmpCommand.Parameters.Add(tmpParameter);
            }
            return tmpCommand;
        }

        private int Execute(String pSQL, object pValues)
        {
            using (DbCommand tmpCommand = Command(pSQL, pValues))
                return tmpCommand.ExecuteNonQuery();
        }

        private List<T> Query(String pSQL, object pValues)
        {
            List<T> tmpList = new List<T>();
            using (DbCommand tmpCommand = Command(pSQL, pValues))
            using (DbDataReader tmpReader = tmpCommand.ExecuteReader())
                while (tmpReader.Read())
                {
                    T tmpEntity = new T();
                    for (int i = 0; i < tmpReader.FieldCount; i++)
                    {
                        PropertyInfo tmpProperty = typeof(T).GetProperty(tmpReader.GetName(i));
                        if (tmpProperty == null || tmpReader.IsDBNull(i))
                            continue;
                        Type tmpType = Nullable.GetUnderlyingType(tmpProperty.PropertyType) ?? tmpProperty.PropertyType;
                        tmpProperty.SetValue(tmpEntity, Convert.ChangeType(tmpReader.GetValue(i), tmpType, CultureInfo.InvariantCulture));
                    }
                    tmpList.Add(tmpEntity);
                }
            return tmpList;
        }
    }
}
