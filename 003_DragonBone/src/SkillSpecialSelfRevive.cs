/*
 * Revives one actor when it starts: it sends the revive event, plays an effect bound to the actor,
 * then removes itself. SetTargetUID must therefore be called before Start runs.
 */
using UnityEngine;

public class SkillSpecialSelfRevive : MonoBehaviour
{
    private int _targetUID = 0;

	void Start () 
    {
        Init();
	}
	
    public void SetTargetUID(int targetUID)
    {
        _targetUID = targetUID;
    }
    private void Init()
    {
        OnAffect();
        PlayEffect();
        OnFinish();
    }
    private void OnAffect()
    {
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Revive, _targetUID, _targetUID);
    }
    private void PlayEffect()
    {
        EffectMG.BindInfo info;
        info = new EffectMG.BindInfo();

        // With no actor object the effect is skipped. Destroy removes only this component, not its
        // GameObject.
        if (!ActorUtility.IsActorObjectExist(_targetUID))
        {
            OnFinish();
            return;
        }

        info._iDir = 0;
        info._BindObject = CombatSystem.Ins.getInstanceFromUid(_targetUID);

        Singleton<EffectMG>.Ins.PlayEffectArray("220055002", info, EffectStyle.Play_Effect_File_Bind_Object);
    }

    private void OnFinish()
    {
        UnityEngine.Object.Destroy(this);
    }
}
