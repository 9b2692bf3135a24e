namespace Bribeto.Stethoscope.DesktopViewer
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MainForm ) );
            this.play = new System.Windows.Forms.Button();
            this.pause = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.examDescLabel = new System.Windows.Forms.Label();
            this.interval = new System.Windows.Forms.Label();
            this.otherInfo = new System.Windows.Forms.Label();
            this.examDesc = new System.Windows.Forms.Label();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.otherInfoLabel = new System.Windows.Forms.Label();
            this.locationOfChestPieceLabel = new System.Windows.Forms.Label();
            this.date = new System.Windows.Forms.Label();
            this.technique = new System.Windows.Forms.Label();
            this.locationOfChestPiece = new System.Windows.Forms.Label();
            this.dateLabel = new System.Windows.Forms.Label();
            this.techniqueLabel = new System.Windows.Forms.Label();
            this.lengthLabel = new System.Windows.Forms.Label();
            this.patientPositionLabel = new System.Windows.Forms.Label();
            this.length = new System.Windows.Forms.Label();
            this.patientPosition = new System.Windows.Forms.Label();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.playbackPosition = new System.Windows.Forms.TrackBar();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.playbackPosition ) ).BeginInit();
            this.SuspendLayout();
            // 
            // play
            // 
            this.play.Dock = System.Windows.Forms.DockStyle.Fill;
            this.play.Image = global::Bribeto.Stethoscope.DesktopViewer.Properties.Resources.play;
            this.play.Location = new System.Drawing.Point( 0, 0 );
            this.play.Name = "play";
            this.play.Size = new System.Drawing.Size( 681, 79 );
            this.play.TabIndex = 0;
            this.play.Text = "play";
            this.play.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.play.UseVisualStyleBackColor = true;
            this.play.Click += new System.EventHandler( this.play_Click );
            // 
            // pause
            // 
            this.pause.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pause.Image = global::Bribeto.Stethoscope.DesktopViewer.Properties.Resources.pause;
            this.pause.Location = new System.Drawing.Point( 0, 0 );
            this.pause.Name = "pause";
            this.pause.Size = new System.Drawing.Size( 681, 79 );
            this.pause.TabIndex = 0;
            this.pause.Text = "pause";
            this.pause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.pause.UseVisualStyleBackColor = true;
            this.pause.Visible = false;
            this.pause.Click += new System.EventHandler( this.pause_Click );
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem} );
            this.menuStrip1.Location = new System.Drawing.Point( 0, 0 );
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size( 681, 24 );
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.configureToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem} );
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size( 37, 20 );
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler( this.openToolStripMenuItem_Click );
            // 
            // configureToolStripMenuItem
            // 
            this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
            this.configureToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.configureToolStripMenuItem.Text = "&Configure...";
            this.configureToolStripMenuItem.Click += new System.EventHandler( this.configureToolStripMenuItem_Click );
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size( 149, 6 );
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler( this.exitToolStripMenuItem_Click );
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Stethoscope|*.thtsteth";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add( this.play );
            this.buttonPanel.Controls.Add( this.pause );
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point( 0, 47 );
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size( 681, 79 );
            this.buttonPanel.TabIndex = 2;
            // 
            // examDescLabel
            // 
            this.examDescLabel.AutoSize = true;
            this.examDescLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.examDescLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.examDescLabel.Location = new System.Drawing.Point( 3, 0 );
            this.examDescLabel.Name = "examDescLabel";
            this.examDescLabel.Size = new System.Drawing.Size( 154, 24 );
            this.examDescLabel.TabIndex = 12;
            this.examDescLabel.Text = "exam description";
            // 
            // interval
            // 
            this.interval.AutoSize = true;
            this.interval.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.interval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.interval.Location = new System.Drawing.Point( 277, 328 );
            this.interval.Name = "interval";
            this.interval.Size = new System.Drawing.Size( 30, 24 );
            this.interval.TabIndex = 20;
            this.interval.Text = "    ";
            // 
            // otherInfo
            // 
            this.otherInfo.AutoSize = true;
            this.otherInfo.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.otherInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.otherInfo.Location = new System.Drawing.Point( 277, 107 );
            this.otherInfo.Name = "otherInfo";
            this.otherInfo.Size = new System.Drawing.Size( 30, 24 );
            this.otherInfo.TabIndex = 19;
            this.otherInfo.Text = "    ";
            // 
            // examDesc
            // 
            this.examDesc.AutoSize = true;
            this.examDesc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.examDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.examDesc.Location = new System.Drawing.Point( 277, 0 );
            this.examDesc.Name = "examDesc";
            this.examDesc.Size = new System.Drawing.Size( 0, 24 );
            this.examDesc.TabIndex = 13;
            // 
            // intervalLabel
            // 
            this.intervalLabel.AutoSize = true;
            this.intervalLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.intervalLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.intervalLabel.Location = new System.Drawing.Point( 3, 328 );
            this.intervalLabel.Name = "intervalLabel";
            this.intervalLabel.Size = new System.Drawing.Size( 69, 24 );
            this.intervalLabel.TabIndex = 18;
            this.intervalLabel.Text = "interval";
            // 
            // otherInfoLabel
            // 
            this.otherInfoLabel.AutoSize = true;
            this.otherInfoLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.otherInfoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.otherInfoLabel.Location = new System.Drawing.Point( 3, 107 );
            this.otherInfoLabel.Name = "otherInfoLabel";
            this.otherInfoLabel.Size = new System.Drawing.Size( 88, 24 );
            this.otherInfoLabel.TabIndex = 21;
            this.otherInfoLabel.Text = "other info";
            // 
            // locationOfChestPieceLabel
            // 
            this.locationOfChestPieceLabel.AutoSize = true;
            this.locationOfChestPieceLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.locationOfChestPieceLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.locationOfChestPieceLabel.Location = new System.Drawing.Point( 3, 27 );
            this.locationOfChestPieceLabel.Name = "locationOfChestPieceLabel";
            this.locationOfChestPieceLabel.Size = new System.Drawing.Size( 197, 24 );
            this.locationOfChestPieceLabel.TabIndex = 11;
            this.locationOfChestPieceLabel.Text = "location of chest piece";
            // 
            // date
            // 
            this.date.AutoSize = true;
            this.date.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.date.ForeColor = System.Drawing.SystemColors.ControlText;
            this.date.Location = new System.Drawing.Point( 277, 302 );
            this.date.Name = "date";
            this.date.Size = new System.Drawing.Size( 30, 24 );
            this.date.TabIndex = 22;
            this.date.Text = "    ";
            // 
            // technique
            // 
            this.technique.AutoSize = true;
            this.technique.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.technique.ForeColor = System.Drawing.SystemColors.ControlText;
            this.technique.Location = new System.Drawing.Point( 277, 81 );
            this.technique.Name = "technique";
            this.technique.Size = new System.Drawing.Size( 30, 24 );
            this.technique.TabIndex = 23;
            this.technique.Text = "    ";
            // 
            // locationOfChestPiece
            // 
            this.locationOfChestPiece.AutoSize = true;
            this.locationOfChestPiece.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.locationOfChestPiece.ForeColor = System.Drawing.SystemColors.ControlText;
            this.locationOfChestPiece.Location = new System.Drawing.Point( 277, 27 );
            this.locationOfChestPiece.Name = "locationOfChestPiece";
            this.locationOfChestPiece.Size = new System.Drawing.Size( 0, 24 );
            this.locationOfChestPiece.TabIndex = 10;
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.dateLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dateLabel.Location = new System.Drawing.Point( 3, 302 );
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size( 46, 24 );
            this.dateLabel.TabIndex = 24;
            this.dateLabel.Text = "date";
            // 
            // techniqueLabel
            // 
            this.techniqueLabel.AutoSize = true;
            this.techniqueLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.techniqueLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.techniqueLabel.Location = new System.Drawing.Point( 3, 81 );
            this.techniqueLabel.Name = "techniqueLabel";
            this.techniqueLabel.Size = new System.Drawing.Size( 94, 24 );
            this.techniqueLabel.TabIndex = 25;
            this.techniqueLabel.Text = "technique";
            // 
            // lengthLabel
            // 
            this.lengthLabel.AutoSize = true;
            this.lengthLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lengthLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lengthLabel.Location = new System.Drawing.Point( 3, 275 );
            this.lengthLabel.Name = "lengthLabel";
            this.lengthLabel.Size = new System.Drawing.Size( 62, 24 );
            this.lengthLabel.TabIndex = 16;
            this.lengthLabel.Text = "length";
            // 
            // patientPositionLabel
            // 
            this.patientPositionLabel.AutoSize = true;
            this.patientPositionLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.patientPositionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.patientPositionLabel.Location = new System.Drawing.Point( 3, 54 );
            this.patientPositionLabel.Name = "patientPositionLabel";
            this.patientPositionLabel.Size = new System.Drawing.Size( 131, 24 );
            this.patientPositionLabel.TabIndex = 15;
            this.patientPositionLabel.Text = "patient postion";
            // 
            // length
            // 
            this.length.AutoSize = true;
            this.length.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.length.ForeColor = System.Drawing.SystemColors.ControlText;
            this.length.Location = new System.Drawing.Point( 277, 275 );
            this.length.Name = "length";
            this.length.Size = new System.Drawing.Size( 30, 24 );
            this.length.TabIndex = 14;
            this.length.Text = "    ";
            // 
            // patientPosition
            // 
            this.patientPosition.AutoSize = true;
            this.patientPosition.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.patientPosition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.patientPosition.Location = new System.Drawing.Point( 277, 54 );
            this.patientPosition.Name = "patientPosition";
            this.patientPosition.Size = new System.Drawing.Size( 30, 24 );
            this.patientPosition.TabIndex = 17;
            this.patientPosition.Text = "    ";
            // 
            // infoPanel
            // 
            this.infoPanel.Controls.Add( this.examDescLabel );
            this.infoPanel.Controls.Add( this.patientPosition );
            this.infoPanel.Controls.Add( this.interval );
            this.infoPanel.Controls.Add( this.length );
            this.infoPanel.Controls.Add( this.otherInfo );
            this.infoPanel.Controls.Add( this.patientPositionLabel );
            this.infoPanel.Controls.Add( this.examDesc );
            this.infoPanel.Controls.Add( this.lengthLabel );
            this.infoPanel.Controls.Add( this.intervalLabel );
            this.infoPanel.Controls.Add( this.techniqueLabel );
            this.infoPanel.Controls.Add( this.otherInfoLabel );
            this.infoPanel.Controls.Add( this.dateLabel );
            this.infoPanel.Controls.Add( this.locationOfChestPieceLabel );
            this.infoPanel.Controls.Add( this.locationOfChestPiece );
            this.infoPanel.Controls.Add( this.date );
            this.infoPanel.Controls.Add( this.technique );
            this.infoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.infoPanel.Location = new System.Drawing.Point( 0, 24 );
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size( 681, 485 );
            this.infoPanel.TabIndex = 26;
            this.infoPanel.Visible = false;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add( this.playbackPosition );
            this.bottomPanel.Controls.Add( this.buttonPanel );
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point( 0, 383 );
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size( 681, 126 );
            this.bottomPanel.TabIndex = 27;
            // 
            // playbackPosition
            // 
            this.playbackPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.playbackPosition.Location = new System.Drawing.Point( 0, 0 );
            this.playbackPosition.Name = "playbackPosition";
            this.playbackPosition.Size = new System.Drawing.Size( 681, 45 );
            this.playbackPosition.TabIndex = 3;
            this.playbackPosition.Scroll += new System.EventHandler( this.playbackPosition_Scroll );
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem} );
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size( 42, 20 );
            this.helpToolStripMenuItem.Text = "help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.aboutToolStripMenuItem.Text = "about";
            this.aboutToolStripMenuItem.Click += new System.EventHandler( this.aboutToolStripMenuItem_Click );
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 681, 509 );
            this.Controls.Add( this.bottomPanel );
            this.Controls.Add( this.infoPanel );
            this.Controls.Add( this.menuStrip1 );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MainMenuStrip = this.menuStrip1;
            this.MaximumSize = new System.Drawing.Size( 697, 545 );
            this.Name = "MainForm";
            this.Text = "stethoscope";
            this.Load += new System.EventHandler( this.MainForm_Load );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.MainForm_FormClosing );
            this.menuStrip1.ResumeLayout( false );
            this.menuStrip1.PerformLayout();
            this.buttonPanel.ResumeLayout( false );
            this.infoPanel.ResumeLayout( false );
            this.infoPanel.PerformLayout();
            this.bottomPanel.ResumeLayout( false );
            this.bottomPanel.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.playbackPosition ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button play;
        private System.Windows.Forms.Button pause;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Label examDescLabel;
        private System.Windows.Forms.Label interval;
        private System.Windows.Forms.Label otherInfo;
        private System.Windows.Forms.Label examDesc;
        private System.Windows.Forms.Label intervalLabel;
        private System.Windows.Forms.Label otherInfoLabel;
        private System.Windows.Forms.Label locationOfChestPieceLabel;
        private System.Windows.Forms.Label date;
        private System.Windows.Forms.Label technique;
        private System.Windows.Forms.Label locationOfChestPiece;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.Label techniqueLabel;
        private System.Windows.Forms.Label lengthLabel;
        private System.Windows.Forms.Label patientPositionLabel;
        private System.Windows.Forms.Label length;
        private System.Windows.Forms.Label patientPosition;
        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.TrackBar playbackPosition;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    }
}
