/*
 * A fixed-border dialog, centred on its parent, shows the program name and version above a button
 * that closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClipList.Dialogs
{
    /// <summary>
    /// 版本信息对话框
    /// </summary>
    public class FormAbout : Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormAbout()
        {
            InitializeComponent();
            // Set after InitializeComponent, which creates the label.
            labelProduct.Text = Application.ProductName + " " + Application.ProductVersion;
        }

        // 页面所有控件的属性设置
        private void InitializeComponent()
        {
            this.labelProduct = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProduct
            // 
            this.labelProduct.Location = new System.Drawing.Point(12, 20);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(260, 23);
            this.labelProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(104, 60);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "确定";
            // 
            // FormAbout
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(284, 100);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "版本信息";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelProduct;
        private System.Windows.Forms.Button buttonOK;
    }
}
