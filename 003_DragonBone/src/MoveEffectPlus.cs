/*
 * Turns one named Style into the three settings the base class uses: in or out, vertical direction
 * and horizontal direction. Then it runs the inherited setup.
 */
using UnityEngine;

//MoveEffectBase现成操作接口实现
public class MoveEffectPlus : MoveEffectBaseCtl {

    public enum Style
    {
        /// <summary>
        /// In and Out variants with the same suffix share the same direction pair. "From" names the
        /// side the motion comes from, so the travel direction points the opposite way.
        /// </summary>
        In_FromLeft = 0,
        In_FromRight,
        In_FromTop,
        In_FromBottom,
        In_FromLeftTop,
        In_FromRightTop,
        In_FromLeftBottom,
        In_FromRightButtom,

        Out_FromLeft,
        Out_FromRight,
        Out_FromTop,
        Out_FromBottom,
        Out_FromLeftTop,
        Out_FromRightTop,
        Out_FromLeftBottom,
        Out_FromRightButtom,
    }
    public Style m_Style = Style.In_FromRightButtom;

    /// <summary>
    /// Any preset chosen here overrides values set by hand in the inspector for m_InOrOut,
    /// m_TopOrBottom and m_LeftOrRight.
    /// </summary>
    public override void InitData()
    {
        switch (m_Style)
        {
            case Style.In_FromLeft:
                m_InOrOut = InOrOut.In;
                m_TopOrBottom = TopOrBottom.None;
                // Starting from the left means travelling toward the right.
                m_LeftOrRight = LeftOrRight.ToRight;
                break;
            case Style.In_FromRight:
                m_InOrOut = InOrOut.In;
                m_TopOrBottom = TopOrBottom.None;
                m_LeftOrRight = LeftOrRight.ToLeft;
                break;
            case Style.In_FromTop:
                m_InOrOut = InOrOut.In;
                // Starting from the top means travelling downward.
                m_TopOrBottom = TopOrBottom.ToBottom;
                m_LeftOrRight = LeftOrRight.None;
                break;
            case Style.In_FromBottom:
                m_InOrOut = InOrOut.In;
                m_TopOrBottom = TopOrBottom.ToTop;
                m_LeftOrRight = LeftOrRight.None;
                break;
            case Style.In_FromLeftTop:
                m_InOrOut = InOrOut.In;
                m_TopOrBottom = TopOrBottom.ToBottom;
                m_LeftOrRight = LeftOrRight.ToRight;
                break;
            case Style.In_FromRightTop:
                m_InOrOut = InOrOut.In;
                m_TopOrBottom = TopOrBottom.ToBottom;
                m_LeftOrRight = LeftOrRight.ToLeft;
                break;
            case Style.In_FromLeftBottom:
                m_InOrOut = InOrOut.In;
                m_TopOrBottom = TopOrBottom.ToTop;
                m_LeftOrRight = LeftOrRight.ToRight;
                break;
            // The default style starts at the lower right and travels up and to the left into
            // place.
            case Style.In_FromRightButtom:
                m_InOrOut = InOrOut.In;
                m_TopOrBottom = TopOrBottom.ToTop;
                m_LeftOrRight = LeftOrRight.ToLeft;
                break;
            // With Out, the same pair moves the object from its current position away off screen.
            case Style.Out_FromLeft:
                m_InOrOut = InOrOut.Out;
                m_TopOrBottom = TopOrBottom.None;
                m_LeftOrRight = LeftOrRight.ToRight;
                break;
            case Style.Out_FromRight:
                m_InOrOut = InOrOut.Out;
                m_TopOrBottom = TopOrBottom.None;
                m_LeftOrRight = LeftOrRight.ToLeft;
                break;
            case Style.Out_FromTop:
                m_InOrOut = InOrOut.Out;
                m_TopOrBottom = TopOrBottom.ToBottom;
                m_LeftOrRight = LeftOrRight.None;
                break;
            case Style.Out_FromBottom:
                m_InOrOut = InOrOut.Out;
                m_TopOrBottom = TopOrBottom.ToTop;
                m_LeftOrRight = LeftOrRight.None;
                break;
            case Style.Out_FromLeftTop:
                m_InOrOut = InOrOut.Out;
                m_TopOrBottom = TopOrBottom.ToBottom;
                m_LeftOrRight = LeftOrRight.ToRight;
                break;
            case Style.Out_FromRightTop:
                m_InOrOut = InOrOut.Out;
                m_TopOrBottom = TopOrBottom.ToBottom;
                m_LeftOrRight = LeftOrRight.ToLeft;
                break;
            case Style.Out_FromLeftBottom:
                m_InOrOut = InOrOut.Out;
                m_TopOrBottom = TopOrBottom.ToTop;
                m_LeftOrRight = LeftOrRight.ToRight;
                break;
            // Leaves from the current position toward the upper left, ending twice the screen size
            // away on both axes.
            case Style.Out_FromRightButtom:
                m_InOrOut = InOrOut.Out;
                m_TopOrBottom = TopOrBottom.ToTop;
                m_LeftOrRight = LeftOrRight.ToLeft;
                break;
            // Any other value keeps whatever direction fields are already set.
            default:
                break;
        }

        // Must run after the fields are set, because the base computes the start and end points
        // from them.
        base.InitData();
    }
}
