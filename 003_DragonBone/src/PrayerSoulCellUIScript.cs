/*
 * A row of five sub-option items. RefreshedUI passes each of five sub IDs, with the owning picker,
 * to its item, and an ID of 0 hides that item.
 */
using UnityEngine;

public class PrayerSoulCellUIScript : MonoBehaviour
{
    // 圣魂项编辑前
    public PrayerSoulItemUIScript     SoulItem1;   
    public PrayerSoulItemUIScript     SoulItem2;
    public PrayerSoulItemUIScript     SoulItem3;
    public PrayerSoulItemUIScript     SoulItem4;
    public PrayerSoulItemUIScript     SoulItem5;


    void Start()
    {

    }

    public void RefreshedUI(int HeroID1, int HeroID2, int HeroID3, int HeroID4, int HeroID5, PrayerHeroSoulUIScript aDelegate)
    {
        this.SoulItem1.SetHeroID(HeroID1, aDelegate);
        this.SoulItem2.SetHeroID(HeroID2, aDelegate);
        this.SoulItem3.SetHeroID(HeroID3, aDelegate);
        this.SoulItem4.SetHeroID(HeroID4, aDelegate);
        this.SoulItem5.SetHeroID(HeroID5, aDelegate);
    }
}
