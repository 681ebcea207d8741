/*
 * Keeps a per-user activation flag and expiry time in a small text file under the user's local
 * application-data folder, written as the flag and a seconds-precision timestamp joined by '|'.
 * Every query method rereads the file through ReadActivationStatus, so nothing is cached and a
 * change on disk is seen on the next call. A missing file, or any read failure, comes back as not
 * activated with DateTime.MinValue. Write failures are dropped silently.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;

namespace SLC1_N
{
    public static class ActivationManager
    {
        private static readonly string ActivationFilePath;

        /// <summary>
        /// Runs once before first use; if the directory cannot be created, the exception surfaces
        /// as a TypeInitializationException on the first call into the class.
        /// </summary>
        static ActivationManager()
        {
            // 设置隐藏文件路径
            string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            ActivationFilePath = Path.Combine(appDataPath, "AppData", "Local", "selnoviaSoftware", "activation.bin");

            // 确保目录存在
            Directory.CreateDirectory(Path.GetDirectoryName(ActivationFilePath));
        }

        /// <summary>
        /// 写入激活状态
        /// </summary>
        /// <param name="isActivated">是否激活</param>
        /// <param name="expiryTime">过期时间</param>
        public static void WriteActivationStatus(bool isActivated, DateTime expiryTime)
        {
            try
            {
                // 格式: "激活状态|过期时间"
                string content = $"{isActivated}|{expiryTime:yyyy-MM-dd HH:mm:ss}";

                // Overwrites the whole file. A permanent activation stores DateTime.MaxValue cut
                // to whole seconds, which is why IsPermanentActivation allows a one-second margin.
                File.WriteAllText(ActivationFilePath, content);
              

            }
            catch (Exception ex)
            {
              
            }
        }

        /// <summary>
        /// 写入激活状态 - 简化版（通过有效天数）
        /// </summary>
        /// <param name="isActivated">是否激活</param>
        /// <param name="validDays">有效天数</param>
        public static void WriteActivationStatus(bool isActivated, int validDays)
        {
            // An inactive state stores MinValue. AddDays runs before the try of the overload it
            // calls, so a day count that passes DateTime.MaxValue throws to the caller, and a
            // negative count stores a time already past.
            DateTime expiryTime = isActivated ? DateTime.Now.AddDays(validDays) : DateTime.MinValue;
            WriteActivationStatus(isActivated, expiryTime);
        }

        /// <summary>
        /// 写入激活状态 - 永久激活
        /// </summary>
        public static void WriteActivationStatus(bool isActivated)
        {
            DateTime expiryTime = isActivated ? DateTime.MaxValue : DateTime.MinValue;
            WriteActivationStatus(isActivated, expiryTime);
        }

        /// <summary>
        /// 读取激活状态
        /// </summary>
        /// <returns>激活状态和过期时间</returns>
        public static (bool isActivated, DateTime expiryTime) ReadActivationStatus()
        {

            try
            {
                if (!File.Exists(ActivationFilePath))
                {
                  
                    return (false, DateTime.MinValue);
                }

                string content = File.ReadAllText(ActivationFilePath);
               
                // 兼容旧格式
                if (!content.Contains('|'))
                {
                    // A file with no separator is read as a bare True or False, and True is
                    // treated as permanent; any other text throws and falls to the catch below.
                    bool legacyStatus = bool.Parse(content);
                    DateTime legacyExpiry = legacyStatus ? DateTime.MaxValue : DateTime.MinValue;
                    return (legacyStatus, legacyExpiry);
                }

                string[] parts = content.Split('|');
                bool isActivated = bool.Parse(parts[0]);
                // Parts beyond the second are ignored; a timestamp not in exactly the write format
                // throws and reads as not activated.
                DateTime expiryTime = DateTime.ParseExact(parts[1], "yyyy-MM-dd HH:mm:ss", null);

               
                return (isActivated, expiryTime);
            }
            catch (Exception ex)
            {
                
                return (false, DateTime.MinValue);
            }
        }

        /// <summary>
        /// 读取激活状态 - 简化版（只返回是否激活状态）
        /// </summary>
        public static bool ReadActivationStatusSimple()
        {
            // Ignores the expiry time, so an expired activation still returns true here.
            var (isActivated, expiryTime) = ReadActivationStatus();

            // 只检查激活状态，忽略时间验证
           
            return isActivated;
        }

        /// <summary>
        /// 检查激活是否过期
        /// </summary>
        public static bool CheckActivationExpiry()
        {
            var (isActivated, expiryTime) = ReadActivationStatus();

            if (!isActivated)
                return false;

            // Returns true only when activated and the expiry has been reached, and an expiry
            // equal to the current instant counts as expired. An inactive state returns false, so
            // callers must check activation separately.
            bool isExpired = DateTime.Now >= expiryTime;
         
            return isExpired;
        }

        /// <summary>
        /// 获取剩余激活时间
        /// </summary>
        public static TimeSpan GetRemainingTime()
        {
            var (isActivated, expiryTime) = ReadActivationStatus();

            // Inactive or past expiry gives zero; a permanent activation gives the span up to
            // DateTime.MaxValue, which is very large but finite.
            if (!isActivated || DateTime.Now > expiryTime)
                return TimeSpan.Zero;

            return expiryTime - DateTime.Now;
        }

        /// <summary>
        /// 获取剩余天数（便于显示）
        /// </summary>
        public static double GetRemainingDays()
        {
            // Fractional: 36 hours left returns 1.5.
            return GetRemainingTime().TotalDays;
        }

        /// <summary>
        /// 获取剩余小时数
        /// </summary>
        public static double GetRemainingHours()
        {
            return GetRemainingTime().TotalHours;
        }

        /// <summary>
        /// 是否永久激活
        /// </summary>
        public static bool IsPermanentActivation()
        {
            var (isActivated, expiryTime) = ReadActivationStatus();
          
            // MaxValue loses its sub-second ticks when formatted to seconds and parsed back, so an
            // exact comparison with MaxValue would never match; any stored expiry within the final
            // second counts as permanent.
            return isActivated && expiryTime >= DateTime.MaxValue.AddSeconds(-1);
        }

        /// <summary>
        /// 重置激活状态（用于测试）
        /// </summary>
        public static void ResetActivation()
        {
            try
            {
                if (File.Exists(ActivationFilePath))
                {
                    File.Delete(ActivationFilePath);
                   
                }
            }
            catch (Exception ex)
            {
                // Unlike the other members, a failure here is shown to the user instead of being
                // dropped.
                MessageBox.Show($"重置激活状态失败: {ex.Message}");
            }
        }
    }
}
