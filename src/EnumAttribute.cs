/*
 * Attribute for enum fields that carries a Japanese and an English caption; Caption returns the
 * Japanese text.
 */
using Fenvarex.Dnml;
using System;

namespace Fenvarex.Bm3.General {
    [AttributeUsage (AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
    public class EnumAttribute : Attribute {
        private string ja_JP_;
        private string en_US_;

        public EnumAttribute (string ja_JP, string en_US) {
            ja_JP_ = ja_JP;
            en_US_ = en_US;
        }

        public string Caption {
            get {
                return ja_JP_;
            }
        }
    }
}
