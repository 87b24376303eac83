using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

/************************************************************************/
/*                           Virtual Server Skill

 *   这是服务器扩展技能系统，用于实现比如：一段时间按一定间隔自动触发技能，一个角色身上的技能随着次数增加，
 *   或者根据当前技能状态修改，现有的服务器架构是将技能打包发给服务器，服务器自动算完之后发给客户端，这也外挂技能并不存储
 *  在角色上面
 *  这个新的系统将技能和玩家信息绑定在一起，形成了服务器上单独的技能系统，主体还是基于LUA，扩展灵活并且简单，
 *  每个角色禁止使用单独技能公用的Lua实体，以避免作用相互影响，
 *  技能抽象为发动和接受命中两个状态
 *  测试技能例子在config[id]108666
/************************************************************************/
public class VirtualServerSkillActor
{
    /// <summary>
    /// Holds the special skills bound to one actor and routes cast and hit events through them.
    /// </summary>
    public Int32 uid;
    public List<VirtualServerSpecialSkill> _skills = new List<VirtualServerSpecialSkill>();
    public List<VirtualServerSpecialSkill> _skillsToDelete = new List<VirtualServerSpecialSkill>();
    public bool isCleared = false;
    private bool isdead = false;

    public void addOneVirtualServerSpecialSkill(VirtualServerSpecialSkill vs)
    {
        _skills.Add(vs);
    }
    public Cmd.Skill_Response actorHasCastOneSkill(Cmd.Skill_Response _response)
    {
        // Any pending death or removal is applied before each event, so a dead actor's skills are
        // torn down and never run again.
        _testDead();

        foreach (VirtualServerSpecialSkill item in _skills)
        {
            item.actorCastSkill(_response, true);
        }

        return _response;
    }
    public Cmd.Skill_Response.Target actorHasTargedOneSkill(int skillid, int fromid, Cmd.Skill_Response.Target _target)
    {
        _testDead();
         Cmd.Skill_Response.Target target = _target;

        foreach (VirtualServerSpecialSkill item in _skills)
        {
            // Each skill receives the previous skill's output, so the order in _skills decides
            // precedence.
            target = item.actorAreTargeted(skillid, fromid, target);
        }

        return target;
    }
    private void _testDead()
    {
        foreach (VirtualServerSpecialSkill item in _skillsToDelete)
        {
            _skills.Remove(item);
        }
        _skillsToDelete.Clear();
        if (isdead)
        {
            foreach (VirtualServerSpecialSkill item in _skills)
            {
                item.skillDie();
            }
            _skills.Clear();
            isCleared = true;
        }
    
    }
    public void actorIsDied()
    {
        // Marks the death and tears down the actor's skills at once through _testDead.
        isdead = true;
        _testDead();
    }

    public void removeSpecialSkill(int skillid)
    {
        foreach (VirtualServerSpecialSkill item in _skills)
        {
            if (item.m_uiSkillID == skillid)
            {
                // Matches are only queued here; _skills is not modified while it is being
                // iterated. Their timers stop at once; _testDead drops them before the next event.
                item.skillDie();
                _skillsToDelete.Add(item);
            }
        }
    }
}
