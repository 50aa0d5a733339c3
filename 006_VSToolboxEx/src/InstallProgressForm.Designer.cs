namespace VSToolboxEx
{
    partial class InstallProgressForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ToolboxProgressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // ToolboxProgressBar
            // 
            this.ToolboxProgressBar.Location = new System.Drawing.Point(12, 12);
            this.ToolboxProgressBar.Name = "ToolboxProgressBar";
            this.ToolboxProgressBar.Size = new System.Drawing.Size(360, 23);
            this.ToolboxProgressBar.TabIndex = 0;
            // 
            // InstallProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 47);
            this.Controls.Add(this.ToolboxProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InstallProgressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Toolbox";
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ProgressBar ToolboxProgressBar;
    }
}
