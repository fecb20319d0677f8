/*
 * Design-time behavior for IPAddressControl. With AutoSize on, the control can only be moved;
 * otherwise all four edges can also be resized. A baseline snap line is added to the base set.
 */
namespace BizDraw.XYInput {
    using System.Collections;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;

    internal class IPAddressControlDesigner : ControlDesigner {
        public override SelectionRules SelectionRules {
            get {
                if (Control.AutoSize) {
                    return (SelectionRules.Moveable | SelectionRules.Visible);
                }
                return (SelectionRules.Moveable | SelectionRules.Visible | SelectionRules.TopSizeable | SelectionRules.BottomSizeable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable);
            }
        }

        public override IList SnapLines {
            get {
                IPAddressControl ipAddressControl = (IPAddressControl)Control;
                IList snapLines = base.SnapLines;
                // Takes its offset from the control's Baseline property, so text aligns with
                // neighbouring controls in the designer.
                snapLines.Add(new SnapLine(SnapLineType.Baseline, ipAddressControl.Baseline));
                return snapLines;
            }
        }
    }
}
