/*
 * Wraps log4net so messages go to a size-rolled text file under Unity's persistentDataPath, with
 * FileLogMG keeping one static FileLog and forwarding each level to LogInformation under the name
 * "Main". InitLog builds the appender; for "Main" or an empty name it configures the default
 * repository and keeps its root logger in m_Logger with the chosen threshold, while any other name
 * gets a repository of its own. InitLog should run before logging, or the root logger has no file
 * appender from this code.
 */
using System.Globalization;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Util;
using log4net.Repository.Hierarchy;
using UnityEngine;
using System.IO;

public class FileLog
{
    public enum LogLevel
    {
        FATAL = 0,
        ERROR = 1,
        WARN = 2,
        INFO = 3,
        DEBUG = 4,
        TRACE = 5
    }
    //配置文件路径 
    public const string c_strPath = "/Log.txt";

    //一般的配置格式
    public const string c_strSimplePattern = "[%5p]  %m %n";

    //正常的配置格式
    public const string c_strNormalPattern = "[%5p][%date] %m %n";

    //详细的配置格式
    public const string c_strComplexPattern = "[%5p][%date][Thread:%4t] %m %n [File: %f][---Line: %l] %n";


    //配置记录器
    public Logger m_Logger;

    //初始化
    public void InitLog(string strPath = c_strPath, string strLogName = "Main",
        string strPattern = c_strNormalPattern, LogLevel _Level = LogLevel.DEBUG)
    {
        //紧密定义格式、位置命令
        PatternLayout _Layout = new PatternLayout(strPattern);
        log4net.Appender.RollingFileAppender _Appender = new log4net.Appender.RollingFileAppender();
        // c_strPath starts with '/', which supplies the separator, giving persistentDataPath +
        // "/Log.txt" by default.
        _Appender.File = (c_strAppData + strPath);
        _Appender.Layout = _Layout;
        _Appender.AppendToFile = true;
        _Appender.MaxSizeRollBackups = 10;
        // 10*1024*1024 = 10,485,760 bytes; in Size mode the file rolls past that size and at most
        // 10 backups are kept, so disk use stays near 11 files of 10 MB.
        _Appender.MaxFileSize = 10*1024*1024;
        _Appender.RollingStyle = RollingFileAppender.RollingMode.Size;
		// log4net applies the properties set above only when ActivateOptions is called, so it must
		// come after them and before the appender is attached.
		_Appender.ActivateOptions();

        if (strLogName == string.Empty || strLogName == "Main")
        {
            log4net.Config.BasicConfigurator.Configure(_Appender);
            m_Logger = ((Hierarchy)log4net.LogManager.GetRepository()).Root;
            m_Logger.Level = TransformLevel(_Level);
        }
        else
        {
            // log4net refuses to create two repositories with one name, so this branch can run
            // once per strLogName.
            log4net.Repository.ILoggerRepository LogRepository = log4net.LogManager.CreateRepository(strLogName);
            log4net.Config.BasicConfigurator.Configure(LogRepository, _Appender);
            ((Logger)log4net.LogManager.GetLogger(strLogName, strLogName).Logger).Level = TransformLevel(_Level);
        }
    }

    // 退出
    public void Release()
    {
        // Shuts down the default repository, flushing and closing its appenders.
        log4net.LogManager.GetRepository().Shutdown();
    }

    public void Trace(string _strFormat, params object[] _Args)
    {
        LogInformation("Main", log4net.Core.Level.Trace, _strFormat, _Args);
    }

    public void Debug(string _strFormat, params object[] _Args)
    {
        LogInformation("Main", log4net.Core.Level.Debug, _strFormat, _Args);
    }

    public void Info(string _strFormat, params object[] _Args)
    {
        LogInformation("Main", log4net.Core.Level.Info, _strFormat, _Args);
    }

    public void Warn(string _strFormat, params object[] _Args)
    {
        LogInformation("Main", log4net.Core.Level.Warn, _strFormat, _Args);
    }

    public void Error(string _strFormat, params object[] _Args)
    {
        LogInformation("Main", log4net.Core.Level.Error, _strFormat, _Args);
    }

    public void Fatal(string _strFormat, params object[] _Args)
    {
        LogInformation("Main", log4net.Core.Level.Fatal, _strFormat, _Args);
    }

    public void LogInformation(string _strName, log4net.Core.Level _Level, string _strFormat, params object[] _Args)
    {
        //strLogName不赋值，则使用基本设置“Main”
        if (_strName == string.Empty || _strName == "Main")
        {
            if (m_Logger != null)
            {
                // SystemStringFormat formats only when the message is rendered, and Logger.Log
                // drops events below the logger's level first, so filtered calls skip formatting;
                // typeof(LogImpl) is the call-stack boundary used for location fields such as %f
                // and %l.
                m_Logger.Log(typeof(log4net.Core.LogImpl), _Level, new SystemStringFormat(CultureInfo.InvariantCulture, _strFormat, _Args), null);
            }
            else
            {
                // m_Logger is filled lazily from the default repository's root when InitLog has
                // not set it.
                m_Logger = ((Hierarchy)log4net.LogManager.GetRepository()).Root;
                m_Logger.Log(typeof(log4net.Core.LogImpl), _Level, new SystemStringFormat(CultureInfo.InvariantCulture, _strFormat, _Args), null);
            }
        }
        else
        {
            // Names other than "Main" serve as both repository and logger name, so InitLog must
            // have created that repository first.
            log4net.LogManager.GetLogger(_strName, _strName).Logger.Log(typeof(log4net.Core.LogImpl), _Level, new SystemStringFormat(CultureInfo.InvariantCulture, _strFormat, _Args), null);
        }
    }

    //transform loglevel
    private log4net.Core.Level TransformLevel(LogLevel _Level)
    {
        switch (_Level)
        {
            case LogLevel.FATAL:
                return log4net.Core.Level.Fatal;
            case LogLevel.ERROR:
                return log4net.Core.Level.Error;
            case LogLevel.WARN:
                return log4net.Core.Level.Warn;
            case LogLevel.INFO:
                return log4net.Core.Level.Info;
            case LogLevel.DEBUG:
                return log4net.Core.Level.Debug;
            case LogLevel.TRACE:
                return log4net.Core.Level.Trace;
        }
        // Reached only for values outside the enum, e.g. (LogLevel)7, which fall back to Info.
        return log4net.Core.Level.Info;
    }

    /// <summary>
    /// Read from Unity when FileLog's static fields initialize, before InitLog builds the file path
    /// from it.
    /// </summary>
    public static string c_strAppData = Application.persistentDataPath;
}

public static class FileLogMG
{
    private static FileLog m_Log = new FileLog();

    public static void Initialize()
    {
        // Each call builds and attaches a new appender; DebugEx's s_bInit flag keeps its own path
        // to a single call.
        m_Log.InitLog(FileLog.c_strPath, "Main", FileLog.c_strNormalPattern, FileLog.LogLevel.DEBUG);
    }

    public static void Release()
    {
        m_Log.Release();
    }

    public static void Trace(string _strFormat, params object[] _Args)
    {
        m_Log.LogInformation("Main", log4net.Core.Level.Trace, _strFormat, _Args);
    }

    public static void Debug(string _strFormat, params object[] _Args)
    {
        m_Log.LogInformation("Main", log4net.Core.Level.Debug, _strFormat, _Args);
    }

    public static void Info(string _strFormat, params object[] _Args)
    {
        m_Log.LogInformation("Main", log4net.Core.Level.Info, _strFormat, _Args);
    }

    public static void Warn(string _strFormat, params object[] _Args)
    {
        m_Log.LogInformation("Main", log4net.Core.Level.Warn, _strFormat, _Args);
    }

    public static void Error(string _strFormat, params object[] _Args)
    {
        m_Log.LogInformation("Main", log4net.Core.Level.Error, _strFormat, _Args);
    }

    public static void Fatal(string _strFormat, params object[] _Args)
    {
        m_Log.LogInformation("Main", log4net.Core.Level.Fatal, _strFormat, _Args);
    }
}
