namespace Net
{
	/// <summary>
	/// 网络协议：2cat4
	/// </summary>
	public enum NetProtocol
	{
		/// <summary>
		/// START_MARK is 0, and the three entries after it take 1, 2 and 3 implicitly. Reordering
		/// them changes those codes.
		/// </summary>
		START_MARK,		// 不使用
		#region 游戏
		Test_Socket,
        Level_Request,  //请求战斗数据
        Role_Dead_Request,//通知后台角色死亡
		#endregion

		#region 控制协议
		/// <summary>
		/// From here every code is explicit, so declaration order does not matter. Each number must
		/// match the server's code exactly.
		/// </summary>
		CP_HEART_BEAT			= 2002, // 心跳命令

		CP_REGISTER_AC          = 2010, // 请求注册帐号
		CP_LOGIN_AC             = 2011, // 请求登陆帐号
		CP_GET_SRVLIST          = 2012, // 获取服务器列表
		CP_GET_SERVER           = 2013, // 获取服务器
		CP_READY_LOGIN			= 2014, // 请求进入
        CP_LOGIN_SRV            = 2015, // 登陆进游戏服务器
        CP_READY_CHAT			= 2016, // 请求进入聊天服务器
        CP_LOGIN_VISITOR        = 2017, // 登陆用户名没有关联的登录服务器
        CP_BINDING_VISITOR      = 2018, // 绑定用户名

        CP_PLATFORM_LOGIN       = 2090, // 请求平台登陆
        CP_PLATFORM_PAY		    = 2091, // 请求平台支付
        CP_PLATFORM_CHECK       = 2092, // 请求平台交易校验
        CP_PLATFORM_ORDER       = 2093, // 请求服务器下单
        CP_LOAD_PFMDATA         = 2094, // 请求冲钻礼包信息
		CP_ORDERS_CHECK			= 2095,	// 补单查询

		CP_GET_ROLE				= 2101, // 获取角色列表
		CP_CREATE_ROLE			= 2102, // 创建角色
		CP_FIND_ROLE			= 2103, // 查询角色
		CP_SYNC_ROLE			= 2104, // 同步角色的属性
		CP_SYNC_FTCAP			= 2105, // 同步角色的战斗力
		CP_UPDATE_ENERGY		= 2106, // 同步角色的体力
        CP_SEEK_ROLE            = 2107, // 查询角色(URL依赖)
		CP_SET_NEWBIES			= 2108, // 设置新手指引
        CP_LOAD_LOGS            = 2110, // 加载日志
		CP_LOAD_FRIEND			= 2112, // 加载好友
        CP_CREATE_EMAIL         = 2115, // 创建邮件
        CP_CREATE_LOG           = 2116, // 创建日志
		CP_ADD_FRIEND			= 2117, // 添加好友
		CP_DEL_FRIEND			= 2119, // 删除好友
		CP_GET_ROLES			= 2120, // 根据标识角色列表，关系角色列表
		CP_ROLE_RENAME			= 2121, // 角色改名
		CP_ROLE_CHANGE_AVATAR	= 2122, // 角色换头像
		CP_ROLE_UNLOCK_AVATAR	= 2123, // 角色解锁头像
        CP_ROLE_LOAD_AVATAR     = 2124, // 角色加载头像数据

		CP_FIND_HERO			= 2201, // 查询英雄
		CP_GET_HEROS			= 2202,	// 获取英雄列表
		CP_CREATE_HERO			= 2203,	// 创建英雄
		CP_HIRE_HERO			= 2204,	// 雇佣英雄
		/// <summary>
		/// This group is declared out of numeric order: 2209 and 2208 come before 2205, and 2118
		/// (ranking) sits among the 22xx hero codes. Lookups go by value, not position.
		/// </summary>
		CP_HIREHERO_FRAG        = 2209,     // 雇佣英雄碎片
		CP_CONVERT_HEROCARD     = 2208,     // 将英雄卡兑换成英雄
		CP_FIRE_HERO			= 2205,	// 解雇英雄
		CP_UPDATE_SKILL			= 2206,	// 升级英雄技能
		CP_SYNC_HEROS			= 2207,	// 更新英雄
		CP_TEAM_HEROS           = 2210,     // 出战英雄
		CP_HERO_IDLE			= 2211,	// 闲置英雄
		CP_UPDATE_TALENT		= 2212,	// 升级英雄天赋
		CP_HERO_CHANGE          = 2213,  // 更换英雄GUID
		CP_HERO_ADVANCE         = 2214,  // 英雄进化高级
		CP_LOAD_HEROLOCK		= 2215,	// 请求英雄登录锁
		CP_SYNC_HEROLOCK		= 2216,	// 同步英雄登录锁
		CP_UPFULL_TALENT		= 2217,	// 启用或停用满天赋
		CP_HERO_QUALADV			= 2218,	// 英雄进化-品质升级
		CP_FTCAP_HEROS			= 2219,	// 更新整个队伍英雄战力
		CP_LOAD_RANKING			= 2118,	// 查询玩家排行
		CP_LOAD_REALSKILL       = 2250, // 加载专属技能
		CP_UPGRATE_REALSKILL    = 2251, // 升级专属技能
		CP_EQUIPMENT_REALSKILL  = 2252, // 装配专属技能

		CP_GET_TEAM				= 2301, // 查询队伍
		CP_SET_TEAM				= 2302, // 配置队伍

        CP_GET_TOWERS           = 2401, // 加载尖塔列表
        CP_EXIT_TOWER           = 2402, // 放弃尖塔通关
        CP_ENTER_TOWER          = 2403, // 进入尖塔副本
        CP_NEXT_ROOM            = 2404, // 获取尖塔通关
        CP_TOWER_RESULT         = 2405, // 尖塔通关结果
        CP_TOWER_CARD			= 2406, // 请求尖塔选卡
        CP_TOWER_BOX			= 2407, // 打开宝箱
        
        CP_TOWER_ORDER          = 2410, // 查询排行榜
		CP_TOWER_RESET			= 2411, // 爬塔重置次数
        CP_KILL_ACTION          = 2412, // 同步杀敌数
        CP_LOAD_OTHERTOWER      = 2413, // 请求加入直播
        CP_SYNC_OTHERTOWER      = 2414, // 同步它人爬塔数据
		CP_TOWER_RELIVE			= 2415, // 角色复活
		CP_TOWER_MOPUP			= 2416,	// 角色扫荡

        /// <summary>
        /// 2421 and 2422 carry the same comment, but they are distinct codes with distinct values.
        /// </summary>
        CP_LOAD_TOWERSTAR       = 2421, // 领取爬塔星级奖励
        CP_REWARD_STAR          = 2422, // 领取爬塔星级奖励
        CP_RESET_MOPUPTIME      = 2423, // 重置关卡扫荡时间
		CP_TOWER_BUYTIME		= 2424, // 购买副本次数
        CP_TOWER_LOAD_EXPEDITION = 2425, // 请求获取征途数据
        CP_TOWER_RESET_EXPEDITON = 2426, // 重置征途通过层数

		CP_LOAD_ITEM			= 2501, // 查询物品
		CP_ITEM_IDENTIFY		= 2502, // 鉴定装备
		CP_BUY_ITEM				= 2503, // 购买物品
		CP_SELL_ITEM			= 2504, // 出售物品
		CP_MAKE_GEM				= 2505, // 合成宝石
		CP_MAKE_EQUIP			= 2506, // 打造装备
		CP_WEAR_EQUIP			= 2507, // 穿上/脱下 装备
		CP_EQUIP_GEM			= 2508, // 镶嵌宝石
		CP_UNEQUIP_GEM			= 2509, // 移除宝石
		CP_HERO_ITEMS			= 2510, // 查询英雄物品
		CP_CONSUME_ITEM			= 2511, // 消耗道具
		CP_EQUIP_WASH			= 2512, // 洗炼装备
		CP_HEROS_ITEMS			= 2516, // 查询多个英雄物品
		CP_EQUIP_CREATE			= 2517, // 炼制美绝装备
		CP_EQUIP_BREAK			= 2518, // 打造破坏
		CP_FIND_ITEM			= 2519, // 查询物品回包单点协议
		CP_INTENSIFY_ITEM		= 2520, // 强化装备
		CP_LOAD_EQUIP			= 2521, // 加载装备模块
		CP_LOAD_GEM				= 2522, // 加载宝石模块
		CP_LOAD_GOODS			= 2523, // 加载消耗道具模块
		CP_EVOLVE_ITEM			= 2524, // 装备进化
		CP_INTFULL_ITEM			= 2525, // 强化装备至满级
		CP_MAKEFULL_GEM			= 2526, // 合成宝石至满级
        CP_ITEM_COMBINE         = 2527, // 物品合成                                    

		CP_LOAD_MINES			= 2801, // 加载矿洞列表
		CP_EXTRACT_MINE			= 2802,	// 开启/提取矿洞
		CP_AWARD_MINE			= 2803, // 加速/直接采集矿洞

		CP_LOAD_PROGRD			= 2901,	// 查询修炼场
		CP_ENTER_PROGRD			= 2902,	// 进入修炼场
		CP_EXTRACT_PROGRD		= 2903, // 领取最后修炼总结奖励
		CP_RESET_PROGRD			= 2904, // 重置修炼场次数
		CP_RANKING_PROGRD		= 2905, // 查询修炼场排行榜
		CP_SELFRANK_PROGRD		= 2906, // 查询个人修炼场排行
		CP_BUY_RESET			= 2907, // 购买重置次数
		CP_BUY_SWEEPRESET		= 2908, // 购买扫荡次数
		CP_PROGRD_MOPUP			= 2909,	// 修炼场扫荡
        /// <summary>
        /// The 29xx block mixes training-ground codes (2915 to 2917) with arena codes 2910 to 2948.
        /// Check the whole block for the number before adding a new one.
        /// </summary>
        CP_PROGRD_RESET_HERO    = 2915, // 修炼场重置英雄上阵状态
		CP_LOAD_ARENA			= 2910, // 请求竞技场自身涉及数据
		CP_LOAD_ARENALIST		= 2911, // 请求竞技场对手列表
		CP_LOAD_ARENARANK		= 2912, // 请求竞技场个人排名
		CP_LOAD_ARENARULE		= 2913, // 请求竞技场规则模块
		CP_LOAD_ARENA_REPORT	= 2914, // 请求竞技场战报
		CP_ARENA_ENTER			= 2921, // 请求挑战对手
		CP_ARENA_RESULT			= 2922, // 请求挑战结果
		CP_ARENA_TEAM			= 2923, // 加载竞技场玩家队伍
		CP_ARENA_ITEMS			= 2924, // 查询对手物品
		CP_REFRESH_ARENALIST	= 2925, // 刷新对手列表
		CP_ARENA_COUNT			= 2926, // 竞技场挑战次数是否足够
		CP_ARENA_CDTIME			= 2927, // 竞技场清除CD时间
		CP_ARENA_DAYAWARD		= 2931, // 领取日奖励
		CP_ARENA_WEEKAWARD		= 2932, // 领取周奖励
		CP_LOAD_ARENASHOP		= 2941, // 加载竞技场商店
		CP_AUTOUP_ARENASHOP		= 2942,	// 自动刷新竞技场商店物品
		CP_MANUALUP_ARENASHOP	= 2943,	// 手工刷新竞技场商店物品
		CP_BUY_ARENASHOPITEM	= 2944,	// 购买竞技场商店物品
        CP_MANUALUP_PROGRD_SHOP = 2916, // 手工刷新退化场
        CP_BUY_PROGRD_SHOPITEM  = 2917, // 退化场商店物品
        CP_MANUALUP_EXPEDITION_SHOP = 2945,// 爬塔手动刷新商店
        CP_BUY_EXPEDITION_SHOPITEM = 2946,//爬塔商店购买物品
        CP_MANUALUP_JUEDOU_SHOP = 2947,     // 决斗场手动刷新商店
        CP_BUY_JUEDOU_SHOPITEM = 2948,  // 决斗场商店购买物品


		CP_LOAD_ARENAROLETEAM	= 2951, // 加载角色竞技场队伍
		CP_LOAD_ARENAROLEINFO	= 2952, // 加载角色竞技场信息
		CP_LOAD_CHALLENGEOBJ	= 2953, // 加载挑战对象
		CP_LOAD_CHALLENGETEAM	= 2954, // 加载挑战队伍
		CP_LOAD_FIGHTRECORD		= 2955, // 加载战斗记录
		CP_LOAD_ARENARANKING	= 2956, // 加载挑战排行榜
		CP_REFRESH_CHALLENGECOUNT= 2957,// 刷新挑战次数
		CP_SETUP_KEEPTEAM		= 2958, // 设置保护队伍
		CP_SETUP_ATTACKTEAM		= 2959, // 设置进攻队伍
		CP_PVPFIGHT_RESULT		= 2960, // 请求挑战结果
		CP_LOAD_ATTACKTEAM		= 2961, //请求加载进攻队伍
		CP_LOAD_ARENAITEMS		= 2962, // 加载战斗物品
		CP_ENTER_ARENAFIGHT		= 2963, // 请求进入战斗
		CP_GET_ARENAGOLD		= 2964, // 获取超额奖励金币

        CP_LOAD_ACTIVITIES      = 3001, // 加载活动列表
        CP_EXTRACT_ACTIVITY     = 3002, // 领取活动奖励
        CP_EXTRACT_ACTIVATIONCODE = 3003, // 通过激活码领取奖励
		/// <summary>
		/// 3036 to 3038 sit ahead of 3010 to 3035 in declaration order. Only the numeric values
		/// matter.
		/// </summary>
		CP_LOAD_NEW_ACTIVITY	= 3036,	// 新游戏活动更新请求
		CP_RECV_NEW_ACTIVITY_REWARD = 3037,	// 新游戏领取奖励请求
		CP_SYNC_NEW_ACTIVITY_STATE  = 3038,	// 检查活动开启状态 享受矮人4.25七天活动

        CP_LOAD_BLESSING        = 3010, // 加载祝福列表
        CP_SELF_BLESSING        = 3011, // 创建祝福
        CP_EXTRACT_ENERGY       = 3012, // 领取祝福体力
        CP_LOAD_ACTIVITYSIMPLELIST   = 3021, // 加载活动简易信息（挑选推荐活动用）
        CP_LOAD_ACTIVITYSIMPLE       = 3022, // 加载活动简易信息
        CP_LOAD_BILLBOARD            = 3025, // 加载公告信息

		CP_LOAD_WORLDBOSS		= 3031, // 请求世界BOSS
		CP_ENTER_WORLDBOSS		= 3032, // 进入世界BOSS
		CP_RESULT_WORLDBOSS		= 3033, // 世界BOSS的挑战结果
		CP_RANK_WORLDBOSS		= 3034, // 世界BOSS伤害排名列表
		CP_SELF_WORLDBOSS		= 3035, // 世界BOSS玩家自身信息

        CP_LOAD_ACHIEVES        = 3101,     // 加载成就列表
        CP_EXTRACT_ACHIEVE      = 3102,     // 领取成就奖励
	    CP_GET_ACHIEVE          = 3103,     // 成就完成提交

        CP_LOAD_ACHIEVEDETAIL   = 3201, // 加载成就详情
        CP_LOAD_LUCKYDRAWS      = 3301, // 加载抽奖次数
        CP_EXTRACT_LUCKYDRAW    = 3302, // 抽取免费奖品
        CP_LOAD_LOGINREWARD     = 3401, // 加载签到次数
        CP_EXTRACT_LOGINREWARD  = 3402, // 领取签到奖励
        CP_LOAD_ONLINEREWARD    = 3403, // 加载在线奖励次数
        CP_EXTRACT_ONLINEREWARD = 3404, // 领取在线奖励

        CP_LOAD_SIGN            = 3410, // 请求签到
        CP_EXTRACT_SIGN         = 3411, // 领取签到奖励

        CP_LOAD_NEWBIEGUIDES    = 3501, // 请求新手指引完成情况
        CP_EXTRACT_NEWBIEGUIDE  = 3502, // 完成一次指引记录

        CP_LOAD_VIP             = 3601, // 加载玩家增值数据
        CP_BUY_VIPENERGY        = 3602, // 购买体力
        CP_EXTRACT_VIPREWARD    = 3603, // 领取权益礼包
        CP_EXTRACT_DIGGOLD      = 3604, // 挖金币

        CP_LOAD_EMAIL           = 3701, // 加载邮件
        CP_EMAIL_REMOVE         = 3705,  // 删除邮件
        CP_EMAIL_ITEMS          = 3711, // 请求邮件物品
		CP_LOG_REMOVE           = 3712, // 删除日志

        CP_LOAD_FRIENDSENERGY   = 3904, // 加载好友赠送体力信息
        CP_GET_FRIENDSENERGY    = 3905, // 领取好友赠送的体力
        CP_AWARD_FRIENDSENERGY  = 3906, // 赠送体力给好友
        CP_ROLE_PRAISE          = 3907, // 赞聆听者
        CP_LOAD_FRIEND_LOG      = 3908, // 请求好友日志
        CP_RECV_PRAISE_REWARD   = 3909, // 请求领取赞奖励
        CP_FRIEND_PVP_ENTER     = 3910, // 请求进入好友pvp
		CP_FRIEND_PVP_RESULT    = 3911, // 请求好友pvp战斗结果
		CP_REFRESH_PRAISE_REWARD = 3912, // 请求刷新赞列表可领取奖励

        /// <summary>
        /// Chat codes beginning TP_ sit beside CP_ ones in the 40xx range. The prefix does not
        /// decide the range.
        /// </summary>
        TP_ENTER_LOCAL          = 4001, // 进入聊天服务器
        TP_EXIT_LOCAL           = 4002, // 离开聊天服务器
        TP_LOCAL_ROLES          = 4003, // 查询本地图角色列表
        TP_TALK_LOCAL           = 4011, // 本地图聊天
        TP_TALK_ROLE            = 4012, // 密聊
        /// <summary>
        /// 4004 and 4005 are declared after 4011 and 4012. Keep their values unique when adding
        /// chat codes.
        /// </summary>
        CP_LOAD_TALK            = 4004, // 加载聊天记录
        CP_RECEIVED_TALK        = 4005, // 读取聊天记录
        CP_TALK_WORLD           = 4013, // 请求世界聊天
        CP_WORLD_FLAUNT         = 4014, // 世界聊天全服广播

		CP_LOAD_TASK			= 4101, // 加载主线任务和奖励任务
		CP_TAKE_TASK			= 4110, // 接受任务
		CP_REWARD_TASK			= 4111,	// 完成任务并领取奖励
		CP_FINISH_TASK			= 4112, // 完成任务不领奖励进行下一个（使用任务物品）
        CP_ADANDON_TASK         = 4113, // 放弃自动循环任务
		CP_REWARD_TASKLIST      = 4114, // 领取任务奖励, 传list勾选的请求

        CP_LOAD_DAILY           = 4120, // 加载每日任务
        CP_REFRESH_DAILY        = 4121, // 刷新每日任务

		CP_CREATE_GUILD			= 4201, // 创建公会
		CP_LOAD_GUILDLIST		= 4202, // 加载公会列表
		CP_GUILD_APPLY          = 4203, // 公会申请
		CP_GUILD_NOTICE			= 4204, // 公会公告
		CP_LOAD_ROLEGUILD		= 4205, // 请求玩家公会信息
		CP_LOAD_GUILDAPPLY		= 4206, // 请求公会申请列表
		CP_GUILD_ENERGY			= 4207, // 公会发放体力
		CP_GUILD_REVIEW			= 4208, // 公会入会审核
		CP_LOAD_GUILDMEMBER		= 4209, // 请求公会成员列表
		CP_EXIT_GUILD			= 4210, // 退出（解散）公会
		CP_DONATE_GUILD			= 4211, // 公会捐赠建设度
		CP_UPDATE_GUILD			= 4212, // 设修公会属性
		CP_LOAD_GUILDLOG		= 4213, // 加载公会日志
		CP_DISBAND_GUILD		= 4214, // 公会解散
		CP_ELEVATE_GUILDMEMBER	= 4215, // 提升公会成员权限
		CP_RELEGATE_GUILDMEMBER	= 4216, // 降低公会成员权限
		CP_DISMISS_GUILDMEMBER	= 4217, // 踢出公会成员
		CP_LOAD_GUILDSHOPDATA	= 4219, // 请求工会商店数据
		CP_UPDATE_GUILDSHOP		= 4220, // 刷新公会商店
		CP_BUY_GUILDSHOPITEM	= 4221, // 请求工会商店购买
		CP_UPDATE_GUILDCONVFB	= 4223, // 刷新公会副本
		CP_EXTRACT_GUILDCONVFB	= 4224,	// 领取公会副本奖励
		CP_ENTER_GUILDCONVFB	= 4225, // 进入公会副本

		CP_LOAD_BCAMP			= 4301, // 加载新手营
		CP_START_BCAMP			= 4302, // 训练新手
		/// <summary>
		/// This entry has no comment, but its value 4303 still has to match the server.
		/// </summary>
		CP_END_BCAMP			= 4303,
		CP_UNLOCK_BCAMP			= 4304,	// 解锁英雄

		CP_LOAD_MSHOP			= 4501, // 请求神秘商店
		CP_AUTOUP_MSHOP			= 4502, // 自动刷新神秘商店
		CP_MANUALUP_MSHOP		= 4503, // 手工刷新神秘商店
		CP_BUY_MSHOPITEM		= 4504, // 购买神秘商店商品

        CP_SYNC_RED_POINT_STATE = 4900, // 同步红点状态改变

		/** 游戏大厅 **/
		CP_ENTER_LOBBY			= 4901, // 发送进入大厅
		/// <summary>
		/// Codes ending in _BC are server broadcasts, each paired with the request one below it,
		/// for example 4902 with 4901.
		/// </summary>
		CP_ROLE_ENTER_BC		= 4902, // 其它玩家进入大厅广播
		CP_EXIT_LOBBY			= 4903, // 离开大厅
		CP_ROLE_EXIT_BC			= 4904, // 其它玩家离开大厅广播
		CP_ROLE_MOVE			= 4911, // 角色移动
		CP_ROLE_MOVE_BC			= 4912, // 其他角色移动广播
		CP_ROLE_SKILL			= 4913, // 角色释放技能
		CP_ROLE_SKILL_BC		= 4914, // 其他角色释放技能广播
		CP_ROLE_TALK			= 4915, // 举手请示聊天
		CP_ROLE_TALK_BC			= 4916, // 角色说话气泡广播

		#endregion

		#region 传送协议
		/// <summary>
		/// Transport codes start at 5201, above every control code, which all sit below 5000.
		/// </summary>
		TP_USER_LOGIN			= 5201, // 用户连接并登陆
		TP_USER_KEEPALIVE		= 5202, // 连接健康检查

		TP_ENTER_LOCAL_BC		= 5211, // 玩家进入地图广播
		TP_EXIT_LOCAL_BC		= 5212, // 玩家退出地图广播
		TP_TALK_ROLE_BC			= 5213, // 玩家密聊广播

		TP_TALK_LOCAL_BC        = 5311, // 地图聊天广播
        TP_TALK_WORLD_BC        = 5312, // 世界聊天广播

		TP_NOTIFY_EMAIL_BC      = 5401, // 新邮件广播
        TP_NOTIFY_LOG_BC        = 5402, // 新日志广播
        TP_CREATE_LOG           = 5403, // 创建日志

		/// <summary>
		/// Every response code must stay below 6000. END_COUNT at 6001 is one past this marker, so
		/// arrays sized by END_COUNT can be indexed by any value up to TP_PROTOCOL_END.
		/// </summary>
		TP_PROTOCOL_END			= 6000,	// 所有应答协议必须定义在6000以下
		END_COUNT				= 6001,
		#endregion
    }
}
