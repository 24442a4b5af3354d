// Stand-in for the System.Data.SQLite library, written from this program's callers; hands on to Microsoft.Data.Sqlite.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.SQLite
{
    public class SQLiteParameterCollection : DbParameterCollection
    {
        private readonly List<SQLiteParameter> _lista = new List<SQLiteParameter>();

        public SQLiteParameter AddWithValue(string parameterName, object value)
        {
            var p = new SQLiteParameter(parameterName, value);
            _lista.Add(p);
            return p;
        }

        public override int Count => _lista.Count;

        public override object SyncRoot => ((ICollection)_lista).SyncRoot;

        public override bool IsFixedSize => false;

        public override bool IsReadOnly => false;

        public override bool IsSynchronized => false;

        /// <summary>
        /// A parameter whose name is already present is added here as a second entry;
        /// System.Data.SQLite's Add finds the existing name and replaces that parameter instead.
        /// </summary>
        public override int Add(object value)
        {
            _lista.Add((SQLiteParameter)value);
            return _lista.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object v in values) Add(v);
        }

        public override void Clear()
        {
            _lista.Clear();
        }

        public override bool Contains(object value)
        {
            return _lista.Contains(value as SQLiteParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)_lista).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return _lista.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return _lista.IndexOf(value as SQLiteParameter);
        }

        public override int IndexOf(string parameterName)
        {
            // Names are compared with ==, so the match is case-sensitive, whereas
            // System.Data.SQLite compares parameter names ignoring case.
            return _lista.FindIndex(p => p.ParameterName == parameterName);
        }

        public override void Insert(int index, object value)
        {
            _lista.Insert(index, (SQLiteParameter)value);
        }

        public override void Remove(object value)
        {
            _lista.Remove(value as SQLiteParameter);
        }

        public override void RemoveAt(int index)
        {
            _lista.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            RemoveAt(IndexOf(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return _lista[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return _lista[IndexOf(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            _lista[index] = (SQLiteParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            _lista[IndexOf(parameterName)] = (SQLiteParameter)value;
        }
    }
}
