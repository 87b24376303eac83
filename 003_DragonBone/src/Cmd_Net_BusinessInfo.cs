/*
 * Message handlers for the two server replies in the charge flow. The order handler turns a
 * successful order reply into a parameter set and starts the platform payment coroutine. The check
 * handler applies a confirmed charge to player data and broadcasts it, or reports the order as
 * still in process so that ChargeController can retry.
 */
using System;
using System.Collections.Generic;
using Cmd;

public class CP_PLATFORM_ORDER_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // Hidden before the error code is checked, so a failed order also clears the spinner shown
        // by ChargeSelectItem.
        MoreMessageSpin.Ins.Hide();
        if (_usErrorcode == (ushort)ErrorCode.SUCCESS)
        {
            if (_MsgBuffer == null)
            {
                return;
            }
            Cmd.BusinessOrder_Response res = ProtoBuf.SerializerFunc.Deserialize<Cmd.BusinessOrder_Response>(_MsgBuffer);
            // The selected slot comes from ChargeController, so this reply must answer the order
            // that ChargeSelectItem sent.
            ChargeItemSlot slot = Singleton<GlobalMG>.Ins.m_ChargeController.GetCurrentChargeItemSlot();
            string strRechargeName = Localization.instance.Get(slot.mChargeData.RechargeName) ;   //充值条目名称
            string strETPrice = slot.mChargeData.RMBPrice.ToString();                            //充值条目价格
            string strETDesc = slot.mChargeData.Currency.ToString(); //充值条目货币类型

			// When the Google Play price list is loaded, the description of the entry matching the
			// ordered product replaces the configured currency text.
			if(GooglePlaySDKReceiver.priceInfo != null)
			{
				foreach (System.Collections.Generic.Dictionary<string, object> iter in GooglePlaySDKReceiver.priceInfo)
				{
					if (String.Compare(iter["productId"].ToString(), res.productidx) == 0)
					{
						strETDesc = iter["description"].ToString();
					}
				}
			}


            Dictionary<string, object> parm = new Dictionary<string, object>();
            parm.Clear();
            parm.Add("OrderID", res.order);
            parm.Add("ProdID", res.productidx);
            parm.Add("ProdName", strRechargeName);
            parm.Add("ProdPrice", strETPrice);
            parm.Add("ProdOriginPrice", strETPrice);
            parm.Add("ProdCount", res.goodscount);
            parm.Add("IDString", slot.mChargeData.IDString);
            parm.Add("PayDescription", strETDesc);
            parm.Add("Currency", strETDesc);
            // PurchaseAsyn is started by name, so the coroutine name must match the method on
            // PlatformMG.
            PlatformMG.Ins.StartCoroutine("PurchaseAsyn", parm);
        }
        else
        {
            DebugEx.Error(" CP_PLATFORM_ORDER error" + _usErrorcode);
        }
    }
}

public class CP_PLATFORM_CHECK_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)ErrorCode.SUCCESS)
        {
            if (_MsgBuffer == null)
            {
                return;
            }
            Cmd.BusinessCheck_Response res = ProtoBuf.SerializerFunc.Deserialize<Cmd.BusinessCheck_Response>(_MsgBuffer);
            // VIP data is set before the success broadcasts, so listeners see the new values.
            Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel = res.viplevel;
            Singleton<DataCenter>.Ins.m_PlayerData.VIPexp = res.vipexp;
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, res.tokennum);
            Singleton<NotificationMG>.Ins.Broadcast<List<int>>(AllEvent.Player_Buy_Product_Success, res.product_idx_list);
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Achievement_Data_Store_Recharge_Token, res.tokennum);
            EventMG.GameEvent.PostEvent(GameEventType.RechargeToken);
            Singleton<NotificationMG>.Ins.Broadcast( AllEvent.Charge_Token_Success);

            MoreMessageSpin.Ins.Hide();
        }
        else
        {
            // Leaves the spinner showing; ChargeController either retries the check or hides the
            // spinner once the retry limit is reached.
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Charge_Token_In_Processed);
        }
    }
}
