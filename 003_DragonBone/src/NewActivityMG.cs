/*
 * Keeps the client's copy of server-sent activities in DataCenter and answers UI questions about
 * them. On reconnect, setNewActivityInfo first drops the event logic held by the old configs, then
 * saveNewActivityInfo rebuilds m_NewActivityData, m_unRewardNewActivityState,
 * m_CompleteNewActivity and the title type list from one response. Later server pushes arrive
 * through updateNewActivityInfo, and EventLogic progress callbacks through the object overload of
 * UpdateNewActivity. Both write currentValue and post QuestSys_UpdateData with the activity id.
 * The query methods only read the HasDone and HasGetReward flags and the condition lists that
 * these paths maintain.
 */
using System;
using System.Collections.Generic;
using Cmd;
using UnityEngine;

public class NewActivityMG : Singleton<NewActivityMG> {

	/// <summary>
	/// Server state codes: 1 marks an activity as not done and 2 marks it as done; any other code
	/// leaves HasDone unchanged in both the save and the update paths.
	/// </summary>
	private enum STATE {
		DOING = 1,	// 活动开始
		DONE = 2,	// 活动达成，可以领奖
	}

    /// <summary>
    /// Title types that still have an activity whose reward has not been taken; every
    /// saveNewActivityInfo rebuilds it, and it is null before the first one, which
    /// getNewActivityByTitleType passes straight on.
    /// </summary>
    private List<int> TitleTypeList;

	/// <summary>
	/// Number of distinct title types in the last config list, counted before that list is narrowed
	/// to unrewarded types, so it can exceed TitleTypeList.Count.
	/// </summary>
	private int typeCount;

	public NewActivityMG(){ }



	// 获取活动config信息
	public Dictionary<int, NewActivityConf> getNewActivityConfig(){
		return Singleton<DataCenter>.Ins.m_NewActivityData;
	}



	// 重新连接server，需要更新活动信息
	public void setNewActivityInfo( Cmd.ActivityInfo_Response _response){
		// activitydata clear
		delNewActivityEvent();
		// The old event logic has to be removed before this call, because saveNewActivityInfo
		// clears m_NewActivityData and with it the only references to each conf.Logic.
		saveNewActivityInfo( _response);
	}

	//更新 任务消息
	public void updateNewActivityInfo(Cmd.NewActivityState _state){
        UpdateNewActivity(_state);
	}

	// 领奖后标记改活动奖励已领取
	public void setNewActivityCompletelyById( int _id){
		// Sets HasDone, not HasGetReward; the dictionary indexer means an id with no config throws
		// KeyNotFoundException instead of being ignored.
		if( !Singleton<DataCenter>.Ins.m_NewActivityData[_id].HasDone)
			Singleton<DataCenter>.Ins.m_NewActivityData[_id].HasDone = true;
	}

	//获取有新活动的活动标题类型
	public List<int> getNewActivityByTitleType(){
		return TitleTypeList;
	}

	public int getTypeCount(){
		return typeCount;
	}

	//获取活动config信息
	public NewActivityConf getConfigById( int _id){
		// Unknown ids yield null here, so callers must check the result.
		if(Singleton<DataCenter>.Ins.m_NewActivityData.ContainsKey( _id))
			return Singleton<DataCenter>.Ins.m_NewActivityData[_id];
		return null;
	}

	// 根据活动标题类型type来获取活动列表，用来在界面中显示
	public List<NewActivityConf> getNewActivityByType( int type){
		List<NewActivityConf> _list = new List<NewActivityConf>();
		// Scans every config, so the result follows dictionary enumeration order and is empty for
		// a type with no activities.
		foreach(NewActivityConf conf in getNewActivityConfig().Values){
			if(conf.TitleType == type)
				_list.Add(conf);
		}
		return _list;
	}

	public int getNewActivityCompletelyNumsByType(int type){
		int _num = 0;
		return _num;
	}

	//有活动可以领取奖励
	public bool hasCompletelyNewActivity(){
		// True as soon as any activity is done while its reward is still untaken; with no
		// activities it returns false.
		foreach( NewActivityConf config in Singleton<DataCenter>.Ins.m_NewActivityData.Values){
			if( config.HasDone && !config.HasGetReward)
				return true;
		}
		return false;
	}

	//判断活动是否可以领取奖励
	public bool canBeReward(NewActivityConf config){
		bool flag = true;
		// Every condition is checked without stopping early, each with its FinishValue as the
		// amount and its Target as the item. The result is true only when
		// GetResourceIsEnoughOrNotAndPopBox accepts all of them, and an empty ConditionList gives
		// true. With two conditions, one rejected check makes the result false even if the other
		// passes.
		foreach(NewActivityCondition condition in config.ConditionList){
			if( !Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, condition.FinishValue, false,condition.Target)){
				flag = false;
			}
		}
		return flag;
	}



	// 判断改活动是否已完成,用来修改任务图标显示
	public bool isActivityCompletely(int _id){
		// False both for an unknown id and for a known activity that is not done.
		if( Singleton<DataCenter>.Ins.m_NewActivityData.ContainsKey( _id) && 
		   Singleton<DataCenter>.Ins.m_NewActivityData[_id].HasDone)
			return true;
		else
			return false;
	}

	/// <summary>
	/// Sets the reward button's state and label from the activity flags, and obj must carry a
	/// UIButton. Done but unrewarded gives an enabled button and key prefabs_NewActivity_01. Done
	/// and rewarded gives a disabled button and the activity's AfterText. Every other case,
	/// including an unknown id or an activity not yet done, gives an enabled button and key
	/// prefabs_NewActivity_02.
	/// </summary>
	public string ActivityStateString(int _id,GameObject obj){
		if(Singleton<DataCenter>.Ins.m_NewActivityData.ContainsKey( _id) && 
		   Singleton<DataCenter>.Ins.m_NewActivityData[_id].HasDone && !Singleton<DataCenter>.Ins.m_NewActivityData[_id].HasGetReward){
			obj.GetComponent<UIButton>().isEnabled = true;
			return Localization.instance.Get("prefabs_NewActivity_01");
		}
		else if(Singleton<DataCenter>.Ins.m_NewActivityData.ContainsKey( _id) && 
		        Singleton<DataCenter>.Ins.m_NewActivityData[_id].HasDone && Singleton<DataCenter>.Ins.m_NewActivityData[_id].HasGetReward){
			obj.GetComponent<UIButton>().isEnabled = false;
			return Singleton<DataCenter>.Ins.m_NewActivityData[_id].AfterText;
		}
		else{
			obj.GetComponent<UIButton>().isEnabled = true;
			return Localization.instance.Get("prefabs_NewActivity_02");
		}
	}

	// 判断广告大类中是否有完成的活动,用来修改主界面任务图标显示
	public bool isActivityCompletelyByTitleType(int _type){
		// True when any activity of this title type is done and still unrewarded; a type with no
		// activities yields false.
		foreach(NewActivityConf config in getNewActivityByType( _type)){
			if(config.HasDone && !config.HasGetReward)
				return true;
		}
		return false;
	}

	/// <summary>
	/// True when any activity of this title type still lacks HasGetReward, whether it is done or
	/// not; saveNewActivityInfo uses this to decide which title types stay listed.
	/// </summary>
	public bool isActivityUnCompletelyByTitleType(int _type){
		foreach(NewActivityConf config in getNewActivityByType( _type)){
			if(!config.HasGetReward)
				return true;
		}
		return false;
	}



	/** --------------------------------------------------------
	 *--------------   私有函数  ---------------------
	 *--------------------------------------------------------*/
    // 存储今日充值代币数
    private void setTodayChargeTokenNums(NewActivityConf _conf) {
        // Only event type 101 is copied, and only from the first condition, so such a config needs
        // a non-empty ConditionList.
        if(_conf.EventType == 101)
        Singleton<DataCenter>.Ins.RechargeTokenTodayNums = _conf.ConditionList[0].currentValue;
    }


	// 存储服务器发送的活动数据
	private void saveNewActivityInfo(Cmd.ActivityInfo_Response _response){

		// All three collections are emptied first, so the response fully replaces the earlier data
		// rather than merging into it.
		Singleton<DataCenter>.Ins.m_NewActivityData.Clear();                //主客户端，所有活动列表
		Singleton<DataCenter>.Ins.m_unRewardNewActivityState.Clear();       //主客户端，进行中的活动列表
		Singleton<DataCenter>.Ins.m_CompleteNewActivity.Clear();            //主客户端，完成了并领取的活动列表
        if (TitleTypeList == null)
            TitleTypeList = new List<int>();
        else
		    TitleTypeList.Clear();
		// Any exception below ends the whole save and leaves the collections with whatever was
		// filled so far; the catch only logs it.
		try{
			// 保存config
			foreach(Cmd.NewActivityConf nac in _response.activity_conf_list){
				NewActivityConf conf = new NewActivityConf();
				conf.ID = nac.tid;
				conf.TitleType = nac.title_type;
				conf.Repeat = nac.repeat;
				conf.Cycle = nac.cycle;
				conf.ShowType = nac.show_type;
				conf.Title = nac.title;
				conf.BeginTime = nac.begin_time.ToString();
				conf.EndTime = nac.end_time.ToString();
				conf.TimeShow = nac.time_show;
				conf.Message = nac.message;
				conf.ConditionWord = nac.condition_word;
				conf.HasGetReward = false;
				// Every config starts as done and unrewarded, and only a matching entry in
				// activity_list can set HasDone back to false. A config with a DOING state becomes
				// not done, while one absent from activity_list stays done.
				conf.HasDone = true;

                conf.leftRepeatTimes = conf.Repeat;
				// Each config needs at least one condition with at least one target, or this
				// indexing throws into the catch. EventType, AdditionalID and ConditionData
				// summarize only this first condition, and setNewActivityEvent uses them to look
				// up event logic.
				Cmd.NewActivityCondition nacd = nac.condition_list[0];
				conf.EventType = nacd.type;
				conf.AdditionalID = nacd.target[0];
				conf.ConditionData = nacd.finish_value;

				conf.ConditionList = new List<NewActivityCondition>();
				foreach(Cmd.NewActivityCondition nc in nac.condition_list){
					NewActivityCondition condition = new NewActivityCondition();
					condition.Type = nc.type;
					// Only the first target of each condition is kept.
					condition.Target = nc.target[0];
					condition.FinishValue = nc.finish_value;
					condition.initValue = nc.init_value;
					condition.currentValue = nc.count;
					conf.ConditionList.Add(condition);
				}
				conf.JumpUI = nac.jump_ui;
				conf.BeforeText = nac.before_text;
				conf.AfterText = nac.after_text;
				conf.PrizeList = new List<NewActivityPrize>();
				foreach( Cmd.NewActivityReward prize in nac.reward_list){
					NewActivityPrize reward = new NewActivityPrize();
					reward.ItemIdx = prize.item_idx;
					reward.ItemNum = prize.item_num;
					conf.PrizeList.Add(reward);
				}
				// 添加配置到活动池
				if( !Singleton<DataCenter>.Ins.m_NewActivityData.ContainsKey( nac.tid)){
					Singleton<DataCenter>.Ins.m_NewActivityData.Add( nac.tid, conf);
				}
                if (!TitleTypeList.Contains(nac.title_type))
                {
                    TitleTypeList.Add(nac.title_type);
                }
                typeCount = TitleTypeList.Count;
                setTodayChargeTokenNums(conf);
			}

			// 保存计数
			foreach(Cmd.NewActivityState nas in _response.activity_list){
				NewActivityState state = new NewActivityState();
				state.Tid = nas.tid;
				state.State = nas.state;
				state.Time = (int)nas.time;
				state.HasRepeatCount = nas.repeat_count;

				state.ConditionList = new List<NewActivityCondition>();
				// Only the count is taken from the state's conditions; the other fields are filled
				// from the config below.
				foreach( Cmd.NewActivityCondition nac in nas.condition_list){
					NewActivityCondition condition = new NewActivityCondition();
					condition.currentValue = nac.count;
					state.ConditionList.Add( condition);
				}
				int i = 0;
				// The state's tid must already have a config, and the state must list at least as
				// many conditions as that config, matched by position. Otherwise the lookup or
				// state.ConditionList[i++] throws and the catch ends the save.
				NewActivityConf ncf = Singleton<DataCenter>.Ins.m_NewActivityData[nas.tid];
				foreach( NewActivityCondition c in ncf.ConditionList){
					NewActivityCondition stateCondition = state.ConditionList[i++];
					stateCondition.Type = c.Type;
					stateCondition.Target = c.Target;
					stateCondition.FinishValue = c.FinishValue;
					stateCondition.initValue = c.initValue;
				}
				// Add throws on a tid that appears twice in activity_list, which also ends the
				// save through the catch.
				Singleton<DataCenter>.Ins.m_unRewardNewActivityState.Add( nas.tid, state);
				// 改变对应活动的已完成缓存
				if( Singleton<DataCenter>.Ins.m_NewActivityData.ContainsKey( nas.tid)){
					//修改完成状态
					if( nas.state == (int)STATE.DONE){
						Singleton<DataCenter>.Ins.m_NewActivityData[nas.tid].HasDone = true;
					}
					else if(nas.state == (int)STATE.DOING){
						Singleton<DataCenter>.Ins.m_NewActivityData[nas.tid].HasDone = false;
					}
					// Remaining repeats are the configured Repeat minus the server's repeat_count;
					// for Repeat 3 and repeat_count 1 this gives 2.
					Singleton<DataCenter>.Ins.m_NewActivityData[nas.tid].leftRepeatTimes = Singleton<DataCenter>.Ins.m_NewActivityData[nas.tid].Repeat - Singleton<DataCenter>.Ins.m_unRewardNewActivityState[nas.tid].HasRepeatCount;
				}
			}
			// Each config with a state gets its conditions replaced by the state's own condition
			// objects, so both dictionaries share the same instances and a later currentValue
			// write is seen through either one. Configs without a state keep the list built from
			// activity_conf_list.
			foreach( int key in Singleton<DataCenter>.Ins.m_unRewardNewActivityState.Keys){
				if(Singleton<DataCenter>.Ins.m_NewActivityData.ContainsKey( key)){
					Singleton<DataCenter>.Ins.m_NewActivityData[key].ConditionList.Clear();
					foreach(NewActivityCondition condition in Singleton<DataCenter>.Ins.m_unRewardNewActivityState[key].ConditionList){
						Singleton<DataCenter>.Ins.m_NewActivityData[key].ConditionList.Add( condition);
					}
				}
			}

			// 保存已完成服务器已领取活动
			foreach( int key in _response.history_activity_list){
				// Every history id is recorded even without a config, but only configured
				// activities are marked as rewarded.
				Singleton<DataCenter>.Ins.m_CompleteNewActivity.Add(key);
				if( Singleton<DataCenter>.Ins.m_NewActivityData.ContainsKey( key)){
					Singleton<DataCenter>.Ins.m_NewActivityData[key].HasGetReward = true;
				}
			}



			// 遍历主客户端存储的活动大类中的活动是否都已完成
			List<int> removeList = new List<int>();
			// removeList gathers the title types that still have an unrewarded activity, and only
			// those are put back; with types 1 and 2 where every type-2 activity is rewarded, the
			// list ends as just 1.
			foreach( int i in TitleTypeList){
				if( isActivityUnCompletelyByTitleType( i))
					removeList.Add(i);
			}
			// 只保留还有未领奖活动的活动大类
			TitleTypeList.Clear();
			foreach( int i in removeList){
				TitleTypeList.Add(i);
			}
		}
		catch( Exception ex){
			DebugEx.Info("error :" + ex, new object[0]);
		}
	}


	// 主客户端保存活动的currentValue,可以累加的字段在前端累加
	private void UpdateNewActivity(Cmd.NewActivityState state){
		// Updates for activities not in the last saved config are dropped.
		if( !Singleton<DataCenter>.Ins.m_NewActivityData.ContainsKey( state.tid))
			return;
		if( state.state == (int)STATE.DONE){
			Singleton<DataCenter>.Ins.m_NewActivityData[state.tid].HasDone = true;
		}
		else if( state.state == (int)STATE.DOING){
			Singleton<DataCenter>.Ins.m_NewActivityData[state.tid].HasDone = false;
		}
		int i =0;


		// Counts are written by position into the stored conditions, so an update must not carry
		// more conditions than the config holds or the index throws; fewer conditions leave the
		// later counts untouched.
		foreach( Cmd.NewActivityCondition c in state.condition_list){
			//修改该活动对应的 currentValue
			Singleton<DataCenter>.Ins.m_NewActivityData[state.tid].ConditionList[i++].currentValue = c.count;
		}
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, state.tid);
	}

    private void UpdateNewActivity(object _data) {
        // The callback payload carries the activity id and the new progress, read by
        // EventData.First and EventData.Second; only the first condition's currentValue is set,
        // and an id with no config throws.
        int ID = (int)EventData.First(_data);
        int progress = (int)EventData.Second(_data);
        Singleton<DataCenter>.Ins.m_NewActivityData[ID].ConditionList[0].currentValue = progress;
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, ID);
    }

    //完成任务  标志位  
    private void ArchieveNewActivity(object _data) {
        DebugEx.Info("archieve", new object[0]);
        // The payload is the boxed activity id itself, marked done through
        // setNewActivityCompletelyById.
        int ID = (int)_data;
		setNewActivityCompletelyById( ID);
    }

	//清楚活动事件数据，配合newActivity清除功能
	void clearActivityEventData(){
		 // This runs on every teardown, even when there are no configs, because
		 // delNewActivityEvent calls it before its empty check.
		 Singleton<DataCenter>.Ins.currentAddedHeroNums = 0;
	}


	//清除活动事件，重新连接server 重新设置活动事件
	private void delNewActivityEvent(){
		clearActivityEventData();
		if( Singleton<DataCenter>.Ins.m_NewActivityData.Count == 0)
			return;
		
		foreach( NewActivityConf conf in Singleton<DataCenter>.Ins.m_NewActivityData.Values){
			// Only configs that received an EventLogic in setNewActivityEvent hold one to remove.
			if( conf.Logic != null)
				Singleton<GameEventMG>.Ins.DelEvent( conf.Logic);
		}
	}

	//选择接受监听的活动事件
	private void setNewActivityEvent(){
        foreach (NewActivityConf conf in Singleton<DataCenter>.Ins.m_NewActivityData.Values) {
			// Activities already done get no listener.
			if( conf.HasDone)
                continue;
			else{
                if (conf.EventType == 104) {
                    DebugEx.Info("test", new object[0]);
                }
                // The lookup uses the first condition's summary fields; when GameEventMG returns
                // no logic for them, the activity simply gets no listener.
                EventLogic elog = Singleton<GameEventMG>.Ins.GetEventLogicByType(conf.EventType, conf.AdditionalID, conf.ConditionData);
                if (elog == null)
                    continue;
                // The logic starts from the first condition's current count, with the activity id
                // and UpdateNewActivity and ArchieveNewActivity as callbacks. Storing it in
                // conf.Logic lets delNewActivityEvent remove it on the next reconnect.
                elog.Accept(conf.ConditionList[0].currentValue, conf.ID, new CallbackDelegate(UpdateNewActivity),new CallbackDelegate(ArchieveNewActivity), true);
                conf.Logic = elog;
            }
		}
	}



	// 备用方法，没有接受活动和更新活动信息的活动config信息的存储方式
	private void reSaveNewActivityInfo(Cmd.ActivityInfo_Response _response){
		// Merges instead of replacing: known tids get only their header fields refreshed while
		// conditions, prizes and reward flags stay, and new tids are added as done and unrewarded
		// with no conditions or prizes.
		foreach(Cmd.NewActivityConf nac in _response.activity_conf_list){
			if( Singleton<DataCenter>.Ins.m_NewActivityData.ContainsKey( nac.tid)){
				NewActivityConf conf = Singleton<DataCenter>.Ins.m_NewActivityData[nac.tid];
				conf.ID = nac.tid;
				conf.TitleType = nac.title_type;
				conf.Repeat = nac.repeat;
				conf.Cycle = nac.cycle;
				conf.ShowType = nac.show_type;
				conf.Title = nac.title;
				conf.BeginTime = nac.begin_time.ToString();
				conf.EndTime = nac.end_time.ToString();
				conf.TimeShow = nac.time_show;
				conf.Message = nac.message;
				conf.ConditionWord = nac.condition_word;
			}
			else{
				NewActivityConf conf = new NewActivityConf();
				conf.ID = nac.tid;
				conf.TitleType = nac.title_type;
				conf.Repeat = nac.repeat;
				conf.Cycle = nac.cycle;
				conf.ShowType = nac.show_type;
				conf.Title = nac.title;
				conf.BeginTime = nac.begin_time.ToString();
				conf.EndTime = nac.end_time.ToString();
				conf.TimeShow = nac.time_show;
				conf.Message = nac.message;
				conf.ConditionWord = nac.condition_word;
				conf.HasGetReward = false;
				conf.HasDone = true;
				Singleton<DataCenter>.Ins.m_NewActivityData.Add( nac.tid, conf);
			}
		}

		// m_unRewardNewActivityState is not cleared here, so a tid already stored makes Add throw,
		// and no try surrounds it.
		foreach(Cmd.NewActivityState nas in _response.activity_list){
			NewActivityState state = new NewActivityState();
			state.Tid = nas.tid;
			state.State = nas.state;
			state.Time = (int)nas.time;

			state.ConditionList = new List<NewActivityCondition>();
			foreach( Cmd.NewActivityCondition nac in nas.condition_list){
				NewActivityCondition c = new NewActivityCondition();
				c.Type = nac.type;
				// A condition with no targets gets Target 0 instead of throwing.
				c.Target = nac.target.Count > 0 ? nac.target[0] : 0;
				c.FinishValue = nac.finish_value;
				c.initValue = nac.init_value;
				c.currentValue = nac.count;
				state.ConditionList.Add( c);
			}
			Singleton<DataCenter>.Ins.m_unRewardNewActivityState.Add( nas.tid, state);
			if( Singleton<DataCenter>.Ins.m_NewActivityData.ContainsKey( nas.tid)){
				// Any listed state marks its activity as not done, whatever its state code.
				Singleton<DataCenter>.Ins.m_NewActivityData[nas.tid].HasDone = false;
			}
		}
	}


}
