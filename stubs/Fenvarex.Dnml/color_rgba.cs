// Stand-in for the maker's Fenvarex.Dnml library, which no registry serves: only the colour type
// that src/Const.cs builds.
namespace Fenvarex.Dnml {
    /// <summary>
    /// An RGBA colour; channels are 0 to 1 floats, with alpha last.
    /// </summary>
    public class color_rgba {
        public float r;
        public float g;
        public float b;
        public float a;

        public color_rgba (float r, float g, float b, float a) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }
}
