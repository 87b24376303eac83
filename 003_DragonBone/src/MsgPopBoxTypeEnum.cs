/// <summary>
/// PopBox分为文字类型，文字+物品类型
/// </summary>

public enum MsgPopBoxTypeEnum
{
    /// <summary>
    /// Text only is 0, the default box type.
    /// </summary>
    Msg_Only_Text = 0,
    Msg_Icon_Text,
};
