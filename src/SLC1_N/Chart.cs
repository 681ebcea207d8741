/*
 * Renders PNG charts for one test channel from that channel's Excel log: a leakage trend line over
 * the most recent rows, and a pie of OK versus NG results. Both drawing methods call
 * ReadExcelData, which opens the workbook through Excel automation, copies the first 15 columns of
 * the last N data rows into a string DataTable and shuts Excel down again. Images go to a Charts
 * folder beside the workbook, named by channel and today's date, so a later call on the same day
 * writes to the same file. Errors are logged through the shared log, not thrown, so the caller
 * sees no failure.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using _Excel = Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataTable = System.Data.DataTable;
using Font = System.Drawing.Font;

namespace SLC1_N
{
    class Chart
    {
        /// <summary>
        /// 生成趋势图
        /// </summary>
        public static void Create_TrendChart(int CH, string filepath, int maxProducts = 10)
        {
            try
            {
                // Taken once at the start and used only for the image file name.
                string date = System.DateTime.Now.ToString("yyyyMMdd");
         

                // 检查文件是否存在
                if (!File.Exists(filepath))
                {
                    selnoviaLog.Instance.Error("Excel文件不存在，无法生成图表");
                    return;
                }

                // 读取数据
                DataTable dt = ReadExcelData(filepath,maxProducts);
                // An unreadable workbook also ends here, because ReadExcelData logs its own error
                // and returns an empty table.
                if (dt.Rows.Count == 0)
                {
                    selnoviaLog.Instance.Error("没有足够的数据生成趋势图");
                    return;
                }

                // 提取泄漏量数据和条码
                List<double> leakageValues = new List<double>();
                List<string> productLabels = new List<string>();
                List<string> barcodes = new List<string>();
                List<string> testResults = new List<string>();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Columns are looked up by their header text in row 1; a workbook lacking the
                    // leakage, barcode or result header throws here and ends in the catch at the
                    // bottom.
                    string leakageStr = dt.Rows[i]["微漏泄漏量"].ToString();
                    System.Console.WriteLine(String.Format("Chart:{0}: {1}",i,leakageStr));
                    // 去除可能的单位 (KPa, Pa等)

                    leakageStr = leakageStr.Replace("KPa", "").Replace("Pa/s", "").Replace("mbar/s", "").Replace("Pa", "").Replace("s", "").Trim();

                    System.Console.WriteLine(String.Format("Chart2:{0}: {1}", i, leakageStr));
                    // Parses the text left after the unit strip above, so '3.2KPa' reads as 3.2
                    // because KPa is removed before Pa. Rows that still fail to parse are skipped,
                    // and the product label keeps the row's position: a skipped third row leaves
                    // labels 产品1, 产品2, 产品4.
                    if (double.TryParse(leakageStr, out double leakage))
                    {
                        // The four lists are filled together, so index i refers to the same row in
                        // each.
                        leakageValues.Add(leakage);
                        productLabels.Add($"产品{i + 1}");
                        barcodes.Add(dt.Rows[i]["条形码"].ToString());
                        testResults.Add(dt.Rows[i]["测试结果"].ToString());
                    }
                }

                if (leakageValues.Count == 0)
                {
                    selnoviaLog.Instance.Error("没有有效的泄漏量数据");
                    return;
                }

                // 生成趋势图
                int imgWidth = 1000;
                int imgHeight = 600;
                using (Bitmap bitmap = new Bitmap(imgWidth, imgHeight))
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        // 设置高质量绘图
                        graphics.Clear(Color.White);
                        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                        // 定义图表区域
                        int margin = 50;
                        int chartWidth = imgWidth - 2 * margin;
                        int chartHeight = imgHeight - 2 * margin;

                        // 计算数据范围
                        double maxValue = leakageValues.Max() * 1.1;
                        // The value axis runs from 90% of the smallest reading, clamped at zero,
                        // to 110% of the largest: readings 2.0 and 4.0 give an axis from 1.8 to
                        // 4.4.
                        double minValue = Math.Max(0, leakageValues.Min() * 0.9); // 确保最小值不为负
                        if (maxValue <= minValue) maxValue = minValue + 1; // 泄漏量全为0时范围不为0

                        // 绘制标题
                        using (Font titleFont = new Font("Arial", 16, FontStyle.Bold))
                        using (Brush titleBrush = new SolidBrush(Color.Black))
                        {
                            graphics.DrawString($"通道{CH} - 最近{maxProducts}个产品泄漏量趋势", titleFont, titleBrush, new PointF(imgWidth / 2 - 150, 10));
                        }

                        // 绘制坐标轴
                        using (Pen axisPen = new Pen(Color.Black, 2))
                        {
                            // X轴
                            graphics.DrawLine(axisPen, margin, imgHeight - margin, imgWidth - margin, imgHeight - margin);
                            // Y轴
                            graphics.DrawLine(axisPen, margin, margin, margin, imgHeight - margin);
                        }

                        // 绘制Y轴刻度
                        using (Font axisFont = new Font("Arial", 8))
                        using (Brush axisBrush = new SolidBrush(Color.Black))
                        {
                            for (int i = 0; i <= 5; i++)
                            {
                                // Six labels at equal steps from minValue to maxValue; on a 1.8 to
                                // 4.4 axis the step is 0.52, and the top label sits at y = 50, the
                                // top of the plot area.
                                double value = minValue + (maxValue - minValue) * i / 5;
                                int y = imgHeight - margin - (chartHeight * i / 5);

                                // 绘制刻度标签
                                string valueText = value.ToString("F2");

                                graphics.DrawString(valueText, axisFont, axisBrush, margin - 45, y - 10);
                            }
                        }

                        // 绘制数据点和折线
                        using (Pen linePen = new Pen(Color.Blue, 2))
                        using (Brush pointBrush = new SolidBrush(Color.Red))
                        using (Font valueFont = new Font("Arial", 8))
                        using (Brush valueBrush = new SolidBrush(Color.DarkBlue))
                        {
                            for (int i = 0; i < leakageValues.Count; i++)
                            {
                                double value = leakageValues[i];
                                // Points spread evenly across the 900-pixel plot width, so with
                                // ten readings the first lands at x = 50 and the last at x = 950.
                                int x = margin + (chartWidth * i / Math.Max(1, leakageValues.Count - 1)); // 只有一个点时画在起点
                                // Maps a reading onto the 500-pixel plot height counted up from y
                                // = 550: a reading of 4.0 on a 1.8 to 4.4 axis gives 500 × 2.2 /
                                // 2.6 = 423, so y = 127.
                                int y = imgHeight - margin - (int)(chartHeight * (value - minValue) / (maxValue - minValue));

                                // 绘制线条连接点
                                if (i > 0)
                                {
                                    double prevValue = leakageValues[i - 1];
                                    // Recomputes the previous point with the same formulas instead
                                    // of keeping it; dividing by Count - 1 is safe because i > 0
                                    // means there are at least two readings.
                                    int prevX = margin + (chartWidth * (i - 1) / (leakageValues.Count - 1));
                                    int prevY = imgHeight - margin - (int)(chartHeight * (prevValue - minValue) / (maxValue - minValue));

                                    graphics.DrawLine(linePen, prevX, prevY, x, y);
                                }

                                // 绘制数据点
                                graphics.FillEllipse(pointBrush, x - 4, y - 4, 8, 8);

                                // 绘制数值标签
                                string valueLabel = value.ToString("F2");
                                graphics.DrawString(valueLabel, valueFont, valueBrush, x - 15, y - 20);

                            
                                // 绘制产品标签
                                graphics.DrawString(productLabels[i], valueFont, valueBrush, x - 10, imgHeight - margin + 10);
                            }
                        }

                        // 添加图例
                        using (Font legendFont = new Font("Arial", 10))
                        using (Brush legendBrush = new SolidBrush(Color.Black))
                        using (Pen legendPen = new Pen(Color.Blue, 2))
                        {
                           
                            graphics.DrawString("泄漏量趋势", legendFont, legendBrush, imgWidth - 150, margin);
                            graphics.DrawLine(legendPen, imgWidth - 170, margin + 10, imgWidth - 140, margin + 10);
                            graphics.FillEllipse(Brushes.Red, imgWidth - 145, margin + 6, 8, 8);
                          
                        }

                        // 保存图表图像
                        string chartFolder = Path.Combine(Path.GetDirectoryName(filepath), "Charts");
                        if (!Directory.Exists(chartFolder))
                            Directory.CreateDirectory(chartFolder);

                        string imagePath = Path.Combine(chartFolder, $"CH{CH}_LeakageTrend_{date}.png");
                        bitmap.Save(imagePath, ImageFormat.Png);
                    }
                }
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Error($"图表生成错误: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// 生成饼图（OK/NG）
        /// </summary>
        public static void Create_PieChart(int CH, string filepath)
        {
            try
            {
                string date = System.DateTime.Now.ToString("yyyyMMdd");


                if (!File.Exists(filepath)) return;

                // Reads up to the last 1000 rows, so the pie covers at most the last thousand
                // records.
                DataTable dt = ReadExcelData(filepath,1000);

                // 统计OK和NG数量
                int ok = 0, ng = 0;
                foreach (DataRow row in dt.Rows)
                {
                    string result = row["测试结果"].ToString();
                    // Compared without regard to case; any other result text counts toward neither
                    // slice nor the total.
                    if (result.Equals("OK", StringComparison.OrdinalIgnoreCase)) ok++;
                    else if (result.Equals("NG", StringComparison.OrdinalIgnoreCase)) ng++;
                }

                int total = ok + ng;
                // Nothing is drawn when no row is OK or NG, which includes an unreadable workbook,
                // since its empty table counts zero.
                if (total == 0) return;

                // 生成饼图
                int imgWidth = 600;
                int imgHeight = 400;

                using (Bitmap bitmap = new Bitmap(imgWidth, imgHeight))
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.Clear(Color.White);
                        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                        // 绘制标题
                        using (Font titleFont = new Font("Arial", 16, FontStyle.Bold))
                        {
                            graphics.DrawString($"通道{CH} - 测试结果统计", titleFont, Brushes.Black, 150, 10);
                            graphics.DrawString($"总计: {total} 个产品", titleFont, Brushes.Black, 200, 40);
                        }

                        // 计算饼图参数
                        int centerX = imgWidth / 2;
                        int centerY = imgHeight / 2 + 20;
                        int radius = 120;

                        // 绘制OK扇形
                        if (ok > 0)
                        {
                            // GDI+ angles start at the positive x axis and run clockwise, so with
                            // 3 OK and 1 NG the green slice covers 0 to 270 degrees and the red
                            // slice 270 to 360.
                            float okAngle = 360f * ok / total;
                            graphics.FillPie(Brushes.Green,
                                centerX - radius, centerY - radius,
                                radius * 2, radius * 2,
                                0, okAngle);
                        }

                        // 绘制NG扇形
                        if (ng > 0)
                        {
                            float ngAngle = 360f * ng / total;
                            graphics.FillPie(Brushes.Red,
                                centerX - radius, centerY - radius,
                                radius * 2, radius * 2,
                                360f * ok / total, ngAngle);
                        }

                        // 绘制图例
                        using (Font legendFont = new Font("Arial", 12))
                        {
                            // OK图例
                            graphics.FillRectangle(Brushes.Green, 100, imgHeight - 80, 20, 20);
                            graphics.DrawString($"OK: {ok} ({(ok * 100.0f / total):F1}%)", legendFont, Brushes.Black, 130, imgHeight - 80);

                            // NG图例
                            graphics.FillRectangle(Brushes.Red, 300, imgHeight - 80, 20, 20);
                            graphics.DrawString($"NG: {ng} ({(ng * 100.0f / total):F1}%)", legendFont, Brushes.Black, 330, imgHeight - 80);
                        }

                        // 保存图表图像
                        string chartFolder = Path.Combine(Path.GetDirectoryName(filepath), "Charts");
                        if (!Directory.Exists(chartFolder))
                            Directory.CreateDirectory(chartFolder);

                        string imagePath = Path.Combine(chartFolder, $"CH{CH}_ResultStat_{date}.png");
                        bitmap.Save(imagePath, ImageFormat.Png);

                     }
                }
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Error("生成统计图错误: " + ex.Message,ex);
            }
        }

        /// <summary>
        /// 读取Excel数据
        /// </summary>
        private static DataTable ReadExcelData(string filePath,int maxRows = 10)
        {
            DataTable dt = new DataTable();
            Application excelApp = null;
            Workbook workbook = null;

            try
            {
                // 创建Excel应用程序实例
                excelApp = new Application();
                // Hidden, with alerts off, so no Excel window or dialog appears while the data is
                // read.
                excelApp.Visible = false;
                excelApp.DisplayAlerts = false;

                // 打开工作簿
                workbook = excelApp.Workbooks.Open(filePath);

                // 获取第一个工作表
                Worksheet worksheet = (Worksheet)workbook.Sheets[1];

                // 找到最后一行
                int lastRow = worksheet.Cells.Find(
                    "*", System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    XlSearchOrder.xlByRows, XlSearchDirection.xlPrevious,
                    false, System.Reflection.Missing.Value, System.Reflection.Missing.Value
                ).Row;

                // 读取表头
                for (int col = 1; col <= 15; col++)
                {
                    // Exactly 15 columns are read. A blank header becomes ColumnN by position, and
                    // two equal headers make Columns.Add throw, which leaves the table part-built
                    // after the catch.
                    string columnName = worksheet.Cells[1, col].Value2?.ToString() ?? $"Column{col}";
                    dt.Columns.Add(columnName);
                }

                // 读取数据行（最后maxRows行）
                int startRow = Math.Max(2, lastRow-(maxRows-1));
                for (int row = startRow; row <= lastRow; row++)
                {
                    DataRow dataRow = dt.NewRow();
                    for (int col = 1; col <= 15; col++)
                    {
                        object cellValue = worksheet.Cells[row, col].Value2;
                        // Empty cells become empty strings, so every cell in the table is a
                        // non-null string.
                        dataRow[col - 1] = cellValue?.ToString() ?? "";
                    }
                    dt.Rows.Add(dataRow);
                }
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Error("读取Excel数据错误",ex);
            }
            finally
            {
                // 正确释放Excel资源
                if (workbook != null)
                {
                    // Closes without saving, so the workbook on disk is left as it was.
                    workbook.Close(false);
                    Marshal.ReleaseComObject(workbook);
                }

                if (excelApp != null)
                {
                    excelApp.Quit();
                    Marshal.ReleaseComObject(excelApp);
                }

                // 强制垃圾回收
                GC.Collect();
                // The collection and the wait for finalizers release COM wrappers not released by
                // hand, such as the worksheet and cell ranges, so the Excel process can exit.
                GC.WaitForPendingFinalizers();
            }

            // Returned even after an error, holding whatever was read before the failure.
            return dt;
        }

        /// <summary>
        /// 获取Excel文件路径
        /// </summary>
        private static string GetExcelFilePath(int CH, string date)
        {
            string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // Any channel other than 1 maps to the CH2 folder.
            string folderPath = CH == 1 ? "CH1" : "CH2";
            return Path.Combine(desktopPath, folderPath, $"{CH}_{date}.xls");
        }

    }
}
