namespace TicTacToe_2._0
{
    partial class formTicTacToe_2_0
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
            this.picMain = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuGame = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGame_New = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGame_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlayers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlayers_Ex = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlayers_Ex_Human = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlayers_Ex_Computer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlayers_Oh = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlayers_Oh_Human = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlayers_Oh_Computer = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picMain
            // 
            this.picMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picMain.Location = new System.Drawing.Point(0, 24);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(800, 426);
            this.picMain.TabIndex = 0;
            this.picMain.TabStop = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGame,
            this.mnuPlayers});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuGame
            // 
            this.mnuGame.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGame_New,
            this.mnuGame_Exit});
            this.mnuGame.Name = "mnuGame";
            this.mnuGame.Size = new System.Drawing.Size(50, 20);
            this.mnuGame.Text = "&Game";
            // 
            // mnuGame_New
            // 
            this.mnuGame_New.Name = "mnuGame_New";
            this.mnuGame_New.Size = new System.Drawing.Size(180, 22);
            this.mnuGame_New.Text = "&New";
            this.mnuGame_New.Click += new System.EventHandler(this.mnuGame_New_Click);
            // 
            // mnuGame_Exit
            // 
            this.mnuGame_Exit.Name = "mnuGame_Exit";
            this.mnuGame_Exit.Size = new System.Drawing.Size(180, 22);
            this.mnuGame_Exit.Text = "E&xit";
            this.mnuGame_Exit.Click += new System.EventHandler(this.mnuGame_Exit_Click);
            // 
            // mnuPlayers
            // 
            this.mnuPlayers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPlayers_Ex,
            this.mnuPlayers_Oh});
            this.mnuPlayers.Name = "mnuPlayers";
            this.mnuPlayers.Size = new System.Drawing.Size(56, 20);
            this.mnuPlayers.Text = "Players";
            // 
            // mnuPlayers_Ex
            // 
            this.mnuPlayers_Ex.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPlayers_Ex_Human,
            this.mnuPlayers_Ex_Computer});
            this.mnuPlayers_Ex.Name = "mnuPlayers_Ex";
            this.mnuPlayers_Ex.Size = new System.Drawing.Size(90, 22);
            this.mnuPlayers_Ex.Text = "&Ex";
            this.mnuPlayers_Ex.Click += new System.EventHandler(this.mnuPlayers_Ex_Click);
            // 
            // mnuPlayers_Ex_Human
            // 
            this.mnuPlayers_Ex_Human.Name = "mnuPlayers_Ex_Human";
            this.mnuPlayers_Ex_Human.Size = new System.Drawing.Size(128, 22);
            this.mnuPlayers_Ex_Human.Text = "&Human";
            this.mnuPlayers_Ex_Human.Click += new System.EventHandler(this.mnuPlayers_Ex_Click);
            // 
            // mnuPlayers_Ex_Computer
            // 
            this.mnuPlayers_Ex_Computer.Checked = true;
            this.mnuPlayers_Ex_Computer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuPlayers_Ex_Computer.Name = "mnuPlayers_Ex_Computer";
            this.mnuPlayers_Ex_Computer.Size = new System.Drawing.Size(128, 22);
            this.mnuPlayers_Ex_Computer.Text = "&Computer";
            this.mnuPlayers_Ex_Computer.Click += new System.EventHandler(this.mnuPlayers_Ex_Click);
            // 
            // mnuPlayers_Oh
            // 
            this.mnuPlayers_Oh.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPlayers_Oh_Human,
            this.mnuPlayers_Oh_Computer});
            this.mnuPlayers_Oh.Name = "mnuPlayers_Oh";
            this.mnuPlayers_Oh.Size = new System.Drawing.Size(90, 22);
            this.mnuPlayers_Oh.Text = "&Oh";
            this.mnuPlayers_Oh.Click += new System.EventHandler(this.mnuPlayers_Oh_Click);
            // 
            // mnuPlayers_Oh_Human
            // 
            this.mnuPlayers_Oh_Human.Name = "mnuPlayers_Oh_Human";
            this.mnuPlayers_Oh_Human.Size = new System.Drawing.Size(128, 22);
            this.mnuPlayers_Oh_Human.Text = "&Human";
            this.mnuPlayers_Oh_Human.Click += new System.EventHandler(this.mnuPlayers_Oh_Click);
            // 
            // mnuPlayers_Oh_Computer
            // 
            this.mnuPlayers_Oh_Computer.Checked = true;
            this.mnuPlayers_Oh_Computer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuPlayers_Oh_Computer.Name = "mnuPlayers_Oh_Computer";
            this.mnuPlayers_Oh_Computer.Size = new System.Drawing.Size(128, 22);
            this.mnuPlayers_Oh_Computer.Text = "&Computer";
            this.mnuPlayers_Oh_Computer.Click += new System.EventHandler(this.mnuPlayers_Oh_Click);
            // 
            // formTicTacToe_2_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.picMain);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "formTicTacToe_2_0";
            this.Text = "Tic Tac Toe 2.0";
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picMain;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuGame;
        private System.Windows.Forms.ToolStripMenuItem mnuGame_New;
        private System.Windows.Forms.ToolStripMenuItem mnuGame_Exit;
        private System.Windows.Forms.ToolStripMenuItem mnuPlayers;
        private System.Windows.Forms.ToolStripMenuItem mnuPlayers_Ex;
        private System.Windows.Forms.ToolStripMenuItem mnuPlayers_Ex_Human;
        private System.Windows.Forms.ToolStripMenuItem mnuPlayers_Ex_Computer;
        private System.Windows.Forms.ToolStripMenuItem mnuPlayers_Oh;
        private System.Windows.Forms.ToolStripMenuItem mnuPlayers_Oh_Human;
        private System.Windows.Forms.ToolStripMenuItem mnuPlayers_Oh_Computer;
    }
}
