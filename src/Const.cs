/*
 * Holds the fixed drawing settings of the schematic and timeline views, grouped as nested classes:
 * colors in Color, draw depths in Depth, integer sizes in Size and the font name in String. Each
 * member is a static read-only property. The Color properties return private static fields created
 * once at type initialization, while Depth and Size return literals, or values computed from other
 * members, on every read. Because no property has a setter, a value changes only by editing it
 * here, and the change reaches every place that reads it.
 */
using Fenvarex.Dnml;
using System;
using System.Windows.Forms;

/// <summary>
/// 全般的に利用される定数
/// ここではWindowsフォームの仕様に依存しないものを扱います
/// </summary>
namespace Fenvarex.Bm3.General {
    public static class Const {
        /// <summary>
        /// Colors are color_rgba values built from four floats, each between 0 and 1 here, with the
        /// last always 1. Several properties return the same field, so editing one field can
        /// recolor more than one part of the views.
        /// </summary>
        public class Color {
            /// <summary>
            /// black_ backs four properties (NodeOutsideUnselectEdge, TimelineLifeBarEdge,
            /// TimelineViewBaseCurve, TimelineViewLifeline), white_ backs NodeOutsideSelectEdge and
            /// green_ backs NodeNotExpand, so changing one of these fields changes every property
            /// that returns it.
            /// </summary>
            static color_rgba black_ = new color_rgba (0, 0, 0, 1);
            static color_rgba white_ = new color_rgba (1, 1, 1, 1);
            static color_rgba red_ = new color_rgba (1, 0, 0, 1);
            static color_rgba green_ = new color_rgba (0, 1, 0, 1);
            static color_rgba blue_ = new color_rgba (0, 0, 1, 1);

            /// <summary>
            /// Node edges use three colors: mid gray inside, and white or black outside depending
            /// on whether the node is selected.
            /// </summary>
            static color_rgba NodeInsideEdge_ = new color_rgba (0.5f, 0.5f, 0.5f, 1);
            public static color_rgba NodeInsideEdge { get { return NodeInsideEdge_; } }
            public static color_rgba NodeOutsideSelectEdge { get { return white_; } }
            public static color_rgba NodeOutsideUnselectEdge { get { return black_; } }

            /// <summary>
            /// The schematic background has the same 0.2 gray as TimelineViewBackground but its own
            /// field, so the two backgrounds can be changed apart.
            /// </summary>
            static color_rgba SchematicViewBackground_ = new color_rgba (0.2f, 0.2f, 0.2f, 1f);
            public static color_rgba SchematicViewBackground { get { return SchematicViewBackground_; } }
            public static color_rgba NodeNotExpand { get { return green_; } }

            /// <summary>
            /// Life bar fills differ by kind (root, child, parameter), while all three share the
            /// black TimelineLifeBarEdge.
            /// </summary>
            static color_rgba TimelineLifeBarFill_Root_ = new color_rgba (0.05f, 0.4f, 0.05f, 1);
            public static color_rgba TimelineLifeBarFill_Root { get { return TimelineLifeBarFill_Root_; } }

            static color_rgba TimelineLifeBarFill_Child_ = new color_rgba (0.1f, 0.3f, 0.8f, 1);
            public static color_rgba TimelineLifeBarFill_Child { get { return TimelineLifeBarFill_Child_; } }

            static color_rgba TimelineLifeBarFill_Param_ = new color_rgba (0.3f, 0.3f, 0.3f, 1);
            public static color_rgba TimelineLifeBarFill_Param { get { return TimelineLifeBarFill_Param_; } }

            public static color_rgba TimelineLifeBarEdge { get { return black_; } }
            static color_rgba TimelineRulerLine_ = new color_rgba (0.25f, 0.25f, 0.25f, 1);
            public static color_rgba TimelineRulerLine { get { return TimelineRulerLine_; } }
            static color_rgba TimelineRulerFillA_ = new color_rgba (0.8f, 0.2f, 0.2f, 1);
            public static color_rgba TimelineRulerFillA { get { return TimelineRulerFillA_; } }
            static color_rgba TimelineRulerFillB_ = new color_rgba (0.23f, 0.23f, 0.23f, 1);
            public static color_rgba TimelineRulerFillB { get { return TimelineRulerFillB_; } }

            /// <summary>
            /// TimelineViewBreakline and TimelineViewMeasureline return the same field, so they
            /// always match; TimelineViewColumnBreakline holds identical numbers in a separate
            /// field and can be changed alone.
            /// </summary>
            static color_rgba TimelineViewBreakline_ = new color_rgba (0.21f, 0.21f, 0.21f, 1);
            public static color_rgba TimelineViewBreakline { get { return TimelineViewBreakline_; } }
            public static color_rgba TimelineViewMeasureline { get { return TimelineViewBreakline_; } }

            static color_rgba TimelineViewColumnBreakline_ = new color_rgba (0.21f, 0.21f, 0.21f, 1);
            public static color_rgba TimelineViewColumnBreakline { get { return TimelineViewColumnBreakline_; } }

            static color_rgba TimelineViewLifeSpace_ = new color_rgba (0.25f, 0.25f, 0.25f, 1);
            public static color_rgba TimelineViewLifeSpace { get { return TimelineViewLifeSpace_; } }

            public static color_rgba TimelineViewBaseCurve { get { return black_; } }

            static color_rgba TimelineViewBackground_ = new color_rgba (0.2f, 0.2f, 0.2f, 1);
            public static color_rgba TimelineViewBackground { get { return TimelineViewBackground_; } }

            /// <summary>
            /// The bright background is 0.7 gray, the alternative to the 0.2 gray
            /// TimelineViewBackground.
            /// </summary>
            static color_rgba TimelineViewBackgroundBright_ = new color_rgba (0.7f, 0.7f, 0.7f, 1);
            public static color_rgba TimelineViewBackgroundBright { get { return TimelineViewBackgroundBright_; } }

            static color_rgba TimelineViewKeyframeFocus_ = new color_rgba (1f, 1f, 0.7f, 1f);
            public static color_rgba TimelineViewKeyframeFocus { get { return TimelineViewKeyframeFocus_; } }

            public static color_rgba TimelineViewLifeline { get { return black_; } }
        }
        /// <summary>
        /// Depth values layer drawn items within a view. In the schematic view, link lines sit at
        /// 0, their raised variants at 0.01 and 0.02, nodes at 0.1 and the select box at 0.5. The
        /// timeline view spreads its items from 0 (ruler fill, strings, life space) up to 0.5
        /// (select box). Keep new values inside these bands to preserve the stacking.
        /// </summary>
        public class Depth {
            /// <summary>
            /// スキーマティックビューにおけるノード（非接続線も含む）の描画深さ
            /// </summary>
            public static float SchematicViewNode { get { return 0.1f; } }

            /// <summary>
            /// スキーマティックビューにおけるノードリンクラインの描画深さ
            /// </summary>
            public static float SchematicViewNodeLinkLine { get { return 0; } }

            /// <summary>
            /// スキーマティックビューにおけるノードリンクラインの描画深さ(前面)
            /// </summary>
            public static float SchematicViewNodeLinkLineHigh { get { return SchematicViewNodeLinkLine + 0.01f; } }

            /// <summary>
            /// スキーマティックビューにおけるノードリンクラインの描画深さ(最前面)
            /// </summary>
            public static float SchematicViewNodeLinkLineHigh2 { get { return SchematicViewNodeLinkLine + 0.02f; } }

            /// <summary>
            /// スキーマティックビューにおける選択範囲の描画深さ
            /// </summary>
            public static float SchematicViewSelectBox { get { return 0.5f; } }

            /// <summary>
            /// タイムラインビューにおける選択範囲の描画深さ
            /// </summary>
            public static float TimelineViewSelectBox { get { return 0.5f; } }

            /// <summary>
            /// タイムラインビューにおけるバー本体の描画深さ
            /// </summary>
            public static float TimelineViewBar { get { return 0.2f; } }

            /// <summary>
            /// タイムラインビューにおけるバー外周の描画深さ
            /// </summary>
            public static float TimelineViewBarFrame { get { return 0.31f; } }

            /// <summary>
            /// タイムラインビューにおける空間目盛り線の描画深さ
            /// </summary>
            public static float TimelineViewRulermeasure { get { return 0.1f; } }

            /// <summary>
            /// タイムラインビューにおける空間目盛り数字の描画深さ
            /// </summary>
            public static float TimelineViewRulermeasureNumber { get { return 0.4f; } }

            /// <summary>
            /// タイムラインビューにおけるルーラー目盛りの描画深さ
            /// </summary>
            public static float TimelineViewRulerScale { get { return 0.3f; } }

            /// <summary>
            /// タイムラインビューにおけるルーラー目盛り付随線の描画深さ
            /// </summary>
            public static float TimelineViewRulerScaleUnderLine { get { return 0.1f; } }

            /// <summary>
            /// タイムラインビューにおけるルーラー背景の描画深さ
            /// </summary>
            public static float TimelineViewRulerFill { get { return 0; } }

            /// <summary>
            /// タイムラインビューにおける変数線の描画深さ
            /// </summary>
            public static float TimelineViewParam { get { return 0.3f; } }
            /// <summary>
            /// Keyframe marks at 0.35 sit just past the parameter line (0.3) and the bar frame
            /// (0.31), while the parameter scale at 0.15 lies between the breaklines (0.1) and the
            /// bars (0.2).
            /// </summary>
            public static float TimelineViewParamKeyFrame { get { return 0.35f; } }
            public static float TimelineViewParamScale { get { return 0.15f; } }

            /// <summary>
            /// タイムラインビューにおけるブレーク線の描画深さ
            /// </summary>
            public static float TimelineViewBreakline { get { return 0.1f; } }
            /// <summary>
            /// The tag and value strings sit at 0 while the tag and value shapes sit at 0.1 and
            /// 0.3, so text is on a different layer from the shape it labels; the life space shares
            /// 0 with the ruler fill.
            /// </summary>
            public static float TimelineViewTagString { get { return 0; } }
            public static float TimelineViewValueString { get { return 0; } }
            public static float TimelineViewTag { get { return 0.1f; } }
            public static float TimelineViewValue { get { return 0.3f; } }
            public static float TimelineViewLifeSpace { get { return 0; } }
        }

        /// <summary>
        /// Sizes are ints, and two of them are derived from the others on every read.
        /// </summary>
        public class Size {
            public static int TimelineViewFrameBoxWidth { get { return 7; } }
            public static int TimelineViewFrameBoxHeight { get { return 16; } }
            public static int TimelineViewLifeBarHeight { get { return 12; } }
            /// <summary>
            /// With a frame box 16 high and a life bar 12 high, the interval is 16 - 12 = 4. The
            /// keyframe mark Y is then 1 + (4 + 16) / 2 = 11; the division is integer, so an odd
            /// sum such as 21 would round down to 10.
            /// </summary>
            public static int TimelineViewBaseFrameHeightInterval { get { return TimelineViewFrameBoxHeight - TimelineViewLifeBarHeight; } }
            public static int TimelineViewKeyframeMarkY { get { return 1 + (TimelineViewBaseFrameHeightInterval + TimelineViewFrameBoxHeight) / 2; } }
            public static int TimelineViewKeyframeMarkWidth { get { return 5; } }
        }

        /// <summary>
        /// FontName is a font family name returned as a plain string.
        /// </summary>
        public class String {
            public static string FontName { get { return "Arial"; } }
        }
    }
}
