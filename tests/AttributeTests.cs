/*
 * Tests the parameter attributes through SampleNode and BlendKind: name matching in
 * DataNodeParameterAttribute, bound objects built from type names, Japanese captions and kind
 * filters. Attributes are read back through DotNet.Instance.
 */
using System.Collections.Generic;
using System.Reflection;
using Xunit;

namespace Fenvarex.Bm3.General.Tests {
    public enum BlendKind {
        [Enum ("加算", "Add")]
        Add,
    }

    public class SampleNode {
        /// <summary>
        /// The maximum of Scale is an empty StringBuilder, built from its type name with no
        /// arguments because its argument list is null.
        /// </summary>
        [GroupUnitParameter ("g", "u", "p", "グループ", "Group", "ユニット", "Unit", "変数", "Param")]
        [ParameterAddition ("Fenvarex.Bm3.General.FloatCarry", new object[] { 0.5f }, "System.Text.StringBuilder", null, NumberType.Real, CurveKindType.Trigger)]
        [TypeFilter ("kind", 1, 3)]
        public float Scale { get; set; }

        /// <summary>
        /// Count gives no type names, so both bounds stay null, and its filter lists no values, so
        /// no kind enables it.
        /// </summary>
        [ParameterAddition (null, null, null, null, NumberType.Integer, CurveKindType.Continuance)]
        [TypeFilter ("kind")]
        public int Count { get; set; }
    }

    public class AttributeTests {
        /// <summary>
        /// Returns the first attribute of type T on the named SampleNode property; indexing throws
        /// if the property has none.
        /// </summary>
        static T Read<T> (string property) {
            return DotNet.Instance.GetCustomAttributes<T> (DotNet.Instance.GetProperty<SampleNode> (property))[0];
        }

        [Fact]
        public void DataNodeParameterMatchesNames () {
            // The names hold x twice; the checks below behave as if they were just x and y.
            var a = new DataNodeParameterAttribute ("x", "y", "x");
            var empty = new Dictionary<string, string> ();
            var xz = new Dictionary<string, string> { { "x", "x" }, { "z", "z" } };
            Assert.True (a.IsContains ("y"));
            Assert.False (a.IsContains ("z"));
            // All-checks need every dictionary entry among the names, so z makes xz fail, while
            // Any-checks need only one, so x makes it pass.
            Assert.False (a.IsAllContains (xz));
            Assert.True (a.IsAllContains (new Dictionary<string, string> { { "y", "y" }, { "x", "x" } }));
            Assert.True (a.IsAnyContains (xz));
            Assert.False (a.IsAnyContains (new Dictionary<string, string> { { "z", "z" } }));
            // An empty dictionary passes the All-check vacuously and fails the Any-check, as
            // nothing matches.
            Assert.True (a.IsAllContains (empty));
            Assert.False (a.IsAnyContains (empty));
        }

        [Fact]
        public void ParameterAdditionBuildsBoundsByTypeName () {
            var a = Read<ParameterAdditionAttribute> ("Scale");
            Assert.Equal (0.5f, a.MinValue);
            Assert.Equal ("", Assert.IsType<System.Text.StringBuilder> (a.MaxValue).ToString ());
            Assert.Equal (NumberType.Real, a.NumberType);
            Assert.Equal (CurveKindType.Trigger, a.CurveKindType);
        }

        [Fact]
        public void ParameterAdditionWithoutTypeNamesLeavesBoundsNull () {
            var a = Read<ParameterAdditionAttribute> ("Count");
            Assert.Null (a.MinValue);
            Assert.Null (a.MaxValue);
        }

        [Fact]
        public void CaptionsComeFromTheJapaneseTexts () {
            var a = Read<GroupUnitParameterAttribute> ("Scale");
            Assert.Equal (new[] { "g", "u", "p" }, new[] { a.GroupName, a.UnitName, a.ParamName });
            // Caption joins the Japanese group, unit and parameter texts with " - "; the English
            // texts do not appear in it.
            Assert.Equal ("グループ - ユニット - 変数", a.Caption);
            var e = (EnumAttribute)typeof (BlendKind).GetField ("Add").GetCustomAttribute (typeof (EnumAttribute));
            Assert.Equal ("加算", e.Caption);
        }

        [Fact]
        public void TypeFilterEnablesListedValuesOnly () {
            // Only listed values enable: 3 is listed for Scale and 2 is not, and the empty list on
            // Count rejects even 0.
            Assert.True (Read<TypeFilterAttribute> ("Scale").IsEnable (3));
            Assert.False (Read<TypeFilterAttribute> ("Scale").IsEnable (2));
            Assert.False (Read<TypeFilterAttribute> ("Count").IsEnable (0));
        }
    }
}
