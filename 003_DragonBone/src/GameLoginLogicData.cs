/*
 * Holds login state and splits the server list from the balance response into pages of 20 for the
 * server picker. Initialize clears the pages, makes new login and logic server info, and sizes
 * srvTable from srvList's count at that moment, so srvList should be filled before Initialize.
 * feedSrvInformationToViewModel then builds the pages on first use and refreshes them in place on
 * later calls.
 */
using System.Collections.Generic;
using Cmd;
using UnityEngine;

//登录逻辑所需数据
public class GameLoginLogicData
{

    /// <summary>
    /// 玩家登录所需信息
    /// </summary>
    public LoginInfo loginInfo;
    public LogicSrvInfo logicSrvInfo;
    /// <summary>
    /// 向Balance获取的完整逻辑服务器列表
    /// </summary>
    public List<Balance_Reponse.Server> srvList = new List<Balance_Reponse.Server>();
    public int[] srvTable;
    /// <summary>
    /// 每个一表格中服务器列表所需数据
    /// </summary>
    public List<SrvUiUtems> AllSrvUiUtems = new List<SrvUiUtems>();
    /// <summary>
    /// 需要领取离线补偿
    /// </summary>
    public bool needLoadOnlineReward;
    /// <summary>
    /// 需要加载活动数据
    /// </summary>	
    public bool needLoadActivityData;
    public bool IsFirstCreateHero;
    public string isAutoLogin = "yes";
    // Use this for initialization
    public void Initialize()
    {
        AllSrvUiUtems.Clear();
        loginInfo = new LoginInfo();
        logicSrvInfo = new LogicSrvInfo();
        // One slot per page: for 45 servers this gives 45 / 20 + 1 = 3 slots.
        srvTable = new int[srvList.Count / 20 + 1];
    }


    /// <summary>
    ///喂数据
    /// </summary>
    public void feedSrvInformationToViewModel()
    {
        // When pages already exist, each item is overwritten from srvList at index page * 20 +
        // position; the page count and page sizes stay as first built.
        if (AllSrvUiUtems.Count > 0)
        {
            for (int i = 0; i < AllSrvUiUtems.Count; i++)
            {
                for (int j = 0; j < AllSrvUiUtems[i].SrvUiUtemList.Count; j++)
                {
                    AllSrvUiUtems[i].SrvUiUtemList[j].position = j;
                    AllSrvUiUtems[i].SrvUiUtemList[j].sid = srvList[i * 20 + j].sid;
                    AllSrvUiUtems[i].SrvUiUtemList[j].state = srvList[i * 20 + j].state;
                    AllSrvUiUtems[i].SrvUiUtemList[j].Name = srvList[i * 20 + j].name;
                }
            }
        }
        else if (srvList.Count > 0)
	    {
	        // Trace for 45 servers: pages 0 and 1 get 20 items; on page 2 the first test sets 20
	        // and the second replaces it with 45 % 20 = 5. For 15 servers the first test fails and
	        // page 0 gets 15.
	        for (int i = 0; i < srvList.Count / 20 + 1; i++)
	        {
	            if (srvList.Count / 20 > 0)
	            {
	                srvTable[i] = 20;
	            }
	            if (i == (srvList.Count / 20))
	            {
	                srvTable[i] = srvList.Count % 20;
	            }
	            SrvUiUtems srvUiUtems = new SrvUiUtems();
	            for (int j = 0; j < srvTable[i]; j++)
	            {
	                SrvUiItem item = new SrvUiItem();
	                item.position = j;
	                item.sid = srvList[i * 20 + j].sid;
	                item.state = srvList[i * 20 + j].state;
	                item.Name = srvList[i * 20 + j].name;
	                srvUiUtems.SrvUiUtemList.Add(item);
	            }
	            AllSrvUiUtems.Add(srvUiUtems);
	        }
	    }
    }

}
