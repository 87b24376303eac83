/// <summary>
/// Slots of the attribute value arrays (AttributeData) read by the star evolve panel; the same
/// indices as AllAttributeType.
/// </summary>
public enum ArithmeticPropertyIndex
{
    PROPERTY_ATK = (int)AllAttributeType.ATK,
    PROPERTY_DEF = (int)AllAttributeType.DEF,
    PROPERTY_HPMAX = (int)AllAttributeType.MaxHP,
}
