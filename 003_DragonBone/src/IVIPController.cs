/// <summary>
/// Exposes VIP values as integers, one per VIPDataType key.
/// </summary>
public interface IVIPController
{
    int GetVIPData(VIPDataType type);
}
