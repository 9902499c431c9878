using System;
using System.Data; 
using System.Collections;
using log4net;



using System.Collections.Generic;


namespace GarbeLix.Data
{
    /// <summary>
    /// Collection of parameters.
    /// </summary>
    public class DBParameterCollection : IDataParameterCollection, IList, ICollection, IEnumerable 
    {
        /// <summary>Database Provider Factory</summary>
        private DBProvider provider;
        /// <summary>List of parameters</summary>
        private List<DBParameter> parameters = new List<DBParameter>();
        /// <summary>Common logging.</summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(DBParameterCollection)); 

        /// <summary>
        /// Initializes a new instance of the <see cref="DBParameterCollection" /> class.
        /// </summary>
        /// <param name="provider">DBProvider.</param>
        internal DBParameterCollection(DBProvider provider)
        {
            log.DebugFormat("DBParameterCollection(provider={0})", provider);
            // This provider is handed to each DBParameter built by the name-based Add overloads
            // and by AddWithValue.
            this.provider = provider;
        }

        #region IDataParameterCollection Members

        /// <summary>
        /// Adds the specified object to the List.
        /// </summary>
        /// <param name="value">The System.Object to add to the List.</param>
        /// <returns>An System.Int32, the zero-based index of where the object was added
        /// to the List.</returns>
        public int Add(object value)
        {
            log.DebugFormat("Add(value={0})", value);
            lock (parameters)
            {
                // A value that is not a DBParameter throws InvalidCastException and nothing is
                // added. Null passes the cast and is stored as an entry.
                parameters.Add((DBParameter)value);
                // The lock is still held, so Count - 1 is the slot just filled. Another thread's
                // Add cannot shift it before the return.
                return (parameters.Count - 1);
            }
        }

        /// <summary>
        /// Adds the specified object to the List.
        /// </summary>
        /// <param name="value">The parameter to add to the List.</param>
        /// <returns>An System.Int32, the zero-based index of where the object was added
        /// to the List.</returns>
        public int Add(DBParameter value)
        {
            log.DebugFormat("Add(value={0})", value);
            lock (parameters)
            {
                parameters.Add(value);
                return (parameters.Count - 1);
            }
        }

        /// <summary>
        /// Adds the specified parameter to the collection.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="dbType">The DbType.</param>
        /// <returns>Instance of the parameter.</returns>
        public DBParameter Add(string parameterName, DbType dbType)
        {
            log.DebugFormat("Add(parameterName={0},dbType={1})", parameterName, dbType);
            lock (parameters)
            {
                // Every parameter created here receives the provider given to this collection's
                // constructor.
                DBParameter parameter = new DBParameter(this.provider, parameterName, dbType); 
                // The nested Add re-enters the lock already held here. Creation and insertion
                // happen under one hold.
                this.Add(parameter);
                return parameter;
            }
        }

        /// <summary>
        /// Creates a new instance of a Parameter object.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="value">The value.</param>
        /// <returns>A new instance of a Parameter object.</returns>
        public DBParameter Add(string parameterName, object value)
        {
            log.DebugFormat("Add(parameterName={0},value={1})", parameterName, value);
            lock (parameters)
            {
                DBParameter parameter = new DBParameter(this.provider, parameterName, value);
                this.Add(parameter);       
                return parameter;
            }
        }

        /// <summary>
        /// Adds the specified parameter to the collection.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="dbType">The DbType.</param>
        /// <param name="size">The Size.</param>
        /// <returns>Instance of the parameter.</returns>
        public DBParameter Add(string parameterName, DbType dbType, int size)
        {
            log.DebugFormat("Add(parameterName={0},dbType={1},size={2})", parameterName, dbType, size);
            lock (parameters)
            {
                DBParameter parameter = new DBParameter(this.provider, parameterName, dbType, size);
                this.Add(parameter);
                return parameter;
            }
        }

        /// <summary>
        /// Adds the specified parameter to the collection.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="dbType">The DbType.</param>
        /// <param name="size">The Size.</param>
        /// <param name="sourceColumn">The source column.</param>
        /// <returns>Instance of the parameter.</returns>
        public DBParameter Add(string parameterName, DbType dbType,int size, string sourceColumn)
        {
            log.DebugFormat("Add(parameterName={0},dbType={1},size={2},sourceColumn={3})", parameterName, dbType, size, sourceColumn);
            lock (parameters)
            {
                DBParameter parameter = new DBParameter(this.provider, parameterName, dbType, size); 
                // SourceColumn is set before the parameter is added, so no other thread can see it
                // in the list without its source column.
                parameter.SourceColumn = sourceColumn;
                this.Add(parameter);
                return parameter;
            }
        }

        /// <summary>
        /// Converts an array to a string.
        /// </summary>  
        /// <param name="values">The array.</param>
        /// <returns>The string.</returns>
        private string ArrayToString(Array values)
        {
            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("[");
                for (int index = 0; index < values.Length; index++)
                {
                    if (index > 0) sb.Append(",");
                    sb.Append(values.GetValue((int)index).ToString());
                }
                sb.Append("]");
                return sb.ToString();
            }
            catch 
            {
                // Any failure while formatting, such as a null array, a null element or a throwing
                // ToString, yields an empty string. Building a log message therefore never throws.
                return string.Empty;
            }
        }

        /// <summary>
        /// Adds an array to the current end of the parameter list.
        /// </summary>
        /// <param name="values">The Array to add to the end of the parameter list.</param>
        public void AddRange(Array values)
        {
            // The array text is built even when debug logging is off. It is built before the lock
            // is taken.
            log.DebugFormat("AddRange(values={0})", ArrayToString(values));
            lock (parameters)
            {
                // The typed foreach casts each element. A null element passes the cast and is
                // added. A non-DBParameter element throws partway through, and the elements
                // already added stay in the list.
                foreach (DBParameter val in values)
                {
                    this.Add(val);
                }
            }
        }


        /// <summary>
        /// Adds an array to the current end of the parameter list.
        /// </summary>
        /// <param name="values">The Array to add to the end of the parameter list.</param>
        public void AddRange(DBParameter[] values)
        {
            log.DebugFormat("AddRange(values={0})", ArrayToString(values));
            lock (parameters)
            {
                // Elements are appended in array order while the lock is held, so other threads'
                // additions cannot interleave with this range.
                foreach (DBParameter val in values)
                {
                    this.Add(val);
                }
            }
        }

        /// <summary>
        /// Adds a value to the end of the parameter collection.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="value">The value.</param>
        /// <returns>The parameter.</returns>
        public DBParameter AddWithValue(string parameterName, object value)
        {
            log.DebugFormat("AddWithValue(parameterName={0},value={1})", parameterName, value);
            lock (parameters)
            {
                DBParameter parameter = new DBParameter(this.provider, parameterName, value);
                this.Add(parameter);
                return parameter; 
            }
        }

        /// <summary>
        /// Clears the List instance of all objects.
        /// </summary>
       public void Clear()
        {
            log.Debug("Clear()");
            lock (parameters)
            {
                parameters.Clear();
            }
        }

        /// <summary>
        /// Determines if an object is in the List.
        /// </summary>
        /// <param name="value">The System.Object to locate in the List. The value
        /// can be a null reference (Nothing in Visual Basic) for reference types.</param>
        /// <returns>True if the object is found in the <see cref="DBParameterCollection" />, false otherwise.</returns>
        public bool Contains(object value)
        {
            log.DebugFormat("Contains(value={0})", value);
            lock (parameters)
            {
                // A null value casts and is looked up as a null entry. Any other non-DBParameter
                // value throws InvalidCastException instead of returning false.
                return parameters.Contains((DBParameter)value);
            }
        }

        /// <summary>
        /// Determines if an object is in the List.
        /// </summary>
        /// <param name="value">The parameter to locate in the list.</param>
        /// <returns>True if the object is found in the <see cref="DBParameterCollection" />, false otherwise.</returns>
        public bool Contains(DBParameter value)
        {
            log.DebugFormat("Contains(value={0})", value);
            lock (parameters)
            {
                return parameters.Contains(value);
            }
        }

        /// <summary>
        /// Determines if a parameter is in the collection by it's name.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <returns>True if the parameter is found in the <see cref="DBParameterCollection" />, false otherwise.</returns>
        public bool Contains(string parameterName)
        {
            log.DebugFormat("Contains(parameterName={0})", parameterName);
            lock (parameters)
            {
                foreach (DBParameter parameter in parameters)
                {
                    // Names are compared ignoring case, so "@Id" and "@ID" match. Add never checks
                    // for duplicates, so the first match in list order wins.
                    if (string.Compare(parameter.ParameterName, parameterName, true) == 0) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Copies the List into an Array, beginning at the specified index.
        /// </summary>
        /// <param name="array">The destination Array of Objects.</param>
        /// <param name="index">The Int32 index in the destination at which to begin.</param>
        public void CopyTo(Array array, int index)
        {
            log.DebugFormat("CopyTo(array={0},index={1})", ArrayToString(array), index);
            lock (parameters)
            {
                for (int i = 0; i < parameters.Count; i++)
                {
                    // The destination needs room for Count elements starting at index. For
                    // example, 3 parameters copied at index 2 need a length of at least 5. If it
                    // is too short, the elements before the failing slot have already been
                    // written.
                    array.SetValue(parameters[i], i + index);
                }
            }
        }

        /// <summary>
        /// Copies the parameters to a parameter array.
        /// </summary>
        /// <param name="array">The destination parameter array.</param>
        /// <param name="index">The index in the destination at which to begin.</param>
        public void CopyTo(DBParameter[] array, int index)
        {
            log.DebugFormat("CopyTo(array={0},index={1})", ArrayToString(array), index);
            lock (parameters)
            {
                for (int i = 0; i < parameters.Count; i++)
                {
                    // Same length rule as the Array overload. Writing past the end throws
                    // IndexOutOfRangeException after the earlier slots have been filled.
                    array[i + index] = (DBParameter)parameters[i];
                }
            }
        }


        /// <summary>
        /// Returns an enumerator that can iterate through the List.
        /// </summary>
        /// <returns>An IEnumerator for the entire List.</returns>
        public IEnumerator GetEnumerator()
        {
            log.Debug("GetEnumerator()");
            lock (parameters)
            {
                // The enumerator is returned after the lock is released, so iterating does not
                // hold the lock. If the list changes before iteration ends, List throws
                // InvalidOperationException on the next MoveNext. To iterate safely, callers can
                // lock on SyncRoot for the whole loop.
                return parameters.GetEnumerator();
            }
        }

        /// <summary>
        /// Gets the parameter based on it's index in the collection.
        /// </summary>
        /// <param name="index">The parameter index.</param>
        /// <returns>The parameter.</returns>
        protected DBParameter GetParameter(int index)
        {
            log.DebugFormat("GetParameter(index={0})", index);
            lock (parameters)
            {
                // Throws ArgumentOutOfRangeException for an index outside 0 to Count - 1.
                return parameters[index];
            }
        }

        /// <summary>
        /// Gets the parameter based on it's name.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <returns>The parameter or a null reference if not found.</returns>
        protected DBParameter GetParameter(string parameterName)
        {
            log.DebugFormat("GetParameter(parameterName={0})", parameterName);
            lock (parameters)
            {
                foreach (DBParameter parameter in parameters)
                {
                    if (string.Compare(parameter.ParameterName, parameterName, true) == 0) return parameter;
                }
                // Null means no parameter has this name under a case-insensitive comparison.
                return null;
            }
        }

        ///<summary>
        /// Retrieves the 0-based index of the specified <see cref="DBParameter" />.
        /// </summary>
        /// <param name="value">The object to retrieve the index of.</param>
        /// <returns>An System.Int32, zero-based index of value if found;otherwise, -1.</returns>
        public int IndexOf(object value)
        {
            log.DebugFormat("IndexOf(value={0})", value);
            lock (parameters)
            {
                // Returns -1 when the value is absent. A non-DBParameter argument throws
                // InvalidCastException.
                return parameters.IndexOf((DBParameter)value);
            }
        }

        /// <summary>
        /// Retrieves the 0-based index of the specified <see cref="DBParameter" />.
        /// </summary>
        /// <param name="value">The object to retrieve the index of.</param>
        /// <returns>An System.Int32, zero-based index of value if found;otherwise, -1.</returns>
        public int IndexOf(DBParameter value)
        {
            log.DebugFormat("IndexOf(value={0})", value);
            lock (parameters)
            {
                return parameters.IndexOf(value);
            }
        }

        /// <summary>
        /// Gets the 0-based index of the parameter.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <returns>The 0-based index of the parameter or -1 if not found.</returns>
        public int IndexOf(string parameterName)
        {
            log.DebugFormat("IndexOf(parameterName={0})", parameterName);
            lock (parameters)
            {
                for (int index = 0; index < parameters.Count; index++)
                {
                    // Returns the first match in list order. This is also the index that
                    // SetParameter(string, ...) replaces.
                    if (string.Compare(parameters[index].ParameterName, parameterName, true) == 0) return index;
                }
                return -1;
            }
        }


        /// <summary>
        /// Inserts an System.Object into the List at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which to insert value.</param>
        /// <param name="value">The System.Object to insert into the List.</param>
        public void Insert(int index, object value)
        {
            log.DebugFormat("Insert(index={0},value={1})", index, value);
            lock (parameters)
            {
                // An index equal to Count appends. An index below 0 or above Count throws
                // ArgumentOutOfRangeException.
                parameters.Insert(index, (DBParameter)value);
            }
        }

        /// <summary>
        /// Inserts an object into the List at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which to insert value.</param>
        /// <param name="value">The parameter to insert into the List.</param>
        public void Insert(int index, DBParameter value)
        {
            log.DebugFormat("Insert(index={0},value={1})", index, value);
            lock (parameters)
            {
                parameters.Insert(index, value);
            }
        }

        /// <summary>
        /// Removes the first occurrence of a specific object from the List.
        /// </summary>
        /// <param name="value">The System.Object to remove from the List.</param>
        public void Remove(object value)
        {
            log.DebugFormat("Remove(value={0})", value);
            lock (parameters)
            {
                // Removes only the first equal entry. If the value is absent, nothing happens and
                // no error is raised.
                parameters.Remove((DBParameter)value);
            }
        }

        /// <summary>
        /// Removes the specified parameter from the collection.
        /// </summary>
        /// <param name="value">The parameter to remove from the List.</param>
        public void Remove(DBParameter value)
        {
            log.DebugFormat("Remove(value={0})", value);
            lock (parameters)
            {
                parameters.Remove(value);
            }
        }

        /// <summary>
        /// Removes the parameter at the given index from the collection.
        /// </summary>
        /// <param name="index">The 0-based index of the parameter to remove.</param>
        public void RemoveAt(int index)
        {
            log.DebugFormat("RemoveAt(index={0})", index);
            lock (parameters)
            {
                // Throws ArgumentOutOfRangeException when index is outside 0 to Count - 1. Later
                // parameters shift down by one.
                parameters.RemoveAt(index);
            }
        }


        /// <summary>
        /// Removes the specified parameter from the collection.
        /// </summary>
        /// <param name="parameterName">The parameter name to remove from the List.</param>
        public void RemoveAt(string parameterName)
        {
            log.DebugFormat("RemoveAt(parameterName={0})", parameterName);
            lock (parameters)
            {
                for (int index = 0; index < parameters.Count; index++)
                {
                    // The break removes only the first case-insensitive match. It also ends the
                    // loop before the index shifts after RemoveAt. An unknown name removes
                    // nothing.
                    if (string.Compare(parameters[index].ParameterName, parameterName, true) == 0)
                    {
                        parameters.RemoveAt(index);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the parameter.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="value">The value.</param>
        public void SetParameter(int index, DBParameter value)
        {
            log.DebugFormat("RemoveAt(index={0},value={1})", index, value);
            lock (parameters)
            {
                // This replaces an existing slot only. An index equal to Count throws instead of
                // appending.
                parameters[index] = value;
            }
        }

        /// <summary>
        /// Sets the parameter.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="value">The value.</param>
        public void SetParameter(string parameterName, DBParameter value)
        {
            log.DebugFormat("RemoveAt(parameterName={0},value={1})", parameterName, value);
            lock (parameters)
            {
                // IndexOf takes the same lock again on this thread. C# locks are re-entrant, so
                // this does not deadlock, and the lookup and the replacement happen under one
                // hold.
                int index = this.IndexOf(parameterName);
                // An unknown name changes nothing and raises no error; this method never adds a
                // parameter.
                if (index >= 0)
                {
                    parameters[index] = value;
                } 
            }
        }

        /// <summary>
        /// Gets the number of parameters.
        /// </summary>
        /// <value>The count.</value>
        public int Count
        {
            get
            {
                lock (parameters)
                {
                    return parameters.Count;
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="DBParameter"/> with the specified parameter name.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <returns>The parameter.</returns>
        public object this[string parameterName]
        {
            get
            {
                // Returns null for an unknown name. Callers must check for null before casting or
                // using the result.
                return GetParameter(parameterName);
            }
            set
            {
                // Because of SetParameter, assigning through an unknown name is silently ignored
                // rather than adding the parameter.
                SetParameter(parameterName, (DBParameter)value);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="DBParameter"/> at the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The parameter.</returns>
        public object this[int index]
        {
            get
            {
                lock (parameters)
                {
                    return parameters[index];
                } 
            }
            set
            {
                lock (parameters) 
                {
                    // A non-DBParameter value throws InvalidCastException. Null is stored as an
                    // entry.
                    parameters[index] = (DBParameter)value;
                }
            }
        }

        /// <summary>
        /// Gets a value that specifies whether the List has a fixed size.
        /// </summary>
        /// <returns>True if the List has a fixed size; false if it does
        /// not.</returns>
        public bool IsFixedSize
        {
            get
            {
                // Add, Insert and Remove all change the length, so the size is never fixed.
                return false;
            }
        }

        /// <summary>
        /// Gets a value that specifies whether the List is read-only.
        /// </summary>
        /// <returns>True if the List is read-only; false otherwise.</returns>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating if the <see cref="DBParameterCollection" /> is synchronized.
        /// </summary>
        /// <returns>A boolean value.</returns>
        public bool IsSynchronized
        {
            get
            {
                // This reports false even though each member locks internally. A sequence of calls
                // is not atomic unless the caller also holds SyncRoot.
                return false;
            }
        }

        /// <summary>
        /// Gets the synchronized root object.
        /// </summary>
        /// <value>The sync root.</value>
        public object SyncRoot
        {
            get
            {
                // This is the same list object every method locks on. Code that locks SyncRoot
                // externally therefore excludes all operations of this collection.
                return parameters;
            }
        }

        #endregion
    }
}
