/*
 * Pairs a value with a Type and a nullable flag; the type and the value can be read and changed
 * later, but the flag is only set at construction.
 */
using System;

namespace Link.Cob.NonSafe.Utility
{
    internal class ParamsData
    {
        Type _dataType;
        bool _isNullable;
        object _data;
        public ParamsData(Type type, bool nullable, object data)
        {
            this._dataType = type;
            this._isNullable = nullable;
            this._data = data;
        }
        public Type ParamsType
        {
            get { return this._dataType; }
            set { this._dataType = value; }
        }
        public object Data
        {
            get { return this._data; }
            set { this._data = value; }
        }
    }
}
