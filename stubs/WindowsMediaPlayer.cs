// Stand-in for the Windows Media Player ActiveX control (AxWMPLib / WMPLib), a renderer that can't
// run here. It draws only its background: opening a file reads its length with ffprobe, and the
// position is a clock that runs while playing.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsPaused = 2,
        wmppsPlaying = 3
    }

    public class WMPMedia
    {
        private readonly string path;

        public WMPMedia(string path)
        {
            this.path = path;
            // The duration comes from running ffprobe when the media object is built, and a file
            // ffprobe can't read leaves it at 0. The real player reads the duration from the media
            // it has opened.
            Process probe = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries format=duration -of csv=p=0 \"" + path + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string output = probe.StandardOutput.ReadToEnd();
            probe.WaitForExit();
            double seconds;
            double.TryParse(output.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds);
            duration = seconds;
        }

        public double duration { get; private set; }

        public string getItemInfo(string name)
        {
            // Only FileSize is answered here, from the file's length on disk, and every other
            // attribute name gives an empty string. The real player reports many more media
            // attributes, such as Title.
            return name == "FileSize" ? new FileInfo(path).Length.ToString() : "";
        }
    }

    public class WMPSettings
    {
        /// <summary>
        /// This is only stored here. In the real player it decides whether error dialogs are shown.
        /// </summary>
        public bool enableErrorDialogs { get; set; }
    }

    public class WMPControls
    {
        private readonly AxWMPLib.AxWindowsMediaPlayer player;
        private double startPosition;
        private DateTime startTime;

        public WMPControls(AxWMPLib.AxWindowsMediaPlayer player)
        {
            this.player = player;
        }

        public double currentPosition
        {
            get
            {
                double position = startPosition;
                if (player.playState == WMPPlayState.wmppsPlaying)
                    position += (DateTime.Now - startTime).TotalSeconds;
                return player.currentMedia == null ? 0 : Math.Min(position, player.currentMedia.duration);
            }
            set
            {
                startPosition = value;
                startTime = DateTime.Now;
            }
        }

        public void play()
        {
            // Restarts the clock from where it stands.
            currentPosition = currentPosition;
            player.SetState(WMPPlayState.wmppsPlaying);
        }

        public void pause()
        {
            // Stops the clock where it stands.
            currentPosition = currentPosition;
            player.SetState(WMPPlayState.wmppsPaused);
        }
    }
}

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;
    }

    public class _WMPOCXEvents_ClickEvent
    {
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public delegate void _WMPOCXEvents_ClickEventHandler(object sender, _WMPOCXEvents_ClickEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url;

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new WMPLib.WMPControls(this);
            settings = new WMPLib.WMPSettings();
            BackColor = System.Drawing.Color.Black;
        }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public event _WMPOCXEvents_ClickEventHandler ClickEvent;

        public AxHost.State OcxState { get; set; }

        public WMPLib.WMPControls Ctlcontrols { get; private set; }

        public WMPLib.WMPSettings settings { get; private set; }

        public WMPLib.WMPMedia currentMedia { get; private set; }

        public WMPLib.WMPPlayState playState { get; private set; }

        /// <summary>
        /// Setting it opens the file and starts playing it.
        /// </summary>
        public string URL
        {
            get { return url; }
            set
            {
                url = value;
                currentMedia = new WMPLib.WMPMedia(value);
                Ctlcontrols.currentPosition = 0;
                SetState(WMPLib.WMPPlayState.wmppsPlaying);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void SetState(WMPLib.WMPPlayState state)
        {
            playState = state;
            if (PlayStateChange != null)
                PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent { newState = (int)state });
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (ClickEvent != null)
                ClickEvent(this, new _WMPOCXEvents_ClickEvent());
        }
    }
}
