/*
 * Fills rank placeholders in activity text from DataCenter.mRankingData and reads the amount from
 * reward strings of the form n|m. The ranking lists are indexed by type, and the code uses 0 for
 * the Gold placeholders, 1 for Consume, 2 for Fight and 3 for Level.
 */
using System;
using System.Collections.Generic;
using Cmd;
using UnityEngine;

public class NewActivityRankUtility : Singleton<NewActivityRankUtility> {

	public NewActivityRankUtility(){}

    //替换描述文字中含有关键字的地方
	public string replaceStr(string str){
		// Only the first placeholder found in this else-if chain is replaced, so a text holding
		// both {GoldRank} and {FightRank} keeps the second one; the Rank tests never match the
		// Point placeholders because of the closing brace.
		if(str.Contains("{GoldRank}")){
			int mrank = getMyRankDataByType(0).ranking;
			// A ranking of 0 is shown as the fixed label 未上榜 instead of a number.
			if(mrank == 0){
				str = str.Replace("{GoldRank}", "未上榜");
			}
			else{
				str = str.Replace("{GoldRank}", mrank.ToString());
			}
		}
		else if(str.Contains("{ConsumeRank}")){
			int mrank = getMyRankDataByType(1).ranking;
			if(mrank == 0){
				str = str.Replace("{ConsumeRank}", "未上榜");
			}
			else{
				str = str.Replace("{ConsumeRank}", mrank.ToString());
			}
		}
		else if(str.Contains("{FightRank}")){
			int mrank = getMyRankDataByType(2).ranking;
			if(mrank == 0){
				str = str.Replace("{FightRank}", "未上榜");
			}
			else{
				str = str.Replace("{FightRank}", mrank.ToString());
			}
		}
		else if(str.Contains("{LevelRank}")){
			int mrank = getMyRankDataByType(3).ranking;
			if(mrank == 0){
				str = str.Replace("{LevelRank}", "未上榜");
			}
			else{
				str = str.Replace("{LevelRank}", mrank.ToString());
			}
		}
		else if(str.Contains("{GoldRankPoint}")){
			int mpoint = getMyRankDataByType(0).num;
			str = str.Replace("{GoldRankPoint}", mpoint.ToString());
		}
		else if(str.Contains("{ConsumeRankPoint}")){
			int mpoint = getMyRankDataByType(1).num;
			str = str.Replace("{ConsumeRankPoint}", mpoint.ToString());
		}
		else if(str.Contains("{FightRankPoint}")){
			int mpoint = getMyRankDataByType(2).num;
			str = str.Replace("{FightRankPoint}", mpoint.ToString());
		}
		else if(str.Contains("{LevelRankPoint}")){
			int mpoint = getMyRankDataByType(3).num;
			str = str.Replace("{LevelRankPoint}", mpoint.ToString());
		}

		return str;
	}

	// 奖励中截取n|m n前面的是type，后面的是数量
	public int splitStrGetNums(string str){
		// Takes everything after the last |, so 3|250 gives 250. With no | present, LastIndexOf
		// returns -1 and the whole string is parsed, and int.Parse throws on non-numeric text.
		int i = str.LastIndexOf( "|");
		string s = str.Substring(i+1);
		if( s == null) return 0;
		return int.Parse( s);
	}
	// 获取指定类型的排行list
	public List<AllRankingData> getRankingDataByType( int type){
		return Singleton<DataCenter>.Ins.mRankingData.mRankList[type];
	}
	// 获取指定类型自己的排行数据
	public AllRankingData getMyRankDataByType( int type){
		return Singleton<DataCenter>.Ins.mRankingData.MyselfRankList[type];
	}
}
