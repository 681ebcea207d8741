/*
 * Lists the WARNING and ERROR entries that selnoviaLog wrote to Logs\log_*.log* (current and
 * rotated files), newest first. Only an entry's first line is shown; the exception lines under it
 * are left out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class Warning : Form
    {
        /// <summary>
        /// The first line of an entry: "yyyy-MM-dd HH:mm:ss.fff [LEVEL] message".
        /// </summary>
        private static readonly Regex entryStart = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} \[(WARNING|ERROR)\] ");

        public Warning()
        {
            InitializeComponent();
        }

        private void Warning_Load(object sender, EventArgs e)
        {
            LoadWarnings();
        }

        private void bt_Refresh_Click(object sender, EventArgs e)
        {
            LoadWarnings();
        }

        private void LoadWarnings()
        {
            lst_Warning.Items.Clear();
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            if (!Directory.Exists(dir)) return;
            List<string> entries = new List<string>();
            foreach (string file in Directory.GetFiles(dir, "log_*.log*"))
            {
                try
                {
                    // Shared read and write, so the logger can keep appending while this reads.
                    using (StreamReader reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                    {
                        List<string> found = new List<string>();
                        string line;
                        while ((line = reader.ReadLine()) != null)
                            if (entryStart.IsMatch(line)) found.Add(line);
                        found.Reverse(); // newest first within the file, kept by the stable sort below
                        entries.AddRange(found);
                    }
                }
                catch (Exception ex)
                {
                    lst_Warning.Items.Add("读取失败 " + Path.GetFileName(file) + "：" + ex.Message);
                }
            }
            // The timestamp's text order is its time order.
            lst_Warning.BeginUpdate();
            foreach (string line in entries.OrderByDescending(l => l.Substring(0, 23), StringComparer.Ordinal))
                lst_Warning.Items.Add(line);
            lst_Warning.EndUpdate();
        }
    }
}
