/*
 * Enumerations for a parameter's curve kind (continuance or trigger) and its number type (real or
 * integer).
 */
using Fenvarex.Dnml;

namespace Fenvarex.Bm3.General {
    public enum CurveKindType {
        Continuance,
        Trigger,
    }

    public enum NumberType {
        Real,
        Integer,
    }
}
