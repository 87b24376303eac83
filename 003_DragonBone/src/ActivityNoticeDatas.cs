/*
 * Holds activity notice data: one simple activity list plus activity details keyed by int id.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;
public class ActivityNoticeDatas {
    public ActivitySimpleList m_ActivitySimpleList;
    public Dictionary<int, ActivityInfo> m_ActivityInfoDictionary =new Dictionary<int, ActivityInfo>();
}
