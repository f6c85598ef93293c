/*
 * Attribute for properties that lists data node names and checks other name collections against
 * that list; a property may carry several of these attributes.
 */
using Fenvarex.Dnml;
using System;
using System.Collections.Generic;

namespace Fenvarex.Bm3.General {
    [AttributeUsage (AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class DataNodeParameterAttribute : Attribute {
        /// <summary>
        /// Used as a set: each key and its value are the same name, so duplicate names passed to
        /// the constructor collapse into one entry.
        /// </summary>
        Dictionary<string, string> node_name_dict_ = new Dictionary<string, string> ();

        public DataNodeParameterAttribute (params string[] node_list) {
            foreach (string i in node_list) {
                node_name_dict_[i] = i;
            }
        }

        /// <summary>
        /// Returns true when every key of the argument is in the list; an empty argument gives
        /// true.
        /// </summary>
        public bool IsAllContains (Dictionary<string, string> node_name_dict) {
            foreach (string i in node_name_dict.Keys) {
                if (!node_name_dict_.ContainsKey (i)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when at least one key of the argument matches; an empty argument gives
        /// false.
        /// </summary>
        public bool IsAnyContains (Dictionary<string, string> node_name_dict) {
            foreach (string i in node_name_dict.Keys) {
                if (node_name_dict_.ContainsKey (i)) {
                    return true;
                }
            }
            return false;
        }

        public bool IsContains (string node_name) {
            return node_name_dict_.ContainsKey (node_name);
        }
    }
}
