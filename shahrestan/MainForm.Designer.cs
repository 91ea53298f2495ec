namespace shahrestan
{
    partial class MainForm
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
            this.stepProgress1 = new NiyazSanji.StepProgress();
            this.btnShahrestan = new NiyazSanji.RoundedButton();
            this.btnKhane = new NiyazSanji.RoundedButton();
            this.SuspendLayout();
            // 
            // stepProgress1
            // 
            this.stepProgress1.Dock = System.Windows.Forms.DockStyle.Top;
            this.stepProgress1.Location = new System.Drawing.Point(0, 0);
            this.stepProgress1.Name = "stepProgress1";
            this.stepProgress1.Padding = new System.Windows.Forms.Padding(10);
            this.stepProgress1.SelectedIndex = -1;
            this.stepProgress1.Size = new System.Drawing.Size(584, 70);
            this.stepProgress1.TabIndex = 0;
            this.stepProgress1.Texts = new string[] {
        "بارگذاری",
        "فایل شهرستان",
        "فایل خانه‌ها"};
            // 
            // btnShahrestan
            // 
            this.btnShahrestan.Font = new System.Drawing.Font("B Nazanin", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnShahrestan.Location = new System.Drawing.Point(302, 95);
            this.btnShahrestan.Name = "btnShahrestan";
            this.btnShahrestan.Size = new System.Drawing.Size(250, 45);
            this.btnShahrestan.TabIndex = 1;
            this.btnShahrestan.Text = "ذخیره فایل شهرستان";
            this.btnShahrestan.UseVisualStyleBackColor = true;
            this.btnShahrestan.Click += new System.EventHandler(this.btnShahrestan_Click);
            // 
            // btnKhane
            // 
            this.btnKhane.Font = new System.Drawing.Font("B Nazanin", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnKhane.Location = new System.Drawing.Point(32, 95);
            this.btnKhane.Name = "btnKhane";
            this.btnKhane.Size = new System.Drawing.Size(250, 45);
            this.btnKhane.TabIndex = 2;
            this.btnKhane.Text = "ذخیره فایل خانه‌ها";
            this.btnKhane.UseVisualStyleBackColor = true;
            this.btnKhane.Click += new System.EventHandler(this.btnKhane_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(242)))), ((int)(((byte)(244)))));
            this.ClientSize = new System.Drawing.Size(584, 165);
            this.Controls.Add(this.btnKhane);
            this.Controls.Add(this.btnShahrestan);
            this.Controls.Add(this.stepProgress1);
            this.Name = "MainForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "نیازسنجی شهرستان";
            this.ResumeLayout(false);

        }

        #endregion

        private NiyazSanji.StepProgress stepProgress1;
        private NiyazSanji.RoundedButton btnShahrestan;
        private NiyazSanji.RoundedButton btnKhane;
    }
}
