/// <summary>
/// Item BasicAttribute values of the percent attributes shown with two decimals: an attribute above
/// 100 is a percent of attribute (value % 100), see AttributeData.UpdateAttribute.
/// </summary>
public enum PlayerAttributeType
{
    PA_DodgePerc = 100 + (int)AllAttributeType.DodgeRating,
    PA_CritPerc = 100 + (int)AllAttributeType.CritRating,
}
