/*
 * Regenerates HP for a live actor. Each Update counts a 1.4 second timer down by frame time. On
 * the first frame after the timer reaches zero, it adds _Recover to HP, caps HP at _MaxHP and
 * restarts the timer. For example, HP 95 with Recover 10 and MaxHP 100 becomes 100.
 */
using UnityEngine;

public class ActorCanRecover : ActorCanBeBuff
{
    private float m_RecoverTime = 1.4f;

    public ActorCanRecover()
    {

    }

    #region 恢复接口
    public override void Update()
    {
        base.Update();
        if (null == _ActorDataRef)
            return;

        if (false == ActorUtility.IsActorAlive(_iUID))
        {
            return;
        }

        if (m_RecoverTime <= 0)
        {
            m_RecoverTime = 1.4f;
            _ActorDataRef._HP += _ActorDataRef._Recover;
            if (_ActorDataRef._HP > _ActorDataRef._MaxHP)
            {
                _ActorDataRef._HP = _ActorDataRef._MaxHP;
            }
        }
        else
        {
            m_RecoverTime -= Time.deltaTime;
        }
    }
    #endregion
}
