namespace WindowsFormsApplication1 {
    partial class MainForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button PlayButton;
        private System.Windows.Forms.Panel PanelImage;
        private System.Windows.Forms.Button AddingBtn;
        private System.Windows.Forms.Button SelectingBtn;
        private System.Windows.Forms.Button MovingBtn;
        private System.Windows.Forms.Button DeletingBtn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.PlayButton = new System.Windows.Forms.Button();
            this.PanelImage = new System.Windows.Forms.Panel();
            this.AddingBtn = new System.Windows.Forms.Button();
            this.SelectingBtn = new System.Windows.Forms.Button();
            this.MovingBtn = new System.Windows.Forms.Button();
            this.DeletingBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PlayButton
            // 
            this.PlayButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PlayButton.Location = new System.Drawing.Point(268, 469);
            this.PlayButton.Name = "PlayButton";
            this.PlayButton.Size = new System.Drawing.Size(75, 23);
            this.PlayButton.TabIndex = 2;
            this.PlayButton.Text = "Play";
            this.PlayButton.UseVisualStyleBackColor = true;
            this.PlayButton.Click += new System.EventHandler(this.PlayButton_Click);
            // 
            // PanelImage
            // 
            this.PanelImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelImage.Location = new System.Drawing.Point(12, 46);
            this.PanelImage.Name = "PanelImage";
            this.PanelImage.Size = new System.Drawing.Size(600, 407);
            this.PanelImage.TabIndex = 3;
            this.PanelImage.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelImage_Paint);
            this.PanelImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelImage_MouseDown);
            this.PanelImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PanelImage_MouseUp);
            // 
            // AddingBtn
            // 
            this.AddingBtn.Location = new System.Drawing.Point(12, 12);
            this.AddingBtn.Name = "AddingBtn";
            this.AddingBtn.Size = new System.Drawing.Size(75, 23);
            this.AddingBtn.TabIndex = 4;
            this.AddingBtn.Text = "Dodawanie";
            this.AddingBtn.UseVisualStyleBackColor = true;
            this.AddingBtn.Click += new System.EventHandler(this.AddingBtn_Click);
            // 
            // SelectingBtn
            // 
            this.SelectingBtn.Location = new System.Drawing.Point(93, 12);
            this.SelectingBtn.Name = "SelectingBtn";
            this.SelectingBtn.Size = new System.Drawing.Size(83, 23);
            this.SelectingBtn.TabIndex = 5;
            this.SelectingBtn.Text = "Zaznaczanie";
            this.SelectingBtn.UseVisualStyleBackColor = true;
            this.SelectingBtn.Click += new System.EventHandler(this.SelectingBtn_Click);
            // 
            // MovingBtn
            // 
            this.MovingBtn.Location = new System.Drawing.Point(182, 12);
            this.MovingBtn.Name = "MovingBtn";
            this.MovingBtn.Size = new System.Drawing.Size(83, 23);
            this.MovingBtn.TabIndex = 6;
            this.MovingBtn.Text = "Przesuwanie";
            this.MovingBtn.UseVisualStyleBackColor = true;
            this.MovingBtn.Click += new System.EventHandler(this.MovingBtn_Click);
            // 
            // DeletingBtn
            // 
            this.DeletingBtn.Location = new System.Drawing.Point(271, 12);
            this.DeletingBtn.Name = "DeletingBtn";
            this.DeletingBtn.Size = new System.Drawing.Size(83, 23);
            this.DeletingBtn.TabIndex = 7;
            this.DeletingBtn.Text = "Usuwanie";
            this.DeletingBtn.UseVisualStyleBackColor = true;
            this.DeletingBtn.Click += new System.EventHandler(this.DeletingBtn_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 493);
            this.Controls.Add(this.DeletingBtn);
            this.Controls.Add(this.MovingBtn);
            this.Controls.Add(this.SelectingBtn);
            this.Controls.Add(this.AddingBtn);
            this.Controls.Add(this.PanelImage);
            this.Controls.Add(this.PlayButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Player";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
