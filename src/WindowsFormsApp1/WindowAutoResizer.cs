/*
 * Scales each control of a form in proportion to the form's size. At construction it records the
 * form's size and writes each control's original width, height, left, top and font size into that
 * control's Tag, recursing into containers. Every Resize event recomputes all tagged controls from
 * those stored values times the width and height ratios, so repeated resizes do not accumulate
 * rounding error. RefreshTags records the current control layout as the new base.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    /// <summary>
    /// 基于控件标签的窗体自适应调整类
    /// </summary>
    internal class WindowAutoResizer
    {
        private readonly Form _form;
        private float originalWidth;
        private float originalHeight;
        // 本类创建的字体：换下时释放
        private readonly HashSet<Font> createdFonts = new HashSet<Font>();

        public WindowAutoResizer(Form form)
        {
            _form = form ?? throw new ArgumentNullException(nameof(form));
            Initialize();
        }

        private void Initialize()
        {
            // 保存原始窗体尺寸
            originalWidth = _form.Width;
            originalHeight = _form.Height;

            // 为所有控件设置标签
            SetTag(_form);

            // 订阅窗体大小改变事件
            _form.Resize += (sender, e) => OnFormResize();
        }

        /// <summary>
        /// 设置控件原始布局标签
        /// </summary>
        private void SetTag(Control container)
        {
            // Any Tag a control already held is replaced, so the controls cannot use Tag for
            // anything else while the resizer is attached.
            foreach (Control control in container.Controls)
            {
                // 控件原始布局：宽度:高度:左边距:上边距:控件字体大小
                control.Tag = $"{control.Width}:{control.Height}:{control.Left}:{control.Top}:{control.Font.Size}";

                // 递归处理子控件
                if (control.Controls.Count > 0)
                {
                    SetTag(control);
                }
            }
        }

        /// <summary>
        /// 窗体大小改变事件处理
        /// </summary>
        private void OnFormResize()
        {
            // 计算宽度和高度变化比例
            float widthRatio = _form.Width / originalWidth;
            // Ratios are measured against the form size at construction: a form first 800 wide and
            // now 1200 gives 1.5, so a control first at left 100 with width 200 moves to 150 and
            // widens to 300. RefreshTags does not change this base size.
            float heightRatio = _form.Height / originalHeight;

            // 在界面线程上按事件的顺序调整控件布局，最后一次的比例最后生效
            AdjustControls(widthRatio, heightRatio, _form);
        }

        /// <summary>
        /// 根据控件标签调整控件布局
        /// </summary>
        private void AdjustControls(float widthRatio, float heightRatio, Control container)
        {
            // 确保在主线程更新UI
            if (container.InvokeRequired)
            {
                // Invoke blocks until the UI thread has done the whole adjustment, then this call
                // returns without repeating it.
                container.Invoke(new Action(() => AdjustControls(widthRatio, heightRatio, container)));
                return;
            }

            // 暂停控件布局更新
            container.SuspendLayout();

            // Copied to an array first so the loop does not walk the live collection while layouts
            // change.
            Control[] controls = container.Controls.Cast<Control>().ToArray();
            try
            {
                foreach (Control control in controls)
                {
                    // A control added after the tags were recorded has a null or unrelated Tag and
                    // is skipped, unless that Tag happens to split into five parts.
                    if (control.Tag == null) continue;
                    string[] tagArray = control.Tag.ToString().Split(':');
                    if (tagArray.Length != 5) continue;
                    // 解析控件原始标签
                    float originalControlWidth = float.Parse(tagArray[0]);
                    float originalControlHeight = float.Parse(tagArray[1]);
                    float originalControlLeft = float.Parse(tagArray[2]);
                    float originalControlTop = float.Parse(tagArray[3]);
                    float originalFontSize = float.Parse(tagArray[4]);

                    // 调整控件尺寸和位置
                    control.Width = (int)(originalControlWidth * widthRatio);
                    control.Height = (int)(originalControlHeight * heightRatio);
                    control.Left = (int)(originalControlLeft * widthRatio);
                    control.Top = (int)(originalControlTop * heightRatio);

                    // 调整字体大小（可选）
                    float newFontSize = originalFontSize * heightRatio;
                    // Font size follows the height ratio alone: a 9-point font at a height ratio
                    // of 1.5 becomes 13.5 points.
                    if (Math.Abs(control.Font.Size - newFontSize) > float.Epsilon)
                    {
                        Font oldFont = control.Font;
                        control.Font = new Font(control.Font.Name, newFontSize, control.Font.Style);
                        // Tracks the fonts made here so only these are disposed when replaced; a
                        // font set in the designer or inherited from the parent is never disposed.
                        createdFonts.Add(control.Font);
                        // 继承自父控件的字体不归本控件，不释放
                        if (oldFont != container.Font && createdFonts.Remove(oldFont)) oldFont.Dispose();
                    }

                    // 递归调整子控件布局
                    if (control.HasChildren)
                    {
                        AdjustControls(widthRatio, heightRatio, control);
                    }
                }
            }
            finally
            {
                // 恢复控件布局更新
                container.ResumeLayout(true);
            }
        }
    

        /// <summary>
        /// 窗体加载时更新布局
        /// </summary>
        public void RefreshTags()
        {
            SetTag(_form);
        }

        private void AddNewControl()
        {
        }
    }
}
