using System;

namespace TormeRa.Antro
{
    /// <summary>
    /// Clase utilizada con DBHelper que manejara los parametros de las consultas SQL
    /// </summary>
    internal abstract class XParam
    {
        protected readonly string _name;
        protected readonly bool _isNullable;

        /// <summary>
        /// Returns the value as a literal to splice into SQL text; "NULL" only when the parameter
        /// is nullable and has no value.
        /// </summary>
        public abstract string ValueToDBString();

        public XParam(string name, bool isNullable)
        {
            _name = name;
            _isNullable = isNullable;
        }

        public string Name { get { return _name; } }

        public bool IsNullable { get { return _isNullable; } }
    }

    /// <summary>
    /// Parametros del tipo bool que pasamos a la base de datos
    /// </summary>
    internal class XParamBool : XParam
    {
        private readonly bool? _value;
        public XParamBool(string name, bool? value, bool isNullable) : base(name, isNullable)
        { _value = value; }

        public XParamBool(string name, bool? value) : this(name, value, false)
        { }

        public override string ValueToDBString()
        {
            // A non-nullable parameter with no value falls through and throws
            // InvalidOperationException from Value rather than returning NULL.
            if (_isNullable && !_value.HasValue)
                return "NULL";

            return _value.Value ? "1" : "0";
        }
    }

    /// <summary>
    /// Parametros tipo DateTime que pasamos a la base de datos
    /// </summary>
    internal class XParamDateTime : XParam
    {
        private readonly DateTime? _value;

        public XParamDateTime(string name, DateTime? value, bool isNullable) : base(name, isNullable)
        { _value = value; }

        public XParamDateTime(string name, DateTime? value) : this(name, value, false)
        { }

        public override string ValueToDBString()
        {
            if (_isNullable && !_value.HasValue)
                return "NULL";

            // Compact yyyyMMdd keeps the date part independent of the server's language; the fixed
            // format provider keeps separators stable.
            return "'" + _value.Value.ToString("yyyyMMdd HH:mm:ss", DBHelper.DBDATETIMEFORMAT) + "'";
        }
    }

    /// <summary>
    /// Parametros tipo Decimal que pasamos a la base de datos
    /// </summary>
    internal class XParamDecimal : XParam
    {
        private readonly decimal? _value;

        public XParamDecimal(string name, decimal? value, bool isNullable) : base(name, isNullable)
        { _value = value; }

        public XParamDecimal(string name, decimal? value) : this(name, value, false)
        { }

        public override string ValueToDBString()
        {
            if (_isNullable && !_value.HasValue)
                return "NULL";

            // Formatting with DBHelper.DBNUMBERFORMAT instead of the current culture matters
            // because a culture with a comma decimal separator, e.g. 12,5, would split the value
            // into two SQL tokens.
            return _value.Value.ToString(DBHelper.DBNUMBERFORMAT);
        }
    }
    /// <summary>
    /// Parametros tipo int que pasamos a la base de datos
    /// </summary>
    internal class XParamInt : XParam
    {
        private readonly int? _value;

        public XParamInt(string name, int? value, bool isNullable) : base(name, isNullable)
        { _value = value; }

        public XParamInt(string name, int? value) : this(name, value, false)
        { }

        public override string ValueToDBString()
        {
            if (_isNullable && !_value.HasValue)
                return "NULL";

            return _value.Value.ToString(DBHelper.DBNUMBERFORMAT);
        }
    }

    /// <summary>
    /// Parametros tipo string que pasamos a la base de datos
    /// </summary>
    internal class XParamString : XParam
    {
        private readonly string _value;

        public XParamString(string name, string value, bool isNullable) : base(name, isNullable)
        { _value = value; }

        public XParamString(string name, string value) : this(name, value, false)
        { }

        public override string ValueToDBString()
        {
            // A null value on a non-nullable parameter reaches Replace below and throws
            // NullReferenceException.
            if (_isNullable && _value == null)
                return "NULL";

            // Doubling single quotes keeps the value inside the literal, e.g. O'Brien becomes
            // 'O''Brien'.
            return "'" + _value.Replace("'", "''") + "'";
        }
    }
}
