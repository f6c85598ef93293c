/*
 * Carries undo state as a string-keyed dictionary of objects, which the constructor creates empty.
 */
using System.Collections.Generic;

namespace Fenvarex.Bm3.General {
    public class UndoInfo {

        public UndoInfo () {
            PropertyInfo = new Dictionary<string, object> ();
        }

        public Dictionary<string, object> PropertyInfo { get; set; }
    }
}
