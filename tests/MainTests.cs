/*
 * Drives a shown Main form end to end under xUnit, with a fresh form and temporary folder for each
 * test, both removed in Dispose along with every form still open. Input is simulated by handing
 * window messages straight to a control's WindowTarget, so hot keys and clicks run the form's
 * handlers synchronously. A 200 ms timer answers the modal dialogs an action opens, since it keeps
 * ticking inside the dialog's modal loop. All tests share one clip that ffmpeg generates on first
 * use, durations are measured with ffprobe, and private Main methods are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxWMPLib;
using MediaCut;
using Xunit;

public class MainTests : IDisposable
{
    /// <summary>
    /// WM_HOTKEY carries the hot key id in wParam. These tests send 100, which toggles play and
    /// pause, and 300, which marks the current time.
    /// </summary>
    private const int WM_HOTKEY = 0x0312;
    private const int WM_MOUSEMOVE = 0x0200;
    private const int WM_LBUTTONDOWN = 0x0201;
    private const int WM_LBUTTONUP = 0x0202;
    private const int WM_RBUTTONDOWN = 0x0204;
    private const int WM_RBUTTONUP = 0x0205;

    // A 125 s clip of 3 MB, every frame a key frame, so that stream copies cut where asked.
    private static readonly Lazy<string> clip = new Lazy<string>(() =>
    {
        // The fixed name gives the merged output mediacut-clip-cut.mp4, and -y overwrites a clip
        // left by an earlier run.
        string path = Path.Combine(Path.GetTempPath(), "mediacut-clip.mp4");
        // At 10 frames per second one frame lasts 0.1 s, which is why duration checks allow about
        // 0.2 s either way.
        Run("ffmpeg", "-v error -y -f lavfi -i testsrc=duration=125:size=320x240:rate=10 -g 1 -pix_fmt yuv420p \"" + path + "\"");
        return path;
    });

    /// <summary>
    /// xUnit builds a new instance for every test, so each test starts with its own form and
    /// folder.
    /// </summary>
    private readonly Main form = new Main();
    private readonly string folder = Path.Combine(Path.GetTempPath(), "mediacut-" + Guid.NewGuid().ToString("N"));

    public MainTests()
    {
        Directory.CreateDirectory(folder);
        form.Show();
        Application.DoEvents();
    }

    public void Dispose()
    {
        if (!form.IsDisposed)
            form.Close();
        // This closes tip windows and other leftovers so that TipShown in a later test can't see
        // them. ToList copies the collection first because closing a form removes it from
        // Application.OpenForms.
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            open.Close();
        Directory.Delete(folder, true);
    }

    private static string Run(string file, string arguments)
    {
        // Output is read to the end before waiting, so a child that fills the pipe can't block
        // while the test waits for it to exit.
        Process process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output;
    }

    private static double Duration(string path)
    {
        // ffprobe prints a dot decimal, hence the invariant culture. An unreadable file yields no
        // output, so Parse throws and the test fails.
        return double.Parse(Run("ffprobe", "-v error -show_entries format=duration -of csv=p=0 \"" + path + "\""), CultureInfo.InvariantCulture);
    }

    private T Find<T>(string name) where T : Control
    {
        // This searches nested controls too, and a name that matches nothing throws at the index.
        return (T)form.Controls.Find(name, true)[0];
    }

    private static void Send(Control control, int msg, int wParam, Point point)
    {
        // lParam packs client coordinates with y in the high word and x in the low word, so (10,
        // 5) becomes 5 × 65536 + 10 = 327690.
        Message m = Message.Create(control.Handle, msg, (IntPtr)wParam, (IntPtr)((point.Y << 16) | point.X));
        control.WindowTarget.OnMessage(ref m);
    }

    private static void Click(Control control, Point point, bool right = false)
    {
        // Down carries MK_LBUTTON (1) or MK_RBUTTON (2), while up carries none because no button
        // is held after release.
        Send(control, right ? WM_RBUTTONDOWN : WM_LBUTTONDOWN, right ? 2 : 1, point);
        Send(control, right ? WM_RBUTTONUP : WM_LBUTTONUP, 0, point);
        Application.DoEvents();
    }

    private object Call(string method, params object[] args)
    {
        return typeof(Main).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
    }

    /// <summary>
    /// Runs action while each dialog that it opens is answered by answer; returns how many were answered.
    /// </summary>
    private int WithDialogs(Action action, Action<Form> answer)
    {
        int answered = 0;
        // The timer ticks on the UI thread and keeps ticking while the action blocks inside a
        // modal dialog's message loop.
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (sender, e) =>
        {
            // Only modal forms count, so modeless tips are left alone. A dialog that the answer
            // leaves open is counted again on each later tick.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                answered++;
                answer(dialog);
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            // Disposing stops the timer, so dialogs opened after the action returns get no answer
            // from this lambda.
            timer.Dispose();
        }
        return answered;
    }

    private int DismissingDialogs(Action action)
    {
        return WithDialogs(action, dialog => dialog.Close());
    }

    private void OpenVideo(string path)
    {
        WithDialogs(() => Find<Button>("btnopen").PerformClick(), dialog =>
        {
            // Types the path into the dialog's editable combo box and presses Open, as a user
            // choosing the file would.
            dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
        });
    }

    private AxWindowsMediaPlayer Player
    {
        get { return Find<AxWindowsMediaPlayer>("axwmp"); }
    }

    private static bool TipShown(string text)
    {
        // A tip is recognised by its shape: a form holding one control whose text is the message.
        // Tips close after their delay, so checks come right after the action.
        return Application.OpenForms.Cast<Form>().Any(f => f.Controls.Count == 1 && f.Controls[0].Text == text);
    }

    [Fact]
    public void Start_LoadsAndClosesAndStartsAgain()
    {
        Assert.True(form.Visible);
        Assert.False(form.IsDisposed);
        // A form shown modelessly is disposed by Close, so Dispose sees IsDisposed and skips it.
        form.Close();
        Main second = new Main();
        second.Show();
        Application.DoEvents();
        Assert.True(second.Visible);
        second.Close();
        Assert.True(second.IsDisposed);
    }

    [Fact]
    public void Window_DragsByTopBarAndCloses()
    {
        Panel top = Find<Panel>("pnltop");
        // The bar is pressed at (10, 5), and the form must keep that point under the cursor: (350
        // − 10, 260 − 5) = (340, 255).
        Cursor.Position = new Point(300, 200);
        Send(top, WM_LBUTTONDOWN, 1, new Point(10, 5));
        Cursor.Position = new Point(350, 260);
        Send(top, WM_MOUSEMOVE, 1, new Point(60, 65));
        Assert.Equal(new Point(340, 255), form.Location);
        Send(top, WM_LBUTTONUP, 0, new Point(60, 65));
        // Once the button is up, a move with no button flag must leave the form in place.
        Cursor.Position = new Point(400, 300);
        Send(top, WM_MOUSEMOVE, 0, new Point(60, 45));
        Assert.Equal(new Point(340, 255), form.Location);

        Find<Button>("btncolse").PerformClick();
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void Open_FillsLabelsFromFile()
    {
        OpenVideo(clip.Value);
        Assert.Equal(clip.Value, Find<Label>("lblfname").Text);
        // The size is whole megabytes, from bytes divided by 1024 twice, and the 125 s clip shows
        // as 2 whole minutes.
        Assert.Equal("大小:" + new FileInfo(clip.Value).Length / 1024 / 1024 + "M/时长:2分钟", Find<Label>("lblinfo").Text);
        Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, Player.playState);

        string large = Path.Combine(folder, "large.mp4");
        File.Copy(clip.Value, large);
        using (FileStream stream = new FileStream(large, FileMode.Open))
            stream.SetLength(2500L * 1024 * 1024);
        OpenVideo(large);
        Assert.Equal("大小:2500M/时长:2分钟", Find<Label>("lblinfo").Text);
    }

    [Fact]
    public void PlayPause_ByClickOnVideoAndPageUp()
    {
        OpenVideo(clip.Value);
        // Each click on the video, and each hot key 100 below, toggles between paused and playing.
        Click(Player, new Point(50, 50));
        Assert.Equal(WMPLib.WMPPlayState.wmppsPaused, Player.playState);
        Click(Player, new Point(50, 50));
        Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, Player.playState);
        Send(form, WM_HOTKEY, 100, Point.Empty);
        Assert.Equal(WMPLib.WMPPlayState.wmppsPaused, Player.playState);
        Send(form, WM_HOTKEY, 100, Point.Empty);
        Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, Player.playState);
    }

    [Fact]
    public void MarkTime_ByDownHotkeyAndRightClick()
    {
        TextBox list = Find<TextBox>("txtsetup");
        // With no video opened, hot key 300 adds nothing.
        Send(form, WM_HOTKEY, 300, Point.Empty);
        Assert.Equal("", list.Text);

        OpenVideo(clip.Value);
        Player.Ctlcontrols.pause();
        // While paused the position stays where it was set. 5.7 s is listed as 00:05, so seconds
        // are cut, not rounded.
        Player.Ctlcontrols.currentPosition = 5.7;
        Send(form, WM_HOTKEY, 300, Point.Empty);
        Assert.Equal("00:05", list.Text);
        Player.Ctlcontrols.currentPosition = 69;
        // The second mark closes the pair with ~ on the same line.
        Send(form, WM_HOTKEY, 300, Point.Empty);
        Assert.Equal("00:05~01:09", list.Text);
        Player.Ctlcontrols.currentPosition = 72;
        // A right click on pnlbtm also marks, and 72 s starts a new line as 01:12.
        Click(Find<Control>("pnlbtm"), new Point(5, 5), true);
        Assert.Equal("00:05~01:09\r\n01:12", list.Text);
    }

    [Fact]
    public void ListSummary_CountsValidLines()
    {
        Find<TextBox>("txtsetup").Text = "00:02~00:05\r\n00:08~00:12\r\n00:20~00:10";
        Assert.Equal("剪辑总时长:00:07\r\n", Find<Label>("lblcutinfo1").Text);
        Assert.Equal("剪辑个数:2/3", Find<Label>("lblcutinfo2").Text);
    }

    [Fact]
    public void Preview_SeeksToClickedLineStart()
    {
        OpenVideo(clip.Value);
        Player.Ctlcontrols.pause();
        Find<CheckBox>("chkprvw").Checked = true;
        TextBox list = Find<TextBox>("txtsetup");
        list.Text = "00:02~00:05\r\n00:08~00:12\r\n03:00~03:10\r\n0a:00~00:10";
        // Each line is 11 characters plus \r\n, so the lines start at indexes 0, 13, 26 and 39.
        // Index 15 falls in 00:08~00:12, so the player seeks to 8 s and stays paused.
        Click(list, list.GetPositionFromCharIndex(15) + new Size(2, 2));
        Assert.InRange(Player.Ctlcontrols.currentPosition, 8, 8.5);
        Assert.Equal(WMPLib.WMPPlayState.wmppsPaused, Player.playState);

        // Index 28 is in 03:00~03:10, which lies past the 125 s clip, and index 41 is in the
        // malformed 0a:00 line. Each raises one dialog and leaves the position at 8 s.
        Assert.Equal(1, DismissingDialogs(() => Click(list, list.GetPositionFromCharIndex(28) + new Size(2, 2))));
        Assert.Equal(1, DismissingDialogs(() => Click(list, list.GetPositionFromCharIndex(41) + new Size(2, 2))));
        Assert.InRange(Player.Ctlcontrols.currentPosition, 8, 8.5);
    }

    [Fact]
    public void Destination_FolderDialogFillsBox()
    {
        WithDialogs(() => Find<Button>("btnsdestfolder").PerformClick(), dialog =>
        {
            // Selects the Personal node under the first root and confirms with OK.
            TreeView tree = dialog.Controls.OfType<TreeView>().First();
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Personal");
            dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
        });
        Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Find<TextBox>("txtdestfolder").Text);
    }

    private void SetUpCut(string destination, string list)
    {
        OpenVideo(clip.Value);
        Find<TextBox>("txtdestfolder").Text = destination;
        Find<TextBox>("txtsetup").Text = list;
    }

    [Fact]
    public void Split_CutsEachLineIntoNumberedFiles()
    {
        // Pieces are numbered from 0 in list order and last 3 s and 4 s.
        SetUpCut(folder, "00:02~00:05\r\n00:08~00:12");
        Find<Button>("btnvideosplit").PerformClick();
        Assert.InRange(Duration(Path.Combine(folder, "0.mp4")), 2.8, 3.2);
        Assert.InRange(Duration(Path.Combine(folder, "1.mp4")), 3.8, 4.2);
        Assert.True(TipShown("分割完成"));
    }

    [Fact]
    public void CutAndMerge_JoinsPiecesAndRemovesThem()
    {
        SetUpCut(folder, "00:02~00:05\r\n00:08~00:12");
        // The merge raises one dialog. Its result, the source name with a -cut suffix, lasts 3 s +
        // 4 s = 7 s and is the folder's only file, so the pieces are removed.
        Assert.Equal(1, DismissingDialogs(() => Find<Button>("btnvideocut").PerformClick()));
        Assert.InRange(Duration(Path.Combine(folder, "mediacut-clip-cut.mp4")), 6.8, 7.2);
        Assert.Equal(new[] { "mediacut-clip-cut.mp4" }, Directory.GetFiles(folder).Select(Path.GetFileName));

        Find<TextBox>("txtsetup").Text = "01:00~01:05";
        // A single line raises no dialog, and its 5 s output replaces the earlier merged file.
        Assert.Equal(0, DismissingDialogs(() => Find<Button>("btnvideocut").PerformClick()));
        Assert.InRange(Duration(Path.Combine(folder, "mediacut-clip-cut.mp4")), 4.8, 5.2);
        Assert.Equal(new[] { "mediacut-clip-cut.mp4" }, Directory.GetFiles(folder).Select(Path.GetFileName));
    }

    [Fact]
    public void CutAndMerge_LeavesPiecesOfAnEarlierSplit()
    {
        string other = Path.Combine(folder, "split");
        Directory.CreateDirectory(other);
        SetUpCut(other, "00:02~00:05\r\n00:08~00:12");
        Find<Button>("btnvideosplit").PerformClick();
        Find<TextBox>("txtdestfolder").Text = folder;
        // Pieces that a split left in another folder must survive a merge written elsewhere.
        DismissingDialogs(() => Find<Button>("btnvideocut").PerformClick());
        Assert.True(File.Exists(Path.Combine(other, "0.mp4")));
        Assert.True(File.Exists(Path.Combine(other, "1.mp4")));
    }

    [Fact]
    public void Cut_RefusesWithoutVideoFolderOrValidList()
    {
        Action clickBoth = () =>
        {
            Find<Button>("btnvideosplit").PerformClick();
            Find<Button>("btnvideocut").PerformClick();
        };
        Find<TextBox>("txtdestfolder").Text = folder;
        Find<TextBox>("txtsetup").Text = "00:02~00:05";
        // No video has been opened yet, so both buttons refuse with the same tip that an empty
        // destination gets below.
        clickBoth();
        Assert.True(TipShown("请选择剪辑文件或保存位置"));
        SetUpCut("", "00:02~00:05");
        clickBoth();
        SetUpCut(folder, "");
        clickBoth();
        Assert.True(TipShown("请填写分割参数"));
        SetUpCut(folder, "00:02~00:05\r\n00:09~00:03");
        clickBoth();
        Assert.True(TipShown("分割参数有错误"));
        // No refused cut may leave any file or folder behind.
        Assert.Empty(Directory.GetFileSystemEntries(folder));
    }

    [Fact]
    public void Cut_NamesListRowOfBadLine()
    {
        // Rows are counted from 1 including blank ones, and the line with the leading space, row
        // 3, is the one named.
        SetUpCut(folder, "\r\n\r\n 00:02~00:05");
        foreach (string button in new[] { "btnvideosplit", "btnvideocut" })
        {
            string message = null;
            WithDialogs(() => Find<Button>(button).PerformClick(), dialog =>
            {
                // The message box's text is read from its private field msgbox_text.
                message = (string)dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                dialog.Close();
            });
            Assert.Equal("第3行时间参数有误", message);
        }
    }

    [Fact]
    public void TimeRules()
    {
        // 12:05 is 12 × 60 + 5 = 725, and 1:02:03 is 3600 + 120 + 3 = 3723. Minutes above 59 are
        // accepted, so 75:05 gives 75 × 60 + 5 = 4505.
        Assert.Equal(725, Call("funcTimeToSec", "12:05"));
        Assert.Equal(3723, Call("funcTimeToSec", "1:02:03"));
        Assert.Equal(4505, Call("funcTimeToSec", "75:05"));
        // These give -1: no colon, one-digit seconds, a letter, four parts, and one-digit minutes
        // in the hour form.
        foreach (string bad in new[] { "125", "1:5", "a:05", "1:02:03:04", "1:2:03" })
            Assert.Equal(-1, Call("funcTimeToSec", bad));
        // Minutes are never folded into hours, so 3725 s gives 62:05.
        Assert.Equal("62:05", Call("funcSecToMinSec", 3725));

        TextBox list = Find<TextBox>("txtsetup");
        // addtext starts a pair, closes it with ~, then begins the next pair on a new line.
        Call("addtext", "01:05");
        Assert.Equal("01:05", list.Text);
        Call("addtext", "02:10");
        Assert.Equal("01:05~02:10", list.Text);
        Call("addtext", "03:00");
        Assert.Equal("01:05~02:10\r\n03:00", list.Text);
    }
}
