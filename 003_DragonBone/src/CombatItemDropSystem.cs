/*
 * Spawns pickup items where non-player actors die and triggers them when a matching actor comes
 * near. OnRecvEvent reacts to Actor_Action_Die by picking one drop ID from the dead actor's
 * config. CreateDropItemFromID then draws the icon and queues an stDropItem in the shared
 * m_DropItems list. Update walks that list every frame, expiring old items and letting live ones
 * run TestTrap. TestTrap finds the first living actor of the right side inside the radius, and
 * ActiveTrap sends the effect to the server and removes the item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Net.Sockets;
using Cmd;
using Net;

/// <summary>
/// One dropped item. fBeginTime and fLifeCycle are in Time.time seconds, and the item stays live
/// from fBeginTime until fBeginTime + fLifeCycle.
/// </summary>
public class stDropItem
{
	public	float fBeginTime;							//开始激活时间
	public	float fLifeCycle;								//生存周期
	public	int iActiveMode;							//激活方式
	public	int iBufferID;									//施加的BufferiD
	public  int iRadius;                                    //激活半径
	public	int iType;                                      //类型（1. 加血 2. 激活Buff 3. 替代技能）
	public Vector3 vPosition;                               //位置
    public ImageRenderElement itemRender;                   //渲染对象
};


public class CombatItemDropSystem : iCombatLogic
{
	/// <summary>
	/// Holds the component last returned by CreateItemDropSystem.
	/// </summary>
	static private CombatItemDropSystem instance = null;

	private List<stDropItem> m_DropItems = new List<stDropItem>();
	// Use this for initialization
	void Start()
	{

	}

    /// <summary>
    /// Reuses the scene object named CombatItemDropSystem and its existing component when present,
    /// so repeated calls hand back the same component rather than adding more.
    /// </summary>
    static public CombatItemDropSystem CreateItemDropSystem()
    {
        GameObject go = GameObject.Find("CombatItemDropSystem");
        if (go == null)
        {
            go = new GameObject("CombatItemDropSystem");
        }

        instance = go.GetComponentInChildren<CombatItemDropSystem>();
        if (instance == null)
            instance = go.AddComponent<CombatItemDropSystem>();

        return instance;
    }

    private void CreateDropItemFromID(int id, Vector3 vLocalPos)
    {
        MonsterDropConfig _config = ConfigMG.Ins.m_MonsterDropTable.GetConfigByKey(id);
        if (_config == null)
        {
            return;
        }

        ImageRenderElement imageRenderElement = SceneManager.Ins.AddSceneComponent(typeof(ImageRenderElement), "DropItemObject"+id.ToString()) as ImageRenderElement;

        if (imageRenderElement == null)
        {
            return;
        }

        stDropItem item = new stDropItem();
        imageRenderElement.CreateFromAtlas(_config.ItemIconAtlas, _config.ItemIconName, vLocalPos, 100);

        // Items wait one second before they can trigger, and fLifeCycle includes that delay. An
        // item dropped at Time.time 10 becomes live at 11 and expires once Time.time passes 11 + 6
        // = 17.
        float fTime = 1;

        item.fBeginTime = Time.time + fTime;
        item.fLifeCycle = 5.0f + fTime;
        item.iActiveMode = _config.TriggerType;
        item.iBufferID = _config.ItemEffect;
        // A non-numeric ItemRange leaves iRadius at 0, so only an actor standing exactly on the
        // item can trigger it.
        int.TryParse(_config.ItemRange, out item.iRadius);
        item.iType = _config.ItemType;
        item.vPosition = vLocalPos;
        item.itemRender = imageRenderElement;

        m_DropItems.Add(item);

    }

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        switch (eventName)
        {
            case CombatEvent.Actor_Action_Die:
                {
                    // Only non-player deaths drop items. This case returns false when the actor's
                    // config has no drop ID; every other path returns true.
                    if (!DataCenter.Ins.m_CombatData.m_PlayerActorIds.Contains (targetid) )
                    {
                        ActorData _actor = DataCenter.Ins.m_CombatData.m_CombatActorDatas[targetid];
                        ActorCommonConfig _actorConfig =
            ConfigMG.Ins.m_ActorCommonTable.GetConfigByKey(_actor._OriginDatas._ConfigId);
                        if (_actorConfig.MonsterDropID == string.Empty || _actorConfig.MonsterDropID == "0")
                        {
                            return false;
                        }

                        // MonsterDropID is a comma list of drop IDs, and one is chosen uniformly.
                        // For example, "101,102,103" gives Random.Range(0, 3), an index from 0 to
                        // 2, because the integer overload excludes the maximum. Each entry must be
                        // an integer string, or Convert.ToInt32 throws.
                        string[] temp = _actorConfig.MonsterDropID.Split(new char[] { ',' });
                        int raddomindex = UnityEngine.Random.Range(0, temp.Length);
                        this.CreateDropItemFromID(Convert.ToInt32(temp[raddomindex]), _actor._Transform.localPosition);

                    }

                }
                break;
            default:
                break;
        }
        return true;
    }

    private void RemoveDropItem(int iIndex)
    {
        // Destroys the icon object and then drops the entry, so indexes above iIndex shift down by
        // one after this call.
        DestroyImmediate(m_DropItems[iIndex].itemRender.gameObject);
        m_DropItems.RemoveAt(iIndex);
    }

    private void TestTrap(int iIndex)
    {        
        // Distances are measured in x and y only; depth is ignored.
        Vector2 vPos1 = new Vector2(m_DropItems[iIndex].vPosition.x, m_DropItems[iIndex].vPosition.y);   

        foreach (KeyValuePair<int, ActorData> _keyPair in DataCenter.Ins.m_CombatData.m_CombatActorDatas)
        {
            if (_keyPair.Value._State.IsState(ActorStateType.Dead))
                continue;


            // Mode 1 items react only to player actors and mode 2 only to non-player actors; an
            // item with any other mode never triggers.
            bool isPlayer = DataCenter.Ins.m_CombatData.m_PlayerActorIds.Contains(_keyPair.Key);
            if (isPlayer)
            {
                if (m_DropItems[iIndex].iActiveMode != 1)
                    continue;
            }
            else
            {
                if (m_DropItems[iIndex].iActiveMode != 2)
                    continue;        
            }

            Vector2 vPos2 = new Vector2(_keyPair.Value._Transform.localPosition.x, 
                _keyPair.Value._Transform.localPosition.y );
            float fDist = (vPos1 - vPos2).magnitude;
            if (fDist <= m_DropItems[iIndex].iRadius)
            {
                // ActiveTrap removes this item, so the loop must stop here rather than keep
                // testing an index that now points at a different item.
                this.ActiveTrap(iIndex, _keyPair.Key);
                break;
            }
            continue;                       
        }
    }

    private void ActiveTrap(int iIndex, int _iHeroID)
    {
		if (iIndex < 0)
			return;

		// Type 2 asks the server to cast the item's buffer ID as a skill from the touching actor
		// onto itself. Whatever the type, the item is removed afterwards.
		if(m_DropItems[iIndex].iType == 1)//加血
		{
		}
		else if(m_DropItems[iIndex].iType == 2)//施加状态
		{            
			Skill_Request request = new Skill_Request();
			request.skillIdx = m_DropItems[iIndex].iBufferID;
            request.uid = _iHeroID;
            request.targetUid = _iHeroID;
			BaseMonoMG<NetMG>.Ins.SendToSrv<Skill_Request>(NetProtocol.CP_ROLE_SKILL, request);
		}
        RemoveDropItem(iIndex);
    }

    // Update is called once per frame
    void Update()
    {
        //遍历所有的地雷，并判断他是否超时
        for (int i = m_DropItems.Count - 1; i >= 0;--i)
        {
            // The list is walked from the end because both RemoveDropItem and a triggered TestTrap
            // remove entry i, which would otherwise shift unvisited items. An expired item is
            // removed without being tested.
            if (m_DropItems[i].fBeginTime + m_DropItems[i].fLifeCycle < Time.time)
            {
                RemoveDropItem(i);
            }
            else if (m_DropItems[i].fBeginTime <= Time.time)
            { //判断爆炸时间是否到了
				TestTrap(i);
            }
        }

    }
}
