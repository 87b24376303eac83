/*
 * Unpacks 0xAARRGGBB colour integers into single bytes and adds EventBaseConfig extension methods
 * that read its generic integer and string parameters as a colour, a localised text, a scale and a
 * duration.
 */
using UnityEngine;

public static class EventBaseConfigEx
{
    public static byte ARGBRed(uint uc)
    {
        // The mask keeps bits 16 to 23, and shifting by 16 moves them into the low byte, so
        // 0x80FF8000 gives 0xFF.
        uint _red =  ( uc & 0x00FF0000);    
        byte _redByte=(byte)( _red >> 16);
        return _redByte;
    }

    public static byte ARGBGreen(uint uc)
    {
        uint _green = (uc & 0x0000FF00);    
        byte _greenByte = (byte)(_green >> 8);
        return _greenByte;
    }

    public static byte ARGBBlue(uint uc)
    {
        uint _blue = (uc & 0x000000FF);    
        byte _blueByte = (byte)(_blue);
        return _blueByte;
    }
    
    public static byte ARGBAlpha(uint uc)
    {
        uint _alpha =(uc & 0xFF000000);
        byte _alphaByte = (byte)(_alpha>>24);
        return _alphaByte;
    }

    // 将值类型为uint的颜色转换为颜色值
    public static Color32 UintToColor32(uint uc)
    {
        byte _colorByteR = ARGBRed(uc);
        byte _colorByteG = ARGBGreen(uc);
        byte _colorByteB = ARGBBlue(uc);

        // The alpha byte of uc is ignored and opacity is forced to 255, so 0x80FF8000 becomes
        // (255, 128, 0, 255).
        return new Color32(_colorByteR, _colorByteG, _colorByteB, 255);
    }

    /// <summary>
    /// 动作，肖像缩放
    /// </summary>
    public static float HeadImageScale(this EventBaseConfig ec)
    {
        // iParameter3 is stored in thousandths, so a value of 1500 gives a scale of 1.5.
        return (float)ec.iParameter3 / 1000.0f;
    }

    public static string TextContent(this EventBaseConfig ec)
    {
        // strParameter1 holds a localisation key rather than display text, and the shown string
        // comes from Localization.instance.
        return Localization.instance.Get(ec.strParameter1);
    }

    public static Color TextColor(this EventBaseConfig ec)
    {
        // UintToColor32 drops the alpha byte, so text coloured this way is always opaque.
        return EventBaseConfigEx.UintToColor32((uint)ec.iParameter1) ;
    }

    public static float LifeCycle(this EventBaseConfig ec)
    {
        // 将毫秒数转换为秒
        return (float)ec.iParameter2 / 1000.0f;
    }
}
