/// <summary>
/// Slot of a hero's final attribute values that holds the maximum HP the properties add up to;
/// the same index as AllAttributeType.MaxHP.
/// </summary>
public enum AttributeChangeType
{
    ADD_PROPERTIES = (int)AllAttributeType.MaxHP,
}
