/*
 * Attribute that names a source and the int values for which a property is enabled.
 */
using Fenvarex.Dnml;
using System;

namespace Fenvarex.Bm3.General {
    [AttributeUsage (AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class TypeFilterAttribute : Attribute {
        public TypeFilterAttribute (string source_name, params int[] enable_array) {
            source_name_ = source_name;
            enable_array_ = enable_array;
        }

        public string SourceName {
            get {
                return source_name_;
            }
        }

        /// <summary>
        /// Returns true when v is in the enabled list; with no values given, params supplies an
        /// empty array and the result is always false.
        /// </summary>
        public bool IsEnable (int v) {
            return Array.IndexOf (enable_array_, v) != -1;
        }
        string source_name_;
        int[] enable_array_;
    }
}
