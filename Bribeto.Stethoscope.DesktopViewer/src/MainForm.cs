/*
 * Drives one window that loads a recorded stethoscope file, shows its exam details and plays it
 * through a configured device. On the first idle after loading, it either builds the device object
 * from saved settings (possibly saving an installed TrUSB as the device) or asks the user to
 * configure one, then opens a file given as the only command-line argument. Loading deserializes
 * the file into the stored blob, fills the info labels and starts playback from the slider
 * position. Device state and position events are passed to the UI thread with Invoke to swap the
 * play and pause buttons and move the slider.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Reflection;
using System.Windows.Forms;

namespace Bribeto.Stethoscope.DesktopViewer
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Number of position events let through between slider refreshes; because the counter must
        /// exceed it, a value of 2 refreshes on every third event.
        /// </summary>
        private const int SLIDER_UPDATE_FREQUENCY = 2;
        /// <summary>
        /// Null until CreateStethoscope returns a device; the stop, scroll, exit and open paths
        /// check for null before using it.
        /// </summary>
        private Stethoscope _stethoscope;
        /// <summary>
        /// Cleared before each load, so after a failed read it stays null rather than holding the
        /// previous recording.
        /// </summary>
        private StethoscopeBlob _blob;
        /// <summary>
        /// Counts position events since the last slider refresh; it is reset only when a refresh
        /// actually happens.
        /// </summary>
        private int _updateCounter;
        /// <summary>
        /// Set when the form starts closing so late position events stop calling Invoke on a form
        /// that is going away.
        /// </summary>
        private bool _isClosing = false;

        /// <summary>
        /// Hooks the app-domain-wide handler, so an unhandled exception on any thread goes to the
        /// log-and-exit path.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;
        }

        /// <summary>
        /// Writes the details to a log file in the temp folder, shows a message, then ends the
        /// process with exit code 1.
        /// </summary>
        private void UnhandledExceptionHandler( object sender, UnhandledExceptionEventArgs e )
        {
            var exception = (Exception)e.ExceptionObject;
            var errorMessage = new System.Text.StringBuilder();
            errorMessage.AppendFormat( "Error: {0}\r\n", exception.Message );
            errorMessage.AppendFormat( "Source: {0}\r\n", exception.Source );
            errorMessage.AppendFormat( "Inner exception: {0}\r\n", exception.InnerException );
            errorMessage.AppendFormat( "Full Error: {0}\r\n", exception.ToString() );            
            // WriteAllText overwrites any earlier log at this path, so only the latest failure is
            // kept.
            File.WriteAllText( Path.Combine( Path.GetTempPath(), "StethoscopeError.log" ), errorMessage.ToString() );
            ShowErrorMessage( i18n.UnhandledException );
            // Runs after the modal message box is dismissed.
            Environment.Exit( 1 );
        }


        #region Event Handlers

        /// <summary>
        /// Sets localized texts at once but defers device setup until the message loop is idle, so
        /// the window is shown before any dialog opens.
        /// </summary>
        private void MainForm_Load( object sender, EventArgs e )
        {            
            LoadText();

            // This allows all the UI widgets to fully load and then let's settings get rendered
            Application.Idle += Application_Idle;
        }

        private void Application_Idle( object sender, EventArgs e )
        {
            // Unsubscribes first so setup runs only on the first idle event.
            Application.Idle -= Application_Idle;

            // load up the device automatically
            if ( IsConfigured() || IsTrUSBInstalled() || IsConfigured() )
            {
                // Reached when a device name is saved, including one IsTrUSBInstalled has just
                // stored; the command-line file is then opened and played.
                _stethoscope = CreateStethoscope();
                LoadFileFromCommandLine();
            }
            else
            {
                // Without a device the configure dialog is shown, and the file is loaded only if
                // the user saved a device there.
                DisplayMessageAndForceUserToConfigure();
                if ( IsConfigured() )
                {
                    LoadFileFromCommandLine();
                }
            }  
        }

        private void DisplayMessageAndForceUserToConfigure()
        {
            ShowErrorMessage( i18n.NotConfigured );
            ConfigureStethoscope();
        }

        private void LoadFileFromCommandLine()
        {
            // Index 0 holds the program path, so a length of 2 means exactly one argument; any
            // other count loads nothing.
            var commandLineArgs = Environment.GetCommandLineArgs();
            if ( commandLineArgs.Length == 2 )
            {
                LoadFile( commandLineArgs[1] );
            }
        }

        private bool IsConfigured()
        {
            // Only the device name is checked; the saved port is not.
            return !string.IsNullOrEmpty( Properties.Settings.Default.Device );
        }

        private bool IsTrUSBInstalled()
        {
            // When TrUSB is found and no device is saved, "TRUSB" is stored and saved, so later
            // IsConfigured calls return true and CreateStethoscope uses that name.
            var isInstalled = TrUSB.IsInstalled();
            if ( isInstalled && !IsConfigured() )
            {
                Properties.Settings.Default.Device = "TRUSB";
                Properties.Settings.Default.Save();
            }
            return isInstalled;
        }

        private Stethoscope CreateStethoscope()
        {
            // Create may return null; then no events are hooked and the caller stores the null.
            this.Cursor = Cursors.WaitCursor;
            var stethoscope = Stethoscope.Create( Properties.Settings.Default.Device, Properties.Settings.Default.Port );
            if ( stethoscope != null )
            {
                stethoscope.StateChanged += _stethoscope_StateChanged;
                stethoscope.PlaybackPositionChanged += _stethoscope_PlaybackPositionChanged;
            }
            this.Cursor = Cursors.Default;
            return stethoscope;
        }

        private void MainForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Flagged before ending playback so position events raised meanwhile are ignored; the
            // process then exits with code 0.
            _isClosing = true;
            if ( _stethoscope != null ) { _stethoscope.EndPlayback(); }
            Environment.Exit( 0 );
        }

        #endregion

        #region Private Methods

        private void LoadText()
        {
            // Replaces the designer's placeholder texts with localized strings, so it must run
            // after InitializeComponent.
            Text                            = i18n.MainTitle;

            play.Text                       = i18n.Play;
            pause.Text                      = i18n.Pause;
            fileToolStripMenuItem.Text      = i18n.File;
            openToolStripMenuItem.Text      = i18n.Open;
            exitToolStripMenuItem.Text      = i18n.Exit;
            configureToolStripMenuItem.Text = i18n.Configure;
            helpToolStripMenuItem.Text      = i18n.Help;
            aboutToolStripMenuItem.Text     = i18n.About;

            examDescLabel.Text              = i18n.ExamDescription;
            locationOfChestPieceLabel.Text  = i18n.LocationOfChestPiece;
            patientPositionLabel.Text       = i18n.PatientPosition;
            techniqueLabel.Text             = i18n.Technique;
            otherInfoLabel.Text             = i18n.OtherInfo;
            intervalLabel.Text              = i18n.Interval;
            dateLabel.Text                  = i18n.Date;
            lengthLabel.Text                = i18n.Length;   
        }

        private void LoadFile(string file)
        {
            // A missing file disables the slider and buttons and reports the path; an existing one
            // first stops current playback.
            if ( File.Exists( file ) )
            {
                Trace.WriteLine( "Attempting to open file " + file );

                try
                {
                    StopPlayback();
                    _blob = null;
                    // Opened read-only while still allowing other readers.
                    using ( Stream fs = File.Open( file, FileMode.Open, FileAccess.Read, FileShare.Read ) )
                    {
                        _blob = SerializationHelper.XmlDeserialize<StethoscopeBlob>( fs );
                    }
                }
                catch 
                {
                    // Any failure in stopping, opening or deserializing shows one message and
                    // returns, leaving the panels and labels as they were.
                    ShowErrorMessage( string.Format( i18n.UnableToOpenFile, file ) );
                    return;
                } 
                
                // On success the controls are enabled, labels filled and playback started, in that
                // order.
                bottomPanel.Enabled = true;
                LoadData();
                Playback();
            }
            else
            {
                bottomPanel.Enabled = false;
                ShowErrorMessage( string.Format( i18n.FileNotFound, file ) );
            }
        }

        private void LoadData()
        {
            // A null blob shows an error and leaves every label unchanged.
            if ( _blob == null )
            {
                ShowErrorMessage( i18n.StethoscopeIsNull );
                return;
            }

            var info = _blob.Info;
            // FilloutControl skips null or empty items, so such labels keep whatever text they had
            // from an earlier file.
            FilloutControl( examDesc, info.System );
            FilloutControl( locationOfChestPiece, info.ChestPieceLocation );
            FilloutControl( patientPosition, info.PatientPosition );
            FilloutControl( technique, info.Technique );
            // Shown as stored, without a resource lookup.
            otherInfo.Text = info.OtherInfo;

            // Recording Information
            date.Text = info.Recording.Date.ToShortDateString() + " " + info.Recording.Date.ToShortTimeString();
            try
            {
                // A length that does not parse shows nothing. Only minutes, seconds and
                // milliseconds are shown, so hours are dropped: "01:02:03.5" shows 2 min 3 s
                // 500 ms.
                var timespan = TimeSpan.Parse( info.Recording.Length );
                length.Text = String.Format( i18n.LengthFormat, timespan.Minutes, timespan.Seconds, timespan.Milliseconds );
            }
            catch ( Exception )
            {
                length.Text = string.Empty;
            }
            int timeIntervalInSeconds;
            // A numeric interval is turned into a resource key, e.g. "30" becomes "Sec30"; any
            // non-numeric value shows the continuous text.
            if ( int.TryParse( info.Recording.Interval, out timeIntervalInSeconds ) )
            {
                interval.Text = i18n.ResourceManager.GetString( "Sec" + info.Recording.Interval );
            }
            else
            {
                interval.Text = i18n.Continuous;
            }

            infoPanel.Visible = true;            
        }

        private void ShowErrorMessage( string message )
        {
            MessageBox.Show( message, i18n.Error, MessageBoxButtons.OK, MessageBoxIcon.Error );
        }

        /// <summary>
        /// A value of exactly "Other" shows the item's free-text Other field; any other value is
        /// used as a resource key and shown localized.
        /// </summary>
        private static void FilloutControl( Control label, StethoscopeInfo.LineItem item )
        {
            if ( item != null && !string.IsNullOrEmpty( item.Value ) )
            {
                label.Text = item.Value != "Other" ? i18n.ResourceManager.GetString( item.Value ) : item.Other;
            }
        }

        private void _stethoscope_StateChanged( object sender, StateChangedEventArgs e )
        {
            // Only these two states update the buttons, through Invoke on the UI thread; any other
            // state shows the error directly on the thread that raised the event.
            if ( e.NewState == StethoscopeState.Playback || e.NewState == StethoscopeState.Listening )
            {
                play.Invoke( new MethodInvoker( () =>
                {
                    UpdateButtonStates( e.NewState );
                } ) );
            }
            else
            {
                ShowErrorMessage( i18n.StethoscopeIsInUnsupportedState );
            }
        }

        private void UpdateButtonStates( StethoscopeState state )
        {
            // Playback shows pause and hides play; Listening, the only other state that reaches
            // here, does the reverse.
            if ( state == StethoscopeState.Playback )
            {
                play.Visible = false;
                pause.Visible = true;
            }
            else
            {
                play.Visible = true;
                pause.Visible = false;
            }
        }

        // This could have impact on the performance of the application since its spawning so many thread based actions / closure.  
        private void _stethoscope_PlaybackPositionChanged( object sender, PlaybackPositionChangedEventArgs e )
        {
            // Invoke needs a window handle, so events before the slider has one, or after closing
            // starts, are dropped.
            if ( !_isClosing && playbackPosition.IsHandleCreated )
            {
                // Invoke blocks the device's calling thread until UpdateSlider finishes on the UI
                // thread.
                playbackPosition.Invoke( new MethodInvoker( () =>
                {
                    UpdateSlider( e );
                } ) );
            }
        }

        private void UpdateSlider( PlaybackPositionChangedEventArgs e )
        {
            // The counter goes 1, 2, 3; on the third event it exceeds 2, the slider refreshes and
            // the counter returns to 0.
            _updateCounter++;

            if ( _updateCounter > SLIDER_UPDATE_FREQUENCY )
            {
                // Skipped while the left mouse button is held so a drag is not overridden; the
                // counter is not reset, so the next event tries again.
                if ( playbackPosition.IsHandleCreated && Control.MouseButtons != MouseButtons.Left )
                {
                    // Ticks mark quarters and a large change is a twentieth: a length of 40000
                    // gives ticks every 10000 and a large change of 2000.
                    playbackPosition.Maximum = (int)e.Length;
                    playbackPosition.TickFrequency = playbackPosition.Maximum / 4;
                    playbackPosition.LargeChange = playbackPosition.Maximum / 20;
                    playbackPosition.Value = (int)e.Position;

                    _updateCounter = 0;
                }
            }
        }

        private void openToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Without a device the configure prompt replaces the file dialog, and the user must
            // choose Open again afterwards.
            if ( _stethoscope == null )
            {
                DisplayMessageAndForceUserToConfigure();
            }
            else
            {
                if ( DialogResult.OK == openFileDialog1.ShowDialog() )
                {
                    LoadFile( openFileDialog1.FileName );
                }
            }
        }

        private void Playback()
        {
            Trace.WriteLine( "Playback" );
            try
            {
                // Resumes from the slider when it is more than 64 below Maximum, otherwise
                // restarts at 0: with Maximum 1000, a Value of 950 gives 1014, not below 1000, so
                // playback starts at 0.
                int positionStart = playbackPosition.Value + 64 < playbackPosition.Maximum ? playbackPosition.Value : 0;
                _stethoscope.BeginPlayback( _blob.Stream, positionStart );
            }
            catch ( DeviceException ex )
            {
                // Device and playback failures get their own messages; any other exception shows
                // its text.
                Trace.WriteLine( string.Format( "Unable to open the port {0} for device {1}", ex.Port, ex.Device ) );
                ShowErrorMessage( string.Format( i18n.UnableToOpenSerialPort, ex.Device, ex.Port ) );
            }
            catch ( PlaybackException )
            {
                Trace.WriteLine( "Unable to playback when in transmit mode" );
                ShowErrorMessage( i18n.UnableToPlayinTransmitMode );
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( "An unknown error has occurred: " + ex.Message );
                ShowErrorMessage( string.Format( i18n.UnknownError, ex.Message ) );
            }
        }

        private void StopPlayback()
        {
            Trace.WriteLine( "StopPlayback" );
            // Does nothing when no device has been created.
            if ( _stethoscope != null )
            {
                _stethoscope.EndPlayback();
            }
        }

        private void configureToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ConfigureStethoscope();
        }

        private void ConfigureStethoscope()
        {
            Trace.WriteLine( "ConfigureStethoscope" );

            // The dialog is modal; only on OK is the device rebuilt from the current settings,
            // while cancel keeps the existing device, which may be null.
            using ( var configure = new Configure() )
            {
                if ( DialogResult.OK == configure.ShowDialog() )
                {
                    _stethoscope = CreateStethoscope();
                }
                else
                {
                    Trace.WriteLine( "The user choose to cancel the configuration.  I hope they know what they are doing..." );
                }
            }
        }

        #endregion
                
        private void play_Click( object sender, EventArgs e )
        {
            Playback();
        }

        private void pause_Click( object sender, EventArgs e )
        {
            StopPlayback();
        }        

        private void playbackPosition_Scroll( object sender, EventArgs e )
        {
            if ( _stethoscope != null )
            {
                // Scroll is raised by user moves, not by UpdateSlider setting Value, so only the
                // user's choice is sent, shifted down by 64: a slider value of 500 sends 436.
                _stethoscope.ChangePlaybackPosition( playbackPosition.Value - 64 );
            }
        }

        private void exitToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if ( _stethoscope != null )
            {
                _stethoscope.EndPlayback();
            }
            // Close then runs FormClosing, which ends playback again and exits the process.
            this.Close();
        }

        private void aboutToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // The about box is modal and disposed once closed.
            using ( var aboutBox = new AboutBox() )
            {
                aboutBox.ShowDialog();
            }
        }
    }
}
