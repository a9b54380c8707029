/*
 * Sets up the control's designer state: InitializeComponent creates the component container and
 * the tooltip inside it, sizes the control to 300 by 90, and hooks Load so the emoticon grid is
 * built then; Dispose releases that container.
 */
using System;
using System.ComponentModel;

namespace VALVINOR.Expression
{
    partial class ChatExpression
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null until InitializeComponent runs, so the check avoids a null
            // dereference.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ChatExpression
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ChatExpression";
            this.Size = new System.Drawing.Size(300, 90);
            this.Load += new System.EventHandler(this.ChatExpression_Load);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Created through the components container, so disposing that container also disposes this
        /// tooltip.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
