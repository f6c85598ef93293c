/*
 * Marks properties for undo; IsShallowCopy defaults to false and is set as a named argument, e.g.
 * [UndoSubject(IsShallowCopy = true)].
 */
using Fenvarex.Dnml;
using System;

namespace Fenvarex.Bm3.General {
    [AttributeUsage (AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class UndoSubjectAttribute : Attribute {
        public bool IsShallowCopy {
            get;
            set;
        }
        public UndoSubjectAttribute () {
            IsShallowCopy = false;
        }
    }
}
