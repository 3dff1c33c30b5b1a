namespace soutez_102
{
    partial class Form1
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
            this.canvas = new System.Windows.Forms.PictureBox();
            this.nacistBtn = new System.Windows.Forms.Button();
            this.restartBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.energieLabel = new System.Windows.Forms.Label();
            this.safeBtn = new System.Windows.Forms.CheckBox();
            this.AIbtn = new System.Windows.Forms.Button();
            this.pravidlaBtn = new System.Windows.Forms.Button();
            this.ovladaniBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.canvas)).BeginInit();
            this.SuspendLayout();
            // 
            // canvas
            // 
            this.canvas.BackColor = System.Drawing.SystemColors.Control;
            this.canvas.Location = new System.Drawing.Point(12, 12);
            this.canvas.Name = "canvas";
            this.canvas.Size = new System.Drawing.Size(537, 537);
            this.canvas.TabIndex = 0;
            this.canvas.TabStop = false;
            this.canvas.Paint += new System.Windows.Forms.PaintEventHandler(this.Canvas_Paint);
            // 
            // nacistBtn
            // 
            this.nacistBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nacistBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nacistBtn.Location = new System.Drawing.Point(558, 12);
            this.nacistBtn.Name = "nacistBtn";
            this.nacistBtn.Size = new System.Drawing.Size(217, 69);
            this.nacistBtn.TabIndex = 1;
            this.nacistBtn.Text = "Načíst JSON";
            this.nacistBtn.UseVisualStyleBackColor = true;
            this.nacistBtn.Click += new System.EventHandler(this.NacistBtn_Click);
            // 
            // restartBtn
            // 
            this.restartBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.restartBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.restartBtn.Location = new System.Drawing.Point(558, 480);
            this.restartBtn.Name = "restartBtn";
            this.restartBtn.Size = new System.Drawing.Size(217, 69);
            this.restartBtn.TabIndex = 2;
            this.restartBtn.Text = "Restartovat hru";
            this.restartBtn.UseVisualStyleBackColor = true;
            this.restartBtn.Click += new System.EventHandler(this.RestartBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label1.Location = new System.Drawing.Point(556, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "Energie:";
            // 
            // energieLabel
            // 
            this.energieLabel.AutoSize = true;
            this.energieLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.energieLabel.ForeColor = System.Drawing.Color.Blue;
            this.energieLabel.Location = new System.Drawing.Point(556, 117);
            this.energieLabel.Name = "energieLabel";
            this.energieLabel.Size = new System.Drawing.Size(0, 20);
            this.energieLabel.TabIndex = 4;
            // 
            // safeBtn
            // 
            this.safeBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.safeBtn.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.safeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.safeBtn.Location = new System.Drawing.Point(558, 405);
            this.safeBtn.Name = "safeBtn";
            this.safeBtn.Size = new System.Drawing.Size(217, 69);
            this.safeBtn.TabIndex = 5;
            this.safeBtn.Text = "Zapnout mód ochrany";
            this.safeBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.safeBtn.UseVisualStyleBackColor = true;
            this.safeBtn.CheckedChanged += new System.EventHandler(this.SafeBtn_CheckedChanged);
            // 
            // AIbtn
            // 
            this.AIbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AIbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.AIbtn.Location = new System.Drawing.Point(558, 330);
            this.AIbtn.Name = "AIbtn";
            this.AIbtn.Size = new System.Drawing.Size(217, 69);
            this.AIbtn.TabIndex = 6;
            this.AIbtn.Text = "Vyřešit umělou inteligencí";
            this.AIbtn.UseVisualStyleBackColor = true;
            this.AIbtn.Click += new System.EventHandler(this.AIbtn_Click);
            // 
            // pravidlaBtn
            // 
            this.pravidlaBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pravidlaBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pravidlaBtn.Location = new System.Drawing.Point(558, 150);
            this.pravidlaBtn.Name = "pravidlaBtn";
            this.pravidlaBtn.Size = new System.Drawing.Size(105, 69);
            this.pravidlaBtn.TabIndex = 7;
            this.pravidlaBtn.Text = "Zobrazit pravidla";
            this.pravidlaBtn.UseVisualStyleBackColor = true;
            this.pravidlaBtn.Click += new System.EventHandler(this.PravidlaBtn_Click);
            // 
            // ovladaniBtn
            // 
            this.ovladaniBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ovladaniBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ovladaniBtn.Location = new System.Drawing.Point(669, 150);
            this.ovladaniBtn.Name = "ovladaniBtn";
            this.ovladaniBtn.Size = new System.Drawing.Size(105, 69);
            this.ovladaniBtn.TabIndex = 8;
            this.ovladaniBtn.Text = "Zobrazit ovládání";
            this.ovladaniBtn.UseVisualStyleBackColor = true;
            this.ovladaniBtn.Click += new System.EventHandler(this.OvladaniBtn_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.ovladaniBtn);
            this.Controls.Add(this.pravidlaBtn);
            this.Controls.Add(this.AIbtn);
            this.Controls.Add(this.safeBtn);
            this.Controls.Add(this.energieLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.restartBtn);
            this.Controls.Add(this.nacistBtn);
            this.Controls.Add(this.canvas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pac-man 2019 | Petr Dvořák";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.canvas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox canvas;
        private System.Windows.Forms.Button nacistBtn;
        private System.Windows.Forms.Button restartBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label energieLabel;
        private System.Windows.Forms.Button AIbtn;
        public System.Windows.Forms.CheckBox safeBtn;
        private System.Windows.Forms.Button pravidlaBtn;
        private System.Windows.Forms.Button ovladaniBtn;
    }
}
