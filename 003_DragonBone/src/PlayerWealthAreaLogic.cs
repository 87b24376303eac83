/*
 * Shows the player's token, gold, praise-point and energy counts and keeps them current. Each
 * label has an update method that rereads its value; the method is subscribed to its matching
 * event in Awake and removed in OnDestroy. Start runs all four methods once, so the labels are
 * filled before any event arrives.
 */
using UnityEngine;

public class PlayerWealthAreaLogic : MonoBehaviour
{
    public UILabel Token;
    public UILabel Gold;
    public UILabel PraisePoint;
    public UILabel Energy;

    void Awake()
    {
        NotificationMG.Ins.AddListener(AllEvent.Gold_Update, UpdateGold);
        NotificationMG.Ins.AddListener(AllEvent.Token_Update, UpdateToken);
        NotificationMG.Ins.AddListener(AllEvent.Friend_Praise_Point_Item, UpdatePraisePoint);
        NotificationMG.Ins.AddListener(AllEvent.Energy_Update, UpdateEnergy);
    }

    void OnDestroy()
    {
        NotificationMG.Ins.RemoveListener(AllEvent.Gold_Update, UpdateGold);
        NotificationMG.Ins.RemoveListener(AllEvent.Token_Update, UpdateToken);
        NotificationMG.Ins.RemoveListener(AllEvent.Friend_Praise_Point_Item, UpdatePraisePoint);
        NotificationMG.Ins.RemoveListener(AllEvent.Energy_Update, UpdateEnergy);
    }

    // Use this for initialization
    void Start()
    {
        UpdateGold();
        UpdateToken();
        UpdatePraisePoint();
        UpdateEnergy();
    }

    void UpdateGold()
    { 
        Gold.text = GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD).ToString();
    }

    void UpdateToken()
    {
        Token.text = GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN).ToString();
    }

    void UpdatePraisePoint()
    {
        // The praise and energy labels are optional and skipped when unassigned; the gold and
        // token labels are used without a check.
        if(PraisePoint!= null)
        PraisePoint.text = DataCenter.Ins.m_FriendData.LeftPraiseTimes().ToString();
    }

    void UpdateEnergy()
    {
        if (Energy != null)
        {
            Energy.text = GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY).ToString();
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
