/*
 * Runs Lua-named timers once per frame on a single GameObject that is created on first use. The
 * static calls queue new timers in ToAddTrigger and doomed ones in ToCleanTrigger. Update ticks
 * TriggerList, fires due timers through SkillInterfaceForLua.TriggerTime, and then applies the
 * pending removals before the additions. Because changes wait in these side lists, nothing alters
 * TriggerList while Update enumerates it, which would make the List enumerator throw. Timers can
 * be switched off and on by owner uid, and stopAll halts ticking without clearing any list.
 */
using UnityEngine;
using System.Collections.Specialized;
using UniLua;

public class SkillHandler :  MonoBehaviour 
{
	public class _Trigger
	{
		public int          idx;                        // 定时器索引
		public int          uid;                        // 拥有者的唯一id
		public string       caller;			        // 回调函数
		public float        timeInvoke;		            // 第一次调用函数的实际
		public float        currentTimer;		        // 计时器
		public float        repeatTime;	                // 重复调用时间，隔的时间
		public bool         isInvoked;	                // 是否已调用
		public HybridDictionary     data;               // 自定义数据
		public bool isActived = true;                   // 可用
	}
	
    /// <summary>
    /// This is the shared instance behind all the static calls. OnDestroy clears it, so the next
    /// invokeTimer builds a fresh object.
    /// </summary>
    public static SkillHandler handler = null;
    public bool isEnabled = true;
    public        System.Collections.Generic.List<_Trigger> TriggerList = new System.Collections.Generic.List<_Trigger>();        // 定时器表
    public System.Collections.Generic.List<_Trigger> ToCleanTrigger = new System.Collections.Generic.List<_Trigger>();           // 待清除定时器
    public System.Collections.Generic.List<_Trigger> ToAddTrigger = new System.Collections.Generic.List<_Trigger>();              // 待添加定时器

    /// <summary>
    /// Holds the next timer id. It starts at 1, only grows, and is shared by both invoke methods.
    /// </summary>
    public static int countid = 1;

    public void OnDestroy()
    {
        handler = null;
    }

    /// <summary>
    /// 调用定时器
    /// 参数：预计执行函数， 回调函数名， 自定义数据 （自定义数据为键值对）
    /// </summary>
    /// 返回定时器的id
    public static int invokeTimer(float timeInvoke, string name_func, int uid, HybridDictionary data = null)
    {
        if(handler == null)
        {
            GameObject obj = new GameObject("Skill SkillHandler");
            handler = obj.AddComponent<SkillHandler>();
        }
        
        // 初始化定时器
        _Trigger t = new _Trigger();
        t.idx = countid++;
        t.caller = name_func;

        t.timeInvoke = timeInvoke;
        t.currentTimer = 0;
        // A repeat time of -1 marks a one-shot timer, which invokeTrigger queues for removal after
        // its first firing.
        t.repeatTime = -1;
        t.isInvoked = false;
        t.data = data;
        t.isActived = true;
        t.uid = uid;

        // 将定时器添加进来
        handler.ToAddTrigger.Add(t);

        // The timer joins TriggerList only at the end of the next Update, so it starts counting
        // from the Update after that.
        return t.idx;
    }

    /// <summary>
    /// 调用频繁定时器
    /// 参数：第一次执行函数， 间隔执行函数， 回调函数名， 自定义数据 （自定义数据为键值对）
    /// </summary>
    /// 返回定时器的id
    public static int invokeTimerRepeating(float timeInvoke, float repeatTime, string name_func, int uid, HybridDictionary data = null)
    {
        if (handler == null)
        {
            GameObject obj = new GameObject("Skill SkillHandler");
            handler = obj.AddComponent<SkillHandler>();
        }

        // 初始化定时器
        _Trigger t = new _Trigger();
        t.idx = countid++;
        t.caller = name_func;

        t.timeInvoke = timeInvoke;
        t.currentTimer = 0;
        t.repeatTime = repeatTime;
        t.isInvoked = false;
        t.isActived = true;
        t.data = data;
        t.uid = uid;

        // 将定时器添加进来
        handler.ToAddTrigger.Add(t);

        return t.idx;
    }

    /// <summary>
    /// 删除定时器
    /// 参数：定时器id
    /// </summary>
    public static void removeTrigger(int triggerid)
    {
        // Only TriggerList is searched, so a timer still waiting in ToAddTrigger is not matched,
        // and an unknown id does nothing.
        if (handler != null)
        {
            foreach (_Trigger t in handler.TriggerList)
            {
                if (t.idx == triggerid)
                {
                    handler.ToCleanTrigger.Add(t);
                    return;
                }
            }
        }
    }

    // Update is called once per frame
    public void Update()
    {
        // After stopAll clears isEnabled, no timer advances, but queued removals and additions are
        // still applied below.
        if (isEnabled)
        {
            foreach (_Trigger t in TriggerList)
            {
                t.currentTimer += Time.deltaTime;

                float condition = 0;
                // Before the first firing the timer waits timeInvoke seconds; after that it waits
                // repeatTime seconds.
                if (!t.isInvoked)
                    condition = t.timeInvoke;
                else
                    condition = t.repeatTime;

                // The comparison is strict and a timer fires at most once per frame. For example,
                // repeatTime 0.5 with currentTimer 0.52 fires and keeps 0.02 toward the next
                // period.
                if (t.currentTimer > condition)
                {
                    invokeTrigger(t);
                    t.currentTimer -= condition;    // 不能直设为0， 要继续累积
                }
            }
        }

        // 清除定时器
        foreach (_Trigger t in ToCleanTrigger)
            TriggerList.Remove(t);
        ToCleanTrigger.Clear();

        // 添加定时器
        foreach (_Trigger t in ToAddTrigger)
            TriggerList.Add(t);
        ToAddTrigger.Clear();
    }

    /// <summary>
    /// 触发定时器
    /// </summary>
    private void invokeTrigger(_Trigger t)
    {
        // An inactive timer is not fired, not marked invoked and not queued for removal, yet
        // Update still subtracts its period. It therefore keeps retrying every timeInvoke seconds
        // until ActiveTrigger turns it back on.
        if (!t.isActived)
            return;

        SkillInterfaceForLua.TriggerTime(t.caller, t.data, t.idx);
        t.isInvoked = true;
        if (t.repeatTime <= 0)
            ToCleanTrigger.Add(t);
    }

    /// <summary>
    /// Switches off every timer with this owner uid; timers still pending in ToAddTrigger are left
    /// as they are.
    /// </summary>
    public static void DeactiveTrigger( int uid )
    {
        if (handler != null)
        {
            foreach (_Trigger t in handler.TriggerList)
            {
                if (t.uid == uid)
                {
                    t.isActived = false;
                }
            }
        }
    }

    public static void ActiveTrigger( int uid )
    {
        if (handler != null)
        {
            foreach (_Trigger t in handler.TriggerList)
            {
                if (t.uid == uid)
                {
                    t.isActived = true;
                }
            }
        }
    }

    public static void stopAll()
    {
        if( handler != null )
        {
            handler.isEnabled = false;
        }
    }
}
