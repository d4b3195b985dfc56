namespace Builder.Base.Logging
{
    partial class MessageOutForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageOutForm));
            this.viewLogBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.msgText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // viewLogBtn
            // 
            this.viewLogBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.viewLogBtn.Location = new System.Drawing.Point(120, 70);
            this.viewLogBtn.Name = "viewLogBtn";
            this.viewLogBtn.Size = new System.Drawing.Size(60, 25);
            this.viewLogBtn.TabIndex = 28;
            this.viewLogBtn.Text = "ViewLog";
            this.viewLogBtn.UseVisualStyleBackColor = true;
            this.viewLogBtn.Click += new System.EventHandler(this.viewLogBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.okBtn.Location = new System.Drawing.Point(210, 70);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(60, 25);
            this.okBtn.TabIndex = 7;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // msgText
            // 
            this.msgText.BackColor = System.Drawing.Color.White;
            this.msgText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.msgText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msgText.ForeColor = System.Drawing.SystemColors.InfoText;
            this.msgText.Location = new System.Drawing.Point(25, 10);
            this.msgText.Margin = new System.Windows.Forms.Padding(22, 24, 22, 24);
            this.msgText.Multiline = true;
            this.msgText.Name = "msgText";
            this.msgText.ReadOnly = true;
            this.msgText.Size = new System.Drawing.Size(240, 50);
            this.msgText.TabIndex = 29;
            // 
            // MessageOutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 101);
            this.Controls.Add(this.msgText);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.viewLogBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = System.Drawing.SystemIcons.Information;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageOutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Status";
            this.Load += new System.EventHandler(this.MessageOutForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button viewLogBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.TextBox msgText;
    }
}
