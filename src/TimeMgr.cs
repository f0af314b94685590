/*
 * Estimates the current server time on the client. It stores the last server timestamp together
 * with the local UTC moment it arrived, then adds elapsed local time to it. UpdateServerDateTime
 * must be called before reads give meaningful results. The nation helpers shift a time by a
 * per-nation hour offset.
 */
using System;

public static class TimeMgr
{
    private static DateTime _serverDateTime;
    private static DateTime _startTime;
    public static void UpdateServerDateTime(long serverClockMillisecond)
    {
        _serverDateTime = CommonFunc.ConvertServerTimeStampToDateTime(serverClockMillisecond);
        _startTime = DateTime.Now.ToUniversalTime();
    }

    public static DateTime GetCurServerDateTime()
    {
        // For example, if the server reported 12:00 and 90 seconds of local time have passed, this
        // returns 12:01:30. Changes to the local clock shift the result as well.
        TimeSpan howLongPassed = DateTime.Now.ToUniversalTime() - _startTime;
        DateTime curServerDateTime = _serverDateTime.Add(howLongPassed);
        return curServerDateTime;
    }

    public static DateTime GetNationDateTime(DateTime dateTime)
    {
        return dateTime.AddHours(CommonDefine.NATION_GMT_OFFSETS[ClientConstDataMgr.Instance._curNationType]);
    }

    public static DateTime GetNationDateTimeByLangType(DateTime dateTime, CommonDefine.LangType langType)
    {
        int nationType = -1;

        // Maps a language to an index into NATION_GMT_OFFSETS. Eng and Ger share 0, Kor uses 1,
        // Jpn uses 2, and Scn and Tcn use 3. Any other language falls back to 0.
        switch(langType)
        {
            case CommonDefine.LangType.Eng:
            case CommonDefine.LangType.Ger:
                {
                    nationType = 0;
                    break;
                }
            case CommonDefine.LangType.Jpn:
                {
                    nationType = 2;
                    break;
                }
            case CommonDefine.LangType.Kor:
                {
                    nationType = 1;
                    break;
                }
            case CommonDefine.LangType.Scn:
            case CommonDefine.LangType.Tcn:
                {
                    nationType = 3;
                    break;
                }
            default:
                {
                    nationType = 0;
                    break;
                }
        }

        return dateTime.AddHours(CommonDefine.NATION_GMT_OFFSETS[nationType]);
    }
}
