/*
 * Attribute that places a property under a group, unit and parameter name, with Japanese and
 * English captions for each level; several may be applied to one property.
 */
using Fenvarex.Dnml;
using System;

namespace Fenvarex.Bm3.General {
    [AttributeUsage (AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class GroupUnitParameterAttribute : Attribute {
        private string group_name_;
        private string unit_name_;
        private string param_name_;
        private string group_ja_JP_;
        private string group_en_US_;
        private string unit_ja_JP_;
        private string unit_en_US_;
        private string param_ja_JP_;
        private string param_en_US_;

        /// <summary>
        /// The three names identify the entry; the six caption strings are only stored, and Caption
        /// reads the three Japanese ones.
        /// </summary>
        public GroupUnitParameterAttribute (string group_name, string unit_name, string param_name,
            string group_ja_JP, string group_en_US,
            string unit_ja_JP, string unit_en_US,
            string param_ja_JP, string param_en_US) {
            group_name_ = group_name;
            unit_name_ = unit_name;
            param_name_ = param_name;
            group_ja_JP_ = group_ja_JP;
            group_en_US_ = group_en_US;
            unit_ja_JP_ = unit_ja_JP;
            unit_en_US_ = unit_en_US;
            param_ja_JP_ = param_ja_JP;
            param_en_US_ = param_en_US;
        }

        public string GroupName {
            get {
                return group_name_;
            }
        }

        public string UnitName {
            get {
                return unit_name_;
            }
        }

        public string ParamName {
            get {
                return param_name_;
            }
        }

        /// <summary>
        /// Joins the Japanese captions with " - ": group "A", unit "B" and parameter "C" give "A -
        /// B - C", and a null part becomes an empty string.
        /// </summary>
        public string Caption {
            get {
                return group_ja_JP_ + " - " + unit_ja_JP_ + " - " + param_ja_JP_;
            }
        }
    }
}
