using System.IO;
using System.Windows.Forms;

namespace SLC1_N
{
    /// <summary>
    /// 文件地址相关
    /// </summary>
    public class FileSave
    {
        /// <summary>
        /// 文件保存地址
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// 是否开启excel存储
        /// </summary>
        public bool Excel { get; set; }
        /// <summary>
        /// 是否开启csv存储
        /// </summary>
        public bool CSV { get; set; }
        /// <summary>
        /// 是否开启txt存储
        /// </summary>
        public bool TXT { get; set; }
    }
}
