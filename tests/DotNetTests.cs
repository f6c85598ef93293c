/*
 * Tests type creation from names, cached reflection lookups, pre-JIT and active-control lookup on
 * DotNet.Instance. Parallel runs are turned off for the whole test assembly, because these tests
 * share that instance and its caches and show real forms.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Fenvarex.Bm3.General.Tests {
    public class DotNetTests {
        /// <summary>
        /// Holds an open generic method, which PreJit has to get through; the test passes when no
        /// exception escapes.
        /// </summary>
        public class Generic {
            public T Echo<T> (T t) {
                return t;
            }
        }

        [Fact]
        public void CreatesInstancesFromTypeNames () {
            var sb = (StringBuilder)DotNet.Instance.CreateInstanceFromTypename ("System.Text.StringBuilder", new object[] { "ab" });
            Assert.Equal ("ab", sb.ToString ());
            Assert.IsType<StringBuilder> (DotNet.Instance.CreateInstanceFromTypename (typeof (StringBuilder).AssemblyQualifiedName));
            // An unknown type name throws ArgumentNullException rather than returning null.
            Assert.Throws<ArgumentNullException> (() => DotNet.Instance.CreateInstanceFromTypename ("No.Such.Type"));
        }

        [Fact]
        public void FindsTypesOfAssembliesLoadedAfterTheFirstLookup () {
            // The first lookup runs before the dynamic assembly exists, so finding Late.Probe
            // afterwards shows that types loaded later are still searched.
            DotNet.Instance.CreateInstanceFromTypename ("System.Text.StringBuilder");
            var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly (new AssemblyName ("Late"), AssemblyBuilderAccess.Run);
            assembly.DefineDynamicModule ("Late").DefineType ("Late.Probe", TypeAttributes.Public).CreateType ();
            Assert.Equal ("Late.Probe", DotNet.Instance.CreateInstanceFromTypename ("Late.Probe").GetType ().FullName);
        }

        [Fact]
        public void ReadsAndCachesPropertiesAndTheirAttributes () {
            var p = DotNet.Instance.GetProperty<SampleNode> ("Scale");
            // Both overloads return the same cached PropertyInfo, and a second attribute read
            // returns the same list object.
            Assert.Same (p, DotNet.Instance.GetProperty (typeof (SampleNode), "Scale"));
            var attributes = DotNet.Instance.GetCustomAttributes<TypeFilterAttribute> (p);
            Assert.Equal ("kind", Assert.Single (attributes).SourceName);
            Assert.Same (attributes, DotNet.Instance.GetCustomAttributes<TypeFilterAttribute> (p));
            Assert.Null (DotNet.Instance.GetProperty<SampleNode> ("Missing"));
        }

        [Fact]
        public void PreJitCompletesOverGenericMethods () {
            DotNet.Instance.PreJit (typeof (Generic).Assembly);
        }

        [Fact]
        public void ActiveControlDescendsToTheFocusedControl () {
            using (var form = new Form ()) {
                Assert.Null (DotNet.Instance.ActiveControlFromContainerControl (form));
                var user = new UserControl ();
                var text = new TextBox ();
                user.Controls.Add (text);
                form.Controls.Add (user);
                form.Show ();
                // Focus succeeds only on a shown form. The result is the TextBox nested in the
                // UserControl, not the UserControl that the form itself holds as active.
                text.Focus ();
                Application.DoEvents ();
                Assert.Same (text, DotNet.Instance.ActiveControlFromContainerControl (form));
            }
        }
    }
}
