/*
 * Checks the Win32 helpers against real forms: control enumeration order, client-area capture and
 * the window rectangle of a shown window.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Fenvarex.Bm3.General.Tests {
    public class Win32Tests {
        /// <summary>
        /// Manual placement keeps the given Bounds, and DoEvents lets the form be created and
        /// painted before the helpers read it.
        /// </summary>
        static Form Shown (Form form) {
            form.StartPosition = FormStartPosition.Manual;
            form.Show ();
            Application.DoEvents ();
            return form;
        }

        [Fact]
        public void GetAllControlsListsDescendantsInPreOrder () {
            using (var form = new Form ()) {
                var panel = new Panel ();
                var button = new Button ();
                var text = new TextBox ();
                panel.Controls.Add (button);
                form.Controls.Add (panel);
                form.Controls.Add (text);
                // Pre-order means panel, then its child button, then the next sibling text;
                // siblings keep the order in which they were added.
                Assert.Equal (new Control[] { panel, button, text }, Win32.GetAllControls (form));
            }
        }

        [Fact]
        public void CaptureControlCopiesTheClientArea () {
            using (var form = Shown (new Form { BackColor = Color.Red, Bounds = new Rectangle (0, 0, 200, 150) })) {
                using (var bitmap = Win32.CaptureControl (form)) {
                    // The bitmap matches ClientSize, not Bounds, so borders and title bar are left
                    // out; its centre pixel shows the red background.
                    Assert.Equal (form.ClientSize, bitmap.Size);
                    Assert.Equal (Color.Red.ToArgb (), bitmap.GetPixel (bitmap.Width / 2, bitmap.Height / 2).ToArgb ());
                }
            }
        }

        [Fact]
        public void GetWindowNormalGivesTheBoundsOfAShownWindow () {
            var bounds = new Rectangle (10, 20, 300, 200);
            using (var form = Shown (new Form { Bounds = bounds })) {
                var hwnd = form.Handle.ToInt32 ();
                // For a shown form at a manual position, the rectangle, location and size equal
                // the Bounds that were set.
                Assert.Equal (bounds, Win32.GetWindowNormalRectangle (hwnd));
                Assert.Equal (bounds.Location, Win32.GetWindowNormalLocation (hwnd));
                Assert.Equal (bounds.Size, Win32.GetWindowNormalSize (hwnd));
            }
        }
    }
}
