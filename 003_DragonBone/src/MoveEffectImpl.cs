/*
 * Moves a transform from a start point to an end point in a per-frame state machine. It waits
 * through a delay (Cool), moves at constant speed (Move), optionally wobbles with Elasticity
 * (Shake), then snaps to the end (Stop). InitData runs from Start and can be overridden by
 * subclasses to set m_StartPos and m_EndPos first. Stop fires OnCallBack and destroys the
 * component, so each component plays once.
 */
using UnityEngine;
using System;

//MoveEffect各个动画接口API
public class MoveEffectImpl : MonoBehaviour {

    public enum Step
    {
        None,
        Cool,
        Move,
        Shake,
        Stop
    }
    //#############################################################
    //在UI中可以调整的数值，初始化时，这些数值版本
	public GameObject m_Obj;        //被移动的物体
	public float m_fLimity = 0.2f;  //移动时间
    public float m_fShakeLimity = 0.5f; //反弹时间
    public Vector3 m_EndPos = new Vector3(0, 0, 0);        //最终位置
	public Vector3 m_StartPos = new Vector3(960, 0, 0);    //开始位置
    public float m_fCoolTime;   //动画延时时间
	public bool m_bIsReset = true;  //自启动时候复位
    public bool m_bIsShake;     //尾部是否有震颤效果

    //#############################################################
    //结束后调用的方法
    public CallBack OnCallBack;

    //#############################################################
    //动画使用过程中的数据
    Step m_MoveStep;    //动画进行戏步骤
    Vector3 m_vDir = new Vector3(0, 1, 0);     //动画运动方向
    float m_fSpeed = 1000f; //动画运动速度
    float m_fRecord;    //动画延时计时器
    Elasticity m_Elasticity = new Elasticity(); //尾部震颤实现积累


    void Start()
    {
        InitData();
    }
    void Update()
    {
        UpdateStep();
    }

    public virtual void InitData()
    {
        m_fRecord = 0f;
        m_MoveStep = Step.Cool;

        if (m_Obj == null)
        {
            m_Obj = this.gameObject;
        }

        if (m_bIsReset)
        {
            m_Obj.transform.localPosition = m_StartPos;
        }

        m_vDir = m_EndPos - m_StartPos;
        // The speed makes the trip take m_fLimity seconds. Going from (960,0,0) to the origin over
        // 0.2 seconds gives 4800 units per second.
        m_fSpeed = (float)Math.Sqrt(m_vDir.sqrMagnitude) / m_fLimity;
        m_vDir.Normalize();
    }

    public virtual void UpdateStep()
    {
        switch (m_MoveStep)
        {
            case Step.Cool:
                Cool();
                break;
            case Step.Move:
                 Move();
                break;
            case Step.Shake:
                Shake();
                break;
            case Step.Stop:
                Stop();
                break;
            default:
                break;
        }
    }

    private void Cool()
    {
        m_fRecord += Time.deltaTime;

        if (m_fRecord > m_fCoolTime)
        {
            m_fRecord = 0;
            m_MoveStep = Step.Move;
        }
    }
    private void Move()
    {
        Vector3 _Direction = m_EndPos - m_Obj.transform.localPosition;
        _Direction.Normalize();
        m_Obj.transform.localPosition += m_vDir * m_fSpeed * Time.deltaTime;

        Vector3 _vDirNow = m_EndPos - m_Obj.transform.localPosition;
        float _fSqr = _vDirNow.sqrMagnitude;
        _vDirNow.Normalize();

        // The move ends when the squared remaining distance is within a tenth of the speed (480 at
        // 4800 per second, about 22 units), or when the direction to the end has changed, meaning
        // the step went past it.
        if (_fSqr <= m_fSpeed * 0.1f || _vDirNow != _Direction || m_Obj == null)
        {
            if (m_bIsShake)
            {
                m_fRecord = 0;
                m_Obj.transform.localPosition = m_EndPos;
                m_Elasticity.m_fTimeLimity = m_fShakeLimity;
                // The wobble starts at a tenth of the move speed. Its time limit matches
                // m_fShakeLimity, so the spring and the Shake step run out together.
                m_Elasticity.m_fOriginVelocity = m_fSpeed / 10;
                m_Elasticity.Start();
                m_MoveStep = Step.Shake;
            }
            else
            {
                m_MoveStep = Step.Stop;
            }
        }
    }
    private void Shake()
    {
        // Elasticity returns a displacement, and it is added to the position every frame along the
        // move direction. Stop then snaps back to m_EndPos.
        m_Obj.transform.localPosition += m_vDir * m_Elasticity.Update();

        m_fRecord += Time.deltaTime;
        if (m_fRecord >= m_fShakeLimity)
        {
            m_MoveStep = Step.Stop;
        }
    }
    private void Stop()
    {
        m_Obj.transform.localPosition = m_EndPos;
        if (this.OnCallBack != null)
        {
            this.OnCallBack();
        }
        // Only this component is destroyed, not the moved object.
        UnityEngine.Object.Destroy(this);
    }
}
