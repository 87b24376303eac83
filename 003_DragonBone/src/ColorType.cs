/// <summary>
/// Item quality (the Item table's Quality column) by its colour; 2 to 4 are the blue, violet and
/// orange of the quality colours.
/// </summary>
public enum ColorType
{
    STATUS_BLACK = 0,
    STATUS_GREEN = 1,
    STATUS_BLUE = 2,
    STATUS_PURPLE = 3,
    STATUS_ORANGE = 4,
}
