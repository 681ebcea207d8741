/*
 * Keeps good and reject counts in a JSON file under one key, with no copy held in memory. Every
 * public call reloads the record through GetProductionData, and AddOK, AddNG and Clear write the
 * whole record back through SaveProductionData, so each count is a full read, change and write.
 * The rates are never stored as counters; they are worked out from the counts each time they are
 * read.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    /// <summary>
    /// 生产记录实体类
    /// 管理生产数量、OK数、NG数等数据
    /// </summary>
    public class ProductionRecord
    {
        // JSON配置管理实例
        private readonly JsonConfig config;
        // 存储生产数据的配置键
        private readonly string configKey;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProductionRecord(string configFilePath = "productiondata.json")
        {
            this.config = new JsonConfig(configFilePath);
            // Every read and write uses this one key; if it changes, counts saved under the old
            // key are no longer seen, and GetProductionData falls back to zeros.
            this.configKey = "ProductionData";
        }

        /// <summary>
        /// 生产数+1（同时更新总数和OK数）
        /// </summary>
        public void AddOK()
        {
            ProductionData data = GetProductionData();
            // Total always goes up together with exactly one of OK or NG, here and in AddNG, and
            // Clear sets all three to zero, so Total = OK + NG as long as only these methods write
            // the record.
            data.Total += 1;
            data.OK += 1;
            // LastUpdate is stamped with local time on every count and on Clear.
            data.LastUpdate = DateTime.Now;
            SaveProductionData(data);
        }

        /// <summary>
        /// NG数+1（同时更新总数和NG数）
        /// </summary>
        public void AddNG()
        {
            ProductionData data = GetProductionData();
            data.Total += 1;
            data.NG += 1;
            data.LastUpdate = DateTime.Now;
            SaveProductionData(data);
        }

        /// <summary>
        /// 获取当前总生产数
        /// </summary>
        /// <returns>总生产数</returns>
        public int GetTotal()
        {
            ProductionData data = GetProductionData();
            return data.Total;
        }

        /// <summary>
        /// 获取当前OK数
        /// </summary>
        /// <returns>OK数</returns>
        public int GetOK()
        {
            ProductionData data = GetProductionData();
            return data.OK;
        }

        /// <summary>
        /// 获取当前NG数
        /// </summary>
        /// <returns>NG数</returns>
        public int GetNG()
        {
            ProductionData data = GetProductionData();
            return data.NG;
        }

        /// <summary>
        /// 获取OK率（百分比）
        /// </summary>
        /// <returns>OK率（0-100，保留2位小数）</returns>
        public double GetOKRate()
        {
            ProductionData data = GetProductionData();
            return data.OKRate;
        }

        /// <summary>
        /// 获取NG率（百分比）
        /// </summary>
        /// <returns>NG率（0-100，保留2位小数）</returns>
        public double GetNGRate()
        {
            ProductionData data = GetProductionData();
            return data.NGRate;
        }

        /// <summary>
        /// 获取最后更新时间
        /// </summary>
        public DateTime GetLastUpdate()
        {
            ProductionData data = GetProductionData();
            return data.LastUpdate;
        }

        /// <summary>
        /// 清空生产数据（总数、OK数、NG数重置为0）
        /// </summary>
        public void Clear()
        {
            // A new zeroed record is written rather than the key being removed, so after a reset
            // GetLastUpdate returns the time of the reset, not the default value.
            ProductionData data = new ProductionData
            {
                Total = 0,
                OK = 0,
                NG = 0,
                LastUpdate = DateTime.Now
            };
            SaveProductionData(data);
        }

        /// <summary>
        /// 获取生产统计信息（字典形式，便于显示到窗口）
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> GetAllInfo()
        {
            ProductionData data = GetProductionData();
            // All six values come from a single load, so they agree with each other. Calling
            // GetTotal, GetOK and the others separately reloads the file each time.
            return new System.Collections.Generic.Dictionary<string, object>
            {
                { "Total", data.Total },
                { "OK", data.OK },
                { "NG", data.NG },
                { "OKRate", data.OKRate },
                { "NGRate", data.NGRate },
                { "LastUpdate", data.LastUpdate }
            };
        }

        /// <summary>
        /// 从JSON配置获取生产数据
        /// </summary>
        private ProductionData GetProductionData()
        {
            // 不存在时返回默认值（总数、OK数、NG数均为0）
            if (config.ContainsKey(configKey))
            {
                // A key that is present but reads back as null also falls through to the default,
                // so callers never get null.
                ProductionData data = config.GetValue<ProductionData>(configKey, null);
                if (data != null) return data;
            }
            
            // The default record has all counts at 0 and LastUpdate at default(DateTime), so on a
            // new file GetLastUpdate returns that value.
            return new ProductionData();
        }

        /// <summary>
        /// 保存生产数据到JSON配置
        /// </summary>
        private void SaveProductionData(ProductionData data)
        {
            config.SetValue(configKey, data);
        }

        /// <summary>
        /// 内部数据模型（用于JSON序列化）
        /// </summary>
        private class ProductionData
        {
            /// <summary>
            /// 总生产数
            /// </summary>
            public int Total { get; set; }

            /// <summary>
            /// OK数
            /// </summary>
            public int OK { get; set; }

            /// <summary>
            /// NG数
            /// </summary>
            public int NG { get; set; }

            /// <summary>
            /// 最后更新时间
            /// </summary>
            public DateTime LastUpdate { get; set; }

            /// <summary>
            /// 计算OK率（保留2位小数）
            /// </summary>
            public double OKRate
            {
                get
                {
                    // Example: OK = 3 and Total = 7 give 300 / 7 = 42.857…, which rounds to 42.86.
                    // The cast applies to OK before the multiply, so the arithmetic is done in
                    // double. The Total > 0 guard returns 0.0 for an empty record, where 0.0 / 0
                    // would give NaN.
                    return Total > 0 
                        ? Math.Round((double)OK * 100 / Total, 2) 
                        : 0.0;
                }
            }

            /// <summary>
            /// 计算NG率（保留2位小数）
            /// </summary>
            public double NGRate
            {
                get
                {
                    // Same record with NG = 4: 400 / 7 = 57.142… rounds to 57.14, and 42.86 +
                    // 57.14 = 100.
                    return Total > 0 
                        ? Math.Round((double)NG * 100 / Total, 2) 
                        : 0.0;
                }
            }
        }
    }
}
