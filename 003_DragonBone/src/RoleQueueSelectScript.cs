/*
 * Shows the four out-fight slots for the chosen roles: each slot gets the role's animation, level
 * label and experience bar, locked slots show a lock sprite, and the selected slot is highlighted.
 * Clicking a filled slot stores its index as CurrentSelectHero and broadcasts Select_Hero with
 * that index. Listeners added in Awake rebuild the slots when the queue refreshes and recompute
 * total fighting capacity when attributes change; OnDestroy removes both. Start wires clicks and
 * caches slot children before filling and highlighting the slots, because the later steps read the
 * cached arrays.
 */
using UnityEngine;

 
public class RoleQueueSelectScript : MonoBehaviour
{
 
    public GameObject heroCheckbox0;
    public GameObject heroCheckbox1;
    public GameObject heroCheckbox2;
    public GameObject heroCheckbox3;
    public GameObject RolePanel;
    public GameObject InfoCategory;
    public UILabel FightingLaber;
    /// <summary>
    /// Every per-slot array has length 4 and is indexed by slot number, matching the children
    /// Slots/0 to Slots/3.
    /// </summary>
    private RoleSlotScript[] _OutFightSlots = new RoleSlotScript[4];
    private GameObject[] HeroCheckBox = new GameObject[4];
    private GameObject[] LevlePanel = new GameObject[4];
    private GameObject[] Levlelaber = new GameObject[4];
	private UISlider[]   ExpSlider = new UISlider[4];
    private UISprite[]  SoltShine = new UISprite[4];
    private UISprite[] LockSprite = new UISprite[4];
  
 
    void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Out_Fight_Refresh, OnRoleRefresh);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Attribute_Change, UpdateFightingCapacity);        
    }
    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Out_Fight_Refresh, OnRoleRefresh);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Attribute_Change, UpdateFightingCapacity);
    }
    void Start()
    {
       
        UIEventListener.Get(heroCheckbox0).onClick = OnCheckboxClicked;
        UIEventListener.Get(heroCheckbox1).onClick = OnCheckboxClicked;
        UIEventListener.Get(heroCheckbox2).onClick = OnCheckboxClicked;
        UIEventListener.Get(heroCheckbox3).onClick = OnCheckboxClicked;
        HeroCheckBox[0] = heroCheckbox0;
        HeroCheckBox[1] = heroCheckbox1;
        HeroCheckBox[2] = heroCheckbox2;
        HeroCheckBox[3] = heroCheckbox3;

        findResourceSlot();
        InitHeroOutFightData();
        ShowHeroInfo(Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero);
    }
    /// <summary>
    /// Caches each slot's components. It needs the hierarchy Slots/&lt;index&gt; with LevlePanel
    /// (holding Label and Exp), SoltShine and Sprite children, otherwise FindChild returns null and
    /// this throws.
    /// </summary>
    void findResourceSlot()
    {
         for (int i = 0; i < _OutFightSlots.Length; ++i)
        {
            string indexSlot = i.ToString();
            _OutFightSlots[i] = transform.FindChild("Slots").FindChild(indexSlot).GetComponent<RoleSlotScript>();
            LevlePanel[i] = transform.FindChild("Slots").FindChild(indexSlot).FindChild("LevlePanel").gameObject;
            Levlelaber[i] = transform.FindChild("Slots").FindChild(indexSlot).FindChild("LevlePanel").FindChild("Label").gameObject;
            SoltShine[i] = transform.FindChild("Slots").FindChild(indexSlot).FindChild("SoltShine").GetComponent<UISprite>();
            LockSprite[i] = transform.FindChild("Slots").FindChild(indexSlot).FindChild("Sprite").GetComponent<UISprite>();
			ExpSlider[i] = transform.FindChild("Slots").FindChild(indexSlot).FindChild("LevlePanel").FindChild("Exp").GetComponent<UISlider>();
        }
    }
    //初始化出战英雄数据
	void InitHeroOutFightData()
	{
		// Slot i shows choosedRole[i] when at least i + 1 roles are chosen, and any remaining
		// slots are reset. Example: with 2 chosen roles, slots 0 and 1 are filled and slots 2 and
		// 3 are reset.
		for (int i = 0; i < _OutFightSlots.Length; i++) 
			{			
				if(i < Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count) //出战英雄里面第几个英雄数据
				{
					_OutFightSlots[i].createItemAnimationGO(Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i].heroID, Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i].GetEvoloveStar());

				}else
				{
					_OutFightSlots[i].ResetItemAnimationData();		
				}
			}
		 	UpdateFightingCapacity();
	}			 	
    
    /// <summary>
    /// Sums fightingCapacity over the chosen roles and writes the running total to the label on
    /// each pass, so the last write is the full sum. With no chosen roles the loop never runs and
    /// the label keeps its previous text.
    /// </summary>
    void UpdateFightingCapacity() 
    {
        int fighting = 0;
        for (int i = 0, len = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count; i < len; i++)
        {
            fighting += Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i].fightingCapacity;
            FightingLaber.text = fighting.ToString();
        }
    }

    /// <summary>
    /// After a queue refresh the slots are redrawn in edit state, which turns off every highlight.
    /// </summary>
    void OnRoleRefresh()
    {       
        InitHeroOutFightData();
        IntoQueueEditState();
    }

    /// <summary>
    /// The clicked object's name is the slot index, and a click on a slot past the last chosen role
    /// is ignored. Example: with 2 chosen roles, a click on slot 2 fails the Count &gt; 2 test and
    /// nothing happens.
    /// </summary>
    void OnCheckboxClicked(GameObject obj)
    {
        if (obj.name == "0")
        {
            
            if (Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count > 0)
            {              
                ShowHeroInfo(0);           
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Select_Hero, 0);
            }
           
        }
        else if (obj.name == "1")
        {
            if (Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count > 1)
            {             
                ShowHeroInfo(1);
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Select_Hero, 1);
            }
         
        }
        else if (obj.name == "2")
        {
            if (Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count > 2)
            {
                ShowHeroInfo(2);
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Select_Hero, 2);
            }
        }
        else if (obj.name == "3")
        {
            if (Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count > 3)
            {               
                ShowHeroInfo(3);
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Select_Hero, 3);
            }
        }        
    }


    /// <summary>
    /// Stores index as the current selection and redraws every slot. When mOutFightGrid[i] is
    /// false, the slot shows its lock and hides the level panel and highlight; when it is true and
    /// holds a role, it shows level and exp, and only slot index is highlighted.
    /// </summary>
    void ShowHeroInfo(int index)
    {
        Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero = index;
        for (int i = 0; i < 4; i++)
        {
            if (Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightGrid[i])
            {
                SoltShine[i].transform.gameObject.SetActive(false);
                LockSprite[i].transform.gameObject.SetActive(false);

                if (i < Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count)
                {
                    LevlePanel[i].SetActive(true);
                    Levlelaber[i].GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i]._Level.ToString();
                    // The config key is a fixed base plus the role's level, and that row's
                    // LevelExp is the bar's full value.
                    int LevelSearch = 110000000 + Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i]._Level;
                    int NextLevel = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(LevelSearch).LevelExp;

					// Exp above LevelExp fills the bar completely; otherwise the bar is exptub /
					// LevelExp, so 50 of 200 gives 0.25.
					if(Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i].exptub > NextLevel)
					{
						ExpSlider[i].sliderValue = 1.0f;
					}
					else
					{

						ExpSlider[i].sliderValue = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i].exptub * (1f / NextLevel);
					}
                    if (i == index)
                    {
                        SoltShine[i].transform.gameObject.SetActive(true);
                    }
                }
                else
                {
                    LevlePanel[i].SetActive(false);
                }
            }
            else 
            {
                LevlePanel[i].SetActive(false);
                LockSprite[i].transform.gameObject.SetActive(true);
                SoltShine[i].transform.gameObject.SetActive(false);            
            }
        }
    }
    /// <summary>
    /// Draws each slot the same way as ShowHeroInfo, but turns every highlight off and leaves
    /// CurrentSelectHero unchanged.
    /// </summary>
    public void IntoQueueEditState()
    {
        for (int i = 0; i < 4; i++)
        {
            SoltShine[i].transform.gameObject.SetActive(false);
            if (Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightGrid[i])
            {
               
                if (i < Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count)
                {
                   
                    LevlePanel[i].SetActive(true);
                    Levlelaber[i].GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i]._Level.ToString();
                    int LevelSearch = 110000000 + Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i]._Level;
                    int NextLevel = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(LevelSearch).LevelExp;

					if(Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i].exptub > NextLevel)
					{
						ExpSlider[i].sliderValue = 1.0f;
					}
					else
					{
						ExpSlider[i].sliderValue = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i].exptub * (1f / NextLevel);
					}										
                }
                else
                {
                    LevlePanel[i].SetActive(false);
                }
            }
            else 
            {
             
                LevlePanel[i].SetActive(false);
                LockSprite[i].transform.gameObject.SetActive(true);
                SoltShine[i].transform.gameObject.SetActive(false);                     
            }
        }
    }

    /// <summary>
    /// Leaving edit state reselects slot 0 and announces it.
    /// </summary>
    public void OutQueueEditState()
    {      
        ShowHeroInfo(0);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Select_Hero, 0);
    }
   
    void SetHeroGridActive()
    {
         for (int i = 0; i < 4; i++)
        {
            if (Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightGrid[i])
            {
                HeroCheckBox[i].SetActive(true);
            }
            else
            {                
                HeroCheckBox[i].SetActive(false);
            }
        }
    }
   
    void Update()
    {
      
       
    }

   
}
