/*
 * Writes timestamped lines to one log file per day through a single shared instance; an entry
 * passes only if its level switch is on and its level is at least minLevel. Writes, cleanup and
 * rotation all run under one lock object. Before each append, a day's file that has reached the
 * size limit is shifted into numbered backups. ClearOldLogs removes daily files and backups older
 * than a given number of days, and write failures go to a text file on the desktop.
 */
using System;
using System.Collections.Concurrent;
using System.IO;

namespace SLC1_N
{
    /// <summary>
    /// 轻量级日志记录器，用于MES通信调试
    /// </summary>
    public class selnoviaLog
    {
        /// <summary>
        /// Created on first use of the class, so the constructor's folder creation runs before any
        /// caller reaches Instance.
        /// </summary>
        private static readonly selnoviaLog instance = new selnoviaLog();
        public static selnoviaLog Instance => instance;
        
        /// <summary>
        /// Monitor locks are reentrant, which lets ClearOldLogs call Write while it already holds
        /// this lock.
        /// </summary>
        private readonly object mutex = new object();
        private string logDir;
        private string logPrefix = "log_";
        /// <summary>
        /// Limit in bytes: 10 * 1024 * 1024 = 10485760.
        /// </summary>
        private long maxFileSize = 10 * 1024 * 1024; // 10MB
        private int maxBackupFiles = 5;
        /// <summary>
        /// Starts at the lowest level, so by default only the switches decide; those all start off,
        /// so nothing is logged until Initialize or a caller turns a level on.
        /// </summary>
        private LogLevel minLevel = LogLevel.LOG_DEBUG;
        
        // 各级别开关属性
        public bool IsDebugEnabled { get; set; } = false;
        public bool IsInfoEnabled { get; set; } = false;
        public bool IsWarningEnabled { get; set; } = false;
        public bool IsErrorEnabled { get; set; } = false;
        public bool IsXXXEnabled { get; set; } = false;
        
        // 日志级别
        public enum LogLevel
        {
            /// <summary>
            /// Write compares these values with minLevel: with minLevel at LOG_WARNING, an Info
            /// call is dropped even when IsInfoEnabled is true, because 1 &lt; 2.
            /// </summary>
            LOG_DEBUG = 0,
            LOG_INFO = 1,
            LOG_WARNING = 2,
            LOG_ERROR = 3,
            LOG_XXX = 4
        }
        
        // 私有构造函数（单例模式）
        private selnoviaLog()
        {
            logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            minLevel = LogLevel.LOG_DEBUG;
            
            // 初始化时确保日志目录存在
            if (!Directory.Exists(logDir))
            {
                Directory.CreateDirectory(logDir);
            }
        }
        
        // 初始化方法（带参数）
        public void Initialize(string dir = null, string prefix = null, 
                             long? maxSize = null, int? maxBackups = null, 
                             LogLevel? minLevel = null,
                             bool? isDebugEnabled = null,
                             bool? isInfoEnabled = null,
                             bool? isWarningEnabled = null,
                             bool? isErrorEnabled = null,
                             bool? isXXXEnabled = null)
        {
            lock (mutex)
            {
                // The minLevel parameter hides the field, which is why that assignment needs the
                // this. qualifier.
                logDir = dir ?? logDir;
                logPrefix = prefix ?? logPrefix;
                maxFileSize = maxSize ?? maxFileSize;
                maxBackupFiles = maxBackups ?? maxBackupFiles;
                this.minLevel = minLevel ?? this.minLevel;
                this.IsDebugEnabled = isDebugEnabled ?? this.IsDebugEnabled;
                this.IsInfoEnabled = isInfoEnabled ?? this.IsInfoEnabled;
                this.IsWarningEnabled = isWarningEnabled ?? this.IsWarningEnabled;
                this.IsErrorEnabled = isErrorEnabled ?? this.IsErrorEnabled;
                this.IsXXXEnabled = isXXXEnabled ?? this.IsXXXEnabled;
                
                // 确保目录存在
                if (!Directory.Exists(logDir))
                {
                    Directory.CreateDirectory(logDir);
                }
            }
        }
        
        /// <summary>
        /// 写入日志
        /// </summary>
        public void Write(LogLevel level, string message, Exception ex = null)
        {
            // 检查日志级别是否启用
            if (!IsLevelEnabled(level) || level < minLevel) return;
            
            lock (mutex)
            {
                try
                {
                    string logFile = GetCurrentLogFilePath();
                    // Rotation runs before the append, so a file just under the limit can still
                    // grow past it by one entry.
                    CheckFileSize(logFile);
                    
                    string logEntry = $"{GetCurrentTimeStamp()} [{GetLevelString(level)}] {message}";
                    
                    if (ex != null)
                    {
                        logEntry += $"\nException: {ex.GetType().Name}\nMessage: {ex.Message}\nStack Trace: {ex.StackTrace}";
                    }
                    File.AppendAllText(logFile, logEntry + Environment.NewLine);
                }
                catch (Exception e)
                {
                    // Failures in the path, rotation or append go to the fallback and are not
                    // thrown to the caller.
                    HandleLogFailure(e);
                }
            }
        }
        
        /// <summary>
        /// 清理旧日志文件
        /// </summary>
        public void ClearOldLogs(int keepDays = 30)
        {
            try
            {
                lock (mutex)
                {
                    if (!Directory.Exists(logDir)) return;
                    
                    // The file date is midnight of its day, so with keepDays 30 a file dated 30
                    // days back is already before the cutoff and is deleted.
                    DateTime cutoffDate = DateTime.Now.AddDays(-keepDays);
                    // The pattern matches the daily files and also their numbered backups, such as
                    // a name ending .log.3.
                    string[] logFiles = Directory.GetFiles(logDir, $"{logPrefix}*.log*");
                    
                    foreach (string logFile in logFiles)
                    {
                        try
                        {
                            // For a backup ending .log.3 this strips only ".3", and the first 8
                            // characters after the prefix still hold the yyyyMMdd date.
                            string fileName = Path.GetFileNameWithoutExtension(logFile);
                            if (fileName.StartsWith(logPrefix))
                            {
                                string timeStampStr = fileName.Substring(logPrefix.Length);
                                if (timeStampStr.Length >= 8 && DateTime.TryParseExact(timeStampStr.Substring(0, 8), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out DateTime fileDate))
                                {
                                    if (fileDate < cutoffDate)
                                    {
                                        File.Delete(logFile);
                                        // This re-entrant Write still depends on the Info switch,
                                        // so a deletion may go unrecorded.
                                        Write(LogLevel.LOG_INFO, $"删除旧日志文件: {logFile}");
                                    }
                                }
                                else if (File.Exists(logFile) && File.GetLastWriteTime(logFile) < cutoffDate)
                                {
                                    // 如果无法解析日期，检查文件修改时间
                                    File.Delete(logFile);
                                    Write(LogLevel.LOG_INFO, $"删除旧日志备份: {logFile}");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Write(LogLevel.LOG_ERROR, $"删除旧日志文件失败: {logFile}", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Write(LogLevel.LOG_ERROR, "清除旧日志失败", ex);
            }
        }
        
        /// <summary>
        /// 记录调试信息
        /// </summary>
        public void Debug(string message) => Write(LogLevel.LOG_DEBUG, message);
        
        /// <summary>
        /// 记录普通信息
        /// </summary>
        public void Info(string message) => Write(LogLevel.LOG_INFO, message);
        
        /// <summary>
        /// 记录警告信息
        /// </summary>
        public void Warning(string message, Exception ex = null) => Write(LogLevel.LOG_WARNING, message, ex);
        
        /// <summary>
        /// 记录错误信息
        /// </summary>
        public void Error(string message, Exception exception = null) => Write(LogLevel.LOG_ERROR, message, exception);
        
        /// <summary>
        /// 记录XXX信息
        /// </summary>
        public void XXX(string message, Exception ex = null) => Write(LogLevel.LOG_XXX, message, ex);
        
        /// <summary>
        /// 记录MES通信调试信息
        /// </summary>
        public void MESDebug(string message) => Write(LogLevel.LOG_DEBUG, $"[MES] {message}");
        
        /// <summary>
        /// 检查日志级别是否启用
        /// </summary>
        private bool IsLevelEnabled(LogLevel level)
        {
            // Values outside the enum count as enabled here and are filtered only by minLevel.
            switch (level)
            {
                case LogLevel.LOG_DEBUG:
                    return IsDebugEnabled;
                case LogLevel.LOG_INFO:
                    return IsInfoEnabled;
                case LogLevel.LOG_WARNING:
                    return IsWarningEnabled;
                case LogLevel.LOG_ERROR:
                    return IsErrorEnabled;
                case LogLevel.LOG_XXX:
                    return IsXXXEnabled;
                default:
                    return true;
            }
        }
        
        /// <summary>
        /// 获取当前日志文件路径
        /// </summary>
        private string GetCurrentLogFilePath()
        {
            // The date is read on every write, so entries after midnight go to a new file and the
            // backup numbers start over.
            string dateStr = DateTime.Now.ToString("yyyyMMdd");
            return Path.Combine(logDir, $"{logPrefix}{dateStr}.log");
        }
        
        /// <summary>
        /// 检查文件大小并轮转
        /// </summary>
        private void CheckFileSize(string logFile)
        {
            if (!File.Exists(logFile)) return;
            
            var fileInfo = new FileInfo(logFile);
            if (fileInfo.Length >= maxFileSize)
            {
                RotateLogFiles(logFile);
            }
        }
        
        /// <summary>
        /// 轮转日志文件
        /// </summary>
        private void RotateLogFiles(string currentLogFile)
        {
            // 删除最老的备份文件
            string oldestFile = $"{currentLogFile}.{maxBackupFiles}";
            // The oldest backup is deleted first so that no shift below lands on an existing name,
            // since File.Move throws when the target exists.
            if (File.Exists(oldestFile))
            {
                File.Delete(oldestFile);
            }

            // Shifts from the highest number down: with 5 backups, .5 is deleted, then .4 goes to
            // .5 and so on down to .1 to .2, and finally the current file becomes .1.
            for (int i = maxBackupFiles - 1; i >= 1; i--)
            {
                string oldFile = $"{currentLogFile}.{i}";
                string newFile = $"{currentLogFile}.{i + 1}";
                
                if (File.Exists(oldFile))
                {
                    File.Move(oldFile, newFile);
                }
            }
            
            // 重命名当前文件为.1
            if (File.Exists(currentLogFile))
            {
                File.Move(currentLogFile, currentLogFile + ".1");
            }
        }
        
        /// <summary>
        /// 获取当前时间戳
        /// </summary>
        private string GetCurrentTimeStamp()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }
        
        /// <summary>
        /// 获取日志级别字符串
        /// </summary>
        private string GetLevelString(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.LOG_DEBUG: return "DEBUG";
                case LogLevel.LOG_INFO: return "INFO";
                case LogLevel.LOG_WARNING: return "WARNING";
                case LogLevel.LOG_ERROR: return "ERROR";
                case LogLevel.LOG_XXX: return "XXX";
                default: return "UNKNOWN";
            }
        }
        
        /// <summary>
        /// 处理日志写入失败情况
        /// </summary>
        private void HandleLogFailure(Exception ex)
        {
            try
            {
                // The fallback path ignores logDir, so failures are still recorded when the log
                // folder itself cannot be written.
                string fallbackPath = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    "LL_log_fallback.txt");
                
                File.AppendAllText(fallbackPath, 
                    $"{GetCurrentTimeStamp()} [LOG_ERROR] Failed to write log: {ex.Message}{Environment.NewLine}");
            }
            catch
            {
                // 最后的安全措施：忽略所有日志错误
            }
        }
    }
}
