/*
 * Splits a count of seconds into zero-padded minute and second strings, so 125 seconds gives "02"
 * and "05".
 */
using System;

public class TimeParser
{
    public static string[] updateTimeLabel(int Seconds)
    {
        // Minutes is the minute part only, so 3725 seconds, which is 1 h 2 m 5 s, gives "02",
        // "05".
        TimeSpan t = TimeSpan.FromSeconds(Seconds); //时间转换   
        String[] MyString = new String[2];

        MyString[0] = "" + t.Minutes; //分 
        MyString[1] = "" + t.Seconds; //秒   

        if (MyString[1].Length < 2)
        {
            MyString[1] = "0" + MyString[1]; //秒小于2位补零 
        }

        if (MyString[0].Length < 2)
        {
            MyString[0] = "0" + MyString[0]; //分小于2位补零 
        }

        return MyString;
    }
}
