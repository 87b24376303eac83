/// <summary>
/// A hero of the hero shop: its HeroShop config row and its state (opened by the unlock
/// condition, discount, time limit, hired, hireable) with the unlock progress.
/// </summary>
public class ShopHeroData
{
    public HeroShopConfig heroShopConfig;
    public bool HasOpened;
    public bool Disconting;
    public bool TimeLimiting;
    public bool HasHireed;
    public bool CanHireed;
    public int AchieveData;
    public int condition;

    public ShopHeroData()
    {
    }
}
