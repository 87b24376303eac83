/*
 * Builds and refreshes one grid row per vitality quest, which has QuestType 5. Awake subscribes to
 * QuestSys_UpdateData, runs the same handler for every stored quest, then asks the grid to
 * reposition. Later events update an existing row or add a new one. Rows are keyed by quest index,
 * so each quest has at most one row.
 */
using UnityEngine;
using System.Collections.Generic;

public class VitalityDetailUI : MonoBehaviour
{
	public UIGrid m_Items;
	private Dictionary<int, VitalityItemUI> m_VitalityItems = new Dictionary<int, VitalityItemUI>();

	void Awake()
	{
		EventMG.SysEvent.AddFunc(SysEventType.QuestSys_UpdateData, UpdateData);
		//load quest
		foreach(KeyValuePair<int, QuestData> Data in Singleton<DataCenter>.Ins.m_QuestDatas)
		{
			UpdateData(Data.Key);
		}

		m_Items.repositionNow = true;

	}

	void OnDestroy()
	{
		EventMG.SysEvent.DelFunc(SysEventType.QuestSys_UpdateData, UpdateData);
	}

	void UpdateData(object _Obj)
	{
		// The payload must be a boxed int quest index; unknown indices and other quest types are
		// ignored.
		int index = (int)_Obj;
		QuestData Data = Singleton<QuestMG>.Ins.GetQuestData(index);

		if(Data == null)
		{
			return;
		}
		
		// not vitality
		if(Data._QuestConfig.QuestType != 5)
		{
			return;
		}


		VitalityItemUI vitalityItem = null;

		//load new
		if(!m_VitalityItems.ContainsKey(index))
		{
			Object prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Quest/VitalityItem");
			GameObject go = Instantiate(prefab) as GameObject;
			vitalityItem = go.GetComponent<VitalityItemUI>();

			go.transform.parent = m_Items.transform;
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = Vector3.zero;

			m_VitalityItems.Add(index, vitalityItem);
		}
		else
		{
			vitalityItem = m_VitalityItems[index];
		}

		vitalityItem.UpdateData(index);
	}

}
