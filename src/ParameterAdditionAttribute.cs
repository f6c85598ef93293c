/*
 * Attribute that gives a property its minimum and maximum values, number type and curve kind; each
 * bound is built in the constructor by creating an instance from a type name through DotNet.
 */
using Fenvarex.Dnml;
using System;

namespace Fenvarex.Bm3.General {
    [AttributeUsage (AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class ParameterAdditionAttribute : Attribute {
        public object MinValue {
            get;
            set;
        }
        public object MaxValue {
            get;
            set;
        }
        public NumberType NumberType {
            get;
            set;
        }
        public CurveKindType CurveKindType {
            get;
            set;
        }

        /// <summary>
        /// A null class name leaves that bound null; a null argument array selects the
        /// parameterless constructor instead of one matched to arguments.
        /// </summary>
        public ParameterAdditionAttribute (string min_class_name, object[] min_arg_array, string max_class_name, object[] max_arg_array, NumberType number_type, CurveKindType curve_kind_type) {
            NumberType = number_type;
            CurveKindType = curve_kind_type;
            if (min_class_name != null) {
                MinValue = min_arg_array != null ?
                    DotNet.Instance.CreateInstanceFromTypename (min_class_name, min_arg_array) :
                    DotNet.Instance.CreateInstanceFromTypename (min_class_name);
                // A FloatCarry result is replaced by its Value, so the bound holds a boxed float;
                // any other created object is kept as it is.
                if (MinValue.GetType () == typeof (FloatCarry)) {
                    MinValue = ((FloatCarry)MinValue).Value;
                }
            }
            if (max_class_name != null) {
                MaxValue = max_arg_array != null ?
                    DotNet.Instance.CreateInstanceFromTypename (max_class_name, max_arg_array) :
                    DotNet.Instance.CreateInstanceFromTypename (max_class_name);
                if (MaxValue.GetType () == typeof (FloatCarry)) {
                    MaxValue = ((FloatCarry)MaxValue).Value;
                }
            }
        }
    }
}
