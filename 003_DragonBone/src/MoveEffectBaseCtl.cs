/*
 * Works out off-screen start and end points for a UI slide, then hands off to the base movement
 * logic. The two direction enums give the sign of a travel vector of twice the screen size on each
 * axis. For "In", the object's current local position is the end and the start lies back along
 * that vector; for "Out", the current position is the start. The points must be set before
 * base.InitData, which reads them to compute speed and direction.
 */
using UnityEngine;

public class MoveEffectBaseCtl : MoveEffectImpl {

    public enum LeftOrRight
    {
        None,
        ToLeft,
        ToRight
    }
    public enum TopOrBottom
    {
        None,
        ToTop,
        ToBottom
    }
    public enum InOrOut
    {
        In = 0,
        Out
    }
    
    //#############################################################
    //在UI中调整使用的变量
    // 进入和出去的步骤：进入 就是MoveEffect的当前位置为结束点，出去为当前位置为开始点
    public InOrOut m_InOrOut;
    public TopOrBottom m_TopOrBottom = TopOrBottom.ToTop;
    public LeftOrRight m_LeftOrRight = LeftOrRight.ToLeft;

    public override void InitData()
    {
        if (m_Obj == null)
        {
            m_Obj = this.gameObject;
        }

        // Twice the screen size keeps the off-screen point fully outside the view, whatever the
        // anchor.
        int _iWidth = Screen.width * 2;
        int _iHeight = Screen.height * 2;

        float _xTo = 0;
        if (LeftOrRight.None == m_LeftOrRight)
        {
            _xTo = 0;
        }
        else if (LeftOrRight.ToLeft == m_LeftOrRight)
        {
            _xTo = -1 * _iWidth;
        }
        else if (LeftOrRight.ToRight == m_LeftOrRight)
        {
            _xTo = _iWidth;
        }

        float _yTo = 0;
        if (TopOrBottom.None == m_TopOrBottom)
        {
            _yTo = 0;
        }
        else if(TopOrBottom.ToBottom == m_TopOrBottom)
        {
            _yTo = -1 * _iHeight;
        }
        else if (TopOrBottom.ToTop == m_TopOrBottom)
        {
            _yTo = _iHeight;
        }

        if (InOrOut.In == m_InOrOut)
        {
            m_EndPos = m_Obj.transform.localPosition;
            // Moving toward the left on a 1920-wide screen gives _xTo = -3840, so "In" starts 3840
            // units to the right and slides left into place.
            m_StartPos = m_EndPos + new Vector3(_xTo * -1, _yTo * -1, 0);
        }
        else if (InOrOut.Out == m_InOrOut)
        {
            m_StartPos = m_Obj.transform.localPosition;
            m_EndPos = m_StartPos + new Vector3(_xTo, _yTo, 0);
        }

        base.InitData();
    }
}
