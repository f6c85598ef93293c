/*
 * Pins the Const colours, depths, sizes and font name to fixed values and orderings.
 */
using Xunit;

namespace Fenvarex.Bm3.General.Tests {
    public class ConstTests {
        [Fact]
        public void ColoursKeepTheirChannelsAndInstances () {
            var edge = Const.Color.NodeInsideEdge;
            Assert.Equal (new[] { 0.5f, 0.5f, 0.5f, 1f }, new[] { edge.r, edge.g, edge.b, edge.a });
            // Breakline and measureline are one shared instance with public channel fields, so
            // changing one changes the other; the column breakline is a separate object.
            Assert.Same (Const.Color.TimelineViewBreakline, Const.Color.TimelineViewMeasureline);
            Assert.NotSame (Const.Color.TimelineViewBreakline, Const.Color.TimelineViewColumnBreakline);
        }

        [Fact]
        public void DepthsOrderWhatCoversWhat () {
            // The depths must form a strictly increasing chain: link line, highlighted link lines,
            // node, select box. Timeline keyframes stay below the timeline select box.
            Assert.True (Const.Depth.SchematicViewNodeLinkLine < Const.Depth.SchematicViewNodeLinkLineHigh);
            Assert.True (Const.Depth.SchematicViewNodeLinkLineHigh < Const.Depth.SchematicViewNodeLinkLineHigh2);
            Assert.True (Const.Depth.SchematicViewNodeLinkLineHigh2 < Const.Depth.SchematicViewNode);
            Assert.True (Const.Depth.SchematicViewNode < Const.Depth.SchematicViewSelectBox);
            Assert.True (Const.Depth.TimelineViewParamKeyFrame < Const.Depth.TimelineViewSelectBox);
        }

        [Fact]
        public void SizesAndFontName () {
            Assert.Equal (11, Const.Size.TimelineViewKeyframeMarkY);
            Assert.Equal ("Arial", Const.String.FontName);
        }
    }
}
