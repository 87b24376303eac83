/*
 * Each ad size carries its pixel dimensions as a Description attribute that can be read through
 * reflection.
 */
using System.ComponentModel;// DescriptionAttribute



/// <summary>
/// 页面展示广告尺寸类型（适配32位机器）
/// </summary>
public enum TapjoyDisplayAdSize
{
    [DescriptionAttribute("320x50")]
    SIZE_320X50  = 0,

    [DescriptionAttribute("640x100")]
    SIZE_640X100 = 1,

    [DescriptionAttribute("768x90")]
    SIZE_768X90  = 2
}
