/*
 * Wraps a float in a class; ParameterAdditionAttribute unwraps it into a plain float bound.
 */
namespace Fenvarex.Bm3.General {
    public class FloatCarry {
        public float Value {
            get;
            set;
        }
        public FloatCarry (float f) {
            Value = f;
        }
    }
}
