namespace Brisalin.IBOSS.PRD.WCF.Hosting
{
    partial class ConfigMain
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtSid;
        private System.Windows.Forms.Button btnLicCode;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSid = new System.Windows.Forms.TextBox();
            this.btnLicCode = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtSid
            // 
            this.txtSid.Location = new System.Drawing.Point(12, 14);
            this.txtSid.Name = "txtSid";
            this.txtSid.Size = new System.Drawing.Size(200, 21);
            this.txtSid.TabIndex = 0;
            // 
            // btnLicCode
            // 
            this.btnLicCode.Location = new System.Drawing.Point(218, 12);
            this.btnLicCode.Name = "btnLicCode";
            this.btnLicCode.Size = new System.Drawing.Size(75, 23);
            this.btnLicCode.TabIndex = 1;
            this.btnLicCode.Text = "授权码";
            this.btnLicCode.UseVisualStyleBackColor = true;
            this.btnLicCode.Click += new System.EventHandler(this.btnLicCode_Click);
            // 
            // ConfigMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 47);
            this.Controls.Add(this.btnLicCode);
            this.Controls.Add(this.txtSid);
            this.Name = "ConfigMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ConfigMain";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
