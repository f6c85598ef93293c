/*
 * Reflection helper reached through the single Instance. It resolves types by name across the
 * loaded assemblies to create objects, caches attribute and property lookups, finds the innermost
 * active control and forces JIT compilation ahead of time. Type resolution fills name_type_dict_
 * lazily and records scanned assemblies in assembly_dict_, so assemblies already scanned are
 * skipped and only newly loaded ones are read on a later miss. The two lookup caches use key
 * classes whose comparers compare by value, so a fresh key built on each call still finds an
 * earlier entry.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Fenvarex.Bm3.General {
    public class DotNet {

        public static DotNet Instance {
            get {
                return instance_;
            }
        }

        Dictionary<string, Type> name_type_dict_ = new Dictionary<string, Type> ();
        Dictionary<Assembly, Assembly> assembly_dict_ = new Dictionary<Assembly, Assembly>();
        /// <summary>
        /// Holds attribute arrays keyed by (attribute type, property); the comparer is needed
        /// because TypePropertyInfo itself has only reference equality.
        /// </summary>
        Dictionary<TypePropertyInfo, object> propertyinfo_dict_ = new Dictionary<TypePropertyInfo, object> (new TypePropertyInfoCompare ());
        /// <summary>
        /// Holds property lookups keyed by (type, name); a null result from GetProperty is stored
        /// as well and returned on later calls.
        /// </summary>
        Dictionary<TypeName, PropertyInfo> typename_dict_ = new Dictionary<TypeName, PropertyInfo> (new TypeNameCompare ());

        class TypePropertyInfo {
            public TypePropertyInfo (Type t, PropertyInfo p) {
                Type = t;
                PropertyInfo = p;
            }
            public Type Type { get; set; }
            public PropertyInfo PropertyInfo { get; set; }
        }

        class TypePropertyInfoCompare : IEqualityComparer<TypePropertyInfo> {
            public bool Equals (TypePropertyInfo x, TypePropertyInfo y) {
                return x.Type == y.Type && x.PropertyInfo == y.PropertyInfo;
            }

            public int GetHashCode (TypePropertyInfo obj) {
                return obj.Type.GetHashCode () ^ obj.PropertyInfo.GetHashCode ();
            }
        }

        class TypeName {
            public TypeName (Type t, string name) {
                Type = t;
                Name = name;
            }
            public Type Type { get; set; }
            public string Name { get; set; }
        }

        class TypeNameCompare : IEqualityComparer<TypeName> {
            public bool Equals (TypeName x, TypeName y) {
                return x.Type == y.Type && x.Name == y.Name;
            }

            public int GetHashCode (TypeName obj) {
                return obj.Type.GetHashCode () ^ obj.Name.GetHashCode ();
            }
        }

        /// <summary>
        /// An unknown name makes GetTypeFromName return null, and Activator.CreateInstance then
        /// throws ArgumentNullException; when arg_array is given, the constructor is chosen to
        /// match the argument types.
        /// </summary>
        public object CreateInstanceFromTypename (string type_name, object[] arg_array) {
            return Activator.CreateInstance (GetTypeFromName (type_name), arg_array);
        }
        public object CreateInstanceFromTypename (string type_name) {
            return Activator.CreateInstance (GetTypeFromName (type_name));
        }

        /// <summary>
        /// Checks the cache first. On a miss, it registers every type from assemblies not yet
        /// scanned under both FullName and AssemblyQualifiedName, then checks again. For example,
        /// "N.T" and its assembly-qualified form resolve to the same type, while a bare "T" is
        /// never registered and yields null.
        /// </summary>
        Type GetTypeFromName (string name) {
            if (name_type_dict_.ContainsKey (name)) {
                return name_type_dict_[name];
            }
            foreach (Type i in CurrentDomainAssembliesType) {
                name_type_dict_[i.FullName] = i;
                name_type_dict_[i.AssemblyQualifiedName] = i;
            }
            if (!name_type_dict_.ContainsKey (name)) {
                return null;
            }
            return name_type_dict_[name];
        }

        static DotNet instance_ = new DotNet ();
        private DotNet () {
        }

        /// <summary>
        /// Returns types only from assemblies not seen before and marks those assemblies as seen. A
        /// second read with no newly loaded assemblies therefore returns an empty list.
        /// </summary>
        public List<Type> CurrentDomainAssembliesType {
            get {
                List<Type> type_result = new List<Type> ();
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies ()) {
                    if (!assembly_dict_.ContainsKey (a)) {
                        type_result.AddRange (a.GetTypes ());
                        assembly_dict_[a] = a;
                    }
                }
                return type_result;
            }
        }

        /// <summary>
        /// Follows ActiveControl down through nested ContainerControls (for example form, then user
        /// control, then text box) and returns the first active control that is not a container. It
        /// returns null when any container along the way has no active control.
        /// </summary>
        public Control ActiveControlFromContainerControl (ContainerControl cc) {
            Control result = cc.ActiveControl;
            while (result != null) {
                if (!(result is ContainerControl)) {
                    break;
                }
                result = ((ContainerControl)result).ActiveControl;
            }
            return result;
        }

        /// <summary>
        /// アセンブリ内のJITを事前に実行します。JITの遅延を防ぎ、とくに一度目の呼び出しのレスポンス性能を向上します。
        /// </summary>
        /// <param name="assembly">対象を含むアセンブリ。GetExecutingAssemblyはだめです。</param>
        public void PreJit (Assembly assembly) {
            foreach (Type i in assembly.GetTypes ()) {
                PreJit (i);
            }
        }

        /// <summary>
        /// 型内のJITを事前に実行します。JITの遅延を防ぎ、とくに一度目の呼び出しのレスポンス性能を向上します。
        /// </summary>
        /// <param name="type">対象となる型</param>
        public void PreJit (Type type) {
            // Prepares each method the type itself declares, of any visibility, static or
            // instance; a method for which PrepareMethod throws ArgumentException is skipped, so
            // the remaining methods are still prepared.
            foreach (MethodInfo i in type.GetMethods (BindingFlags.DeclaredOnly | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)) {
                try {
                    RuntimeHelpers.PrepareMethod (i.MethodHandle);
                }
                catch (ArgumentException) {
                }
            }
        }

        /// <summary>
        /// Calls Attribute.GetCustomAttributes once per (T, property); later calls return the same
        /// array instance, so callers must not modify it.
        /// </summary>
        public T[] GetCustomAttributes<T> (PropertyInfo p) {
            var key = new TypePropertyInfo (typeof (T), p);
            if (!propertyinfo_dict_.ContainsKey (key)) {
                propertyinfo_dict_[key] = Attribute.GetCustomAttributes (p, typeof (T));
            }
            return (T[])propertyinfo_dict_[key];
        }

        /// <summary>
        /// GetProperty&lt;T&gt; forwards here; a missing property yields null, which is cached like
        /// any other result.
        /// </summary>
        public PropertyInfo GetProperty (Type type, string name) {
            var key = new TypeName (type, name);
            if (!typename_dict_.ContainsKey (key)) {
                typename_dict_[key] = type.GetProperty (name);
            }
            return typename_dict_[key];
        }

        public PropertyInfo GetProperty<T> (string name) {
            return GetProperty (typeof (T), name);
        }
    }
}
