/*
 * Stores named values in a dictionary of ParamsData entries, each keeping the runtime type of the
 * first value set under its name. The indexer reads entries, removes them when set to null and
 * updates them only with a value of that same type. Dispose empties and drops the store, after
 * which reads through the indexer return null.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Link.Cob.LinkInterfaces;


namespace Link.Cob.NonSafe.Utility
{
    public class DataProvider : IDataProvider, IDisposable
    {
        /// <summary>
        /// Keyed by the name passed to the indexer; a key never set and a key removed by setting
        /// null both read as null.
        /// </summary>
        Dictionary<string, ParamsData> _dataHashTable = new Dictionary<string, ParamsData>();

        public DataProvider()
        {
        }

        public int Count
        {
            get
            {
                return _dataHashTable.Count;
            }
        }

        public object this[string name]
        {
            get
            {
                object value;
                // Any exception here, such as a null name or a read after Dispose has set the
                // dictionary to null, is swallowed and yields null.
                try
                {
                    if (_dataHashTable.ContainsKey(name))
                    {
                        ParamsData dataLink = _dataHashTable[name];
                        value = dataLink.Data;
                    }
                    else
                    {
                        value = null;
                    }
                }
                catch
                {
                    value = null;
                }
                return value;
            }
            set
            {
                // Null clears the entry, so the key reads as missing again.
                if (value == null)
                    _dataHashTable.Remove(name);
                else if (!_dataHashTable.ContainsKey(name))
                {
                    ParamsData dataLink = new ParamsData(value.GetType(), false, value);
                    _dataHashTable.Add(name, dataLink);
                }
                else
                {
                    ParamsData dataLink = _dataHashTable[name];
                    // Only an exact type match updates the entry: if "n" was first set to int 5,
                    // setting it to the string "6" is ignored and it still reads 5; a subclass of
                    // the stored type is ignored too.
                    if(value.GetType() == dataLink.ParamsType)
                    {
                        dataLink.Data = value;
                        _dataHashTable[name] = dataLink;
                    }
                }

            }
        }

        public void Dispose()
        {
            try
            {
                // The null check lets Dispose run more than once; each entry's Data is cleared
                // before the dictionary is emptied and set to null.
                if (_dataHashTable != null)
                {                
                    for (int i = 0; i < _dataHashTable.Count; i++)
                    {
                        ParamsData dataLink = _dataHashTable.ElementAt(i).Value;
                        dataLink.Data = null;
                    }
                    _dataHashTable.Clear();
                    _dataHashTable = null;
                }
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine("DataProvider.Dispose " + ex.Message + ex.StackTrace);
            }
        }
    }
}
