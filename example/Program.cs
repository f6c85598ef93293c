/*
 * Prints each BlurNode parameter's caption, bounds and whether the kind in the first argument
 * enables it. It then deep-copies a node to show the copy is independent. Last, it shows a small
 * form, lists its controls, prints its window rectangle and saves a PNG capture of its client area
 * to the path in the second argument.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Fenvarex.Bm3.General;

// Usage: Example.exe <kind value> <capture.png>
[Serializable]
public class BlurNode {
    /// <summary>
    /// Radius runs from 0 to 64. Both bounds are built from FloatCarry with one float argument, and
    /// the parameter is enabled only for kinds 0 and 1.
    /// </summary>
    [GroupUnitParameter ("effect", "blur", "radius", "エフェクト", "Effect", "ぼかし", "Blur", "半径", "Radius")]
    [ParameterAddition ("Fenvarex.Bm3.General.FloatCarry", new object[] { 0f }, "Fenvarex.Bm3.General.FloatCarry", new object[] { 64f }, NumberType.Real, CurveKindType.Continuance)]
    [TypeFilter ("kind", 0, 1)]
    public float Radius { get; set; }

    /// <summary>
    /// Passes is enabled only for kind 2, so a kind of 2 prints Radius as disabled and Passes as
    /// enabled.
    /// </summary>
    [GroupUnitParameter ("effect", "blur", "passes", "エフェクト", "Effect", "ぼかし", "Blur", "回数", "Passes")]
    [ParameterAddition ("System.Int32", null, "System.Decimal", new object[] { 8 }, NumberType.Integer, CurveKindType.Trigger)]
    [TypeFilter ("kind", 2)]
    public int Passes { get; set; }
}

static class Program {
    static void Main (string[] args) {
        // A missing or non-integer first argument throws before anything is printed.
        int kind = int.Parse (args[0]);
        foreach (string name in new[] { "Radius", "Passes" }) {
            var property = DotNet.Instance.GetProperty<BlurNode> (name);
            var caption = DotNet.Instance.GetCustomAttributes<GroupUnitParameterAttribute> (property)[0].Caption;
            var bounds = DotNet.Instance.GetCustomAttributes<ParameterAdditionAttribute> (property)[0];
            var enabled = DotNet.Instance.GetCustomAttributes<TypeFilterAttribute> (property)[0].IsEnable (kind);
            Console.WriteLine ("{0}: {1}, {2} to {3}, enabled for kind {4}: {5}", name, caption, bounds.MinValue, bounds.MaxValue, kind, enabled);
        }

        var node = new BlurNode { Radius = 4, Passes = 2 };
        // BlurNode must stay [Serializable], since DeepCopyClone throws for types that are not;
        // the copy prints radius 16 while the node keeps 4.
        var copy = Copy.DeepCopyClone (node);
        copy.Radius = 16;
        Console.WriteLine ("copy radius {0}, node radius still {1}", copy.Radius, node.Radius);

        using (var form = new Form { Text = "Example", StartPosition = FormStartPosition.Manual, Bounds = new Rectangle (40, 30, 320, 200), BackColor = Color.SteelBlue }) {
            var panel = new Panel { Name = "panel", Dock = DockStyle.Bottom, Height = 60 };
            panel.Controls.Add (new Button { Name = "apply", Text = "Apply" });
            form.Controls.Add (panel);
            form.Controls.Add (new Label { Name = "title", Text = "Blur", ForeColor = Color.White });
            form.Show ();
            // DoEvents lets the window be created and painted before it is walked and captured.
            Application.DoEvents ();
            foreach (Control control in Win32.GetAllControls (form)) {
                Console.WriteLine ("control {0} ({1})", control.Name, control.GetType ().Name);
            }
            Console.WriteLine ("window {0}", Win32.GetWindowNormalRectangle (form.Handle.ToInt32 ()));
            using (var bitmap = Win32.CaptureControl (form)) {
                bitmap.Save (args[1], ImageFormat.Png);
                Console.WriteLine ("captured {0}x{1} to {2}", bitmap.Width, bitmap.Height, args[1]);
            }
        }
    }
}
