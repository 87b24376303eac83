/*
 * Applies presentation events to a single actor's GameObject by handing each one to the matching
 * ActorViewFunc helper. _Args is cast to whatever type each event expects (Vector3, string or
 * CombatEventData). Animation events crossfade the named clip over 0.3 seconds, tag events set the
 * GameObject tag, and Actor_Destroy destroys the whole GameObject.
 */
using UnityEngine;

/// <summary>
/// 玩家 表现层
/// </summary>
public class ActorView : ActorViewFunc
{
    #region 各类处理
    /// <summary>
    /// 表现逻辑
    /// </summary>
    /// <param name="_Event"></param>
    /// <param name="_Object"></param>
    public override void OnRecvEvent(CombatEvent _Event, iCombatInstance _Object, object _Args)
    {
        switch (_Event)
        {
            case CombatEvent.Actor_View_Change_Face:        //表现事件,角色表现层相关应对值改变
                ChangeFace((Vector3)_Args);
                break;
            case CombatEvent.Actor_View_Change_Pos:         //表现事件,角色表现层相关应对值改变
                ChangePos((Vector3)_Args);
                break;
            case CombatEvent.Actor_View_Change_Color:       //表现事件,角色表现层相关应对值改变
                // Colour changes take the raw argument without a cast, so its type is left to
                // ChangeColor.
                ChangeColor(_Args);
                break;
            case CombatEvent.Actor_View_Change_Tag:         //表现事件,角色表现层相关应对值改变
                // The tag has to be one that Unity already knows, or setting it throws.
                this.gameObject.tag = (string)_Args;
                break;
            case CombatEvent.Actor_View_Change_Animation_Speed:
                ChangeAnimationSpeed((CombatEventData)_Args);
                break;
            case CombatEvent.Actor_View_Change_Whole_Avatar://表现事件,整体资源替换
                ChangeAvatar((CombatEventData)_Args);
                break;
            case CombatEvent.Actor_View_Change_Partial_Avatar://表现事件,局部资源替换
                ChangeWeapon((CombatEventData)_Args);
                break;
            case CombatEvent.Actor_View_Change_Weapon_Effect://表现事件,特效替换
                ChangeWeaponEffect((CombatEventData)_Args);
                break;
            case CombatEvent.Actor_View_Play_Twinkle://闪烁
                PlayFlash();
                break;
            case CombatEvent.Actor_View_Play_Animation://播放动作
                m_Animation.CrossFade((string)_Args, 0.3f);
                break;
            case CombatEvent.Actor_Destroy:
                    // Destroys the actor's whole GameObject along with this component.
                    Object.Destroy(gameObject);
                    break;
            default:
                break;
        }
    }
    #endregion
}
