/*
 * Lets the user play a video in an embedded Windows Media Player control, mark start and end times
 * as "m:ss~m:ss" lines in a text box, then cut each range out with ffmpeg. Time marks come from a
 * global hotkey or a right-click on the bottom panel; both floor the play position to whole
 * seconds and pass it through addtext. Each edit of the text recounts valid ranges into
 * lblcutinfo2, and the cut and split handlers read that label back as their validity gate.
 * Segments are written as numbered files in the chosen folder; the cut-and-merge path then joins
 * them with ffmpeg's concat demuxer through a list file and deletes the segments. Static fields
 * carry the current ffmpeg process, its last command line and the pending segment paths between
 * these calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace MediaCut
{
    public partial class Main : Form
    {

        #region 事件区

        /// <summary>
        /// Builds the borderless form; moving, minimizing, closing and maximizing are handled by
        /// the handlers below instead of a system title bar.
        /// </summary>
        public Main()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 键盘全局热键信息
        /// </summary>
        public enum KeyModifiers
        {
            /// <summary>
            /// Values are the Win32 modifier flags that RegisterHotKey takes in its control
            /// argument; they combine with bitwise OR, and 0 (as passed in Main_Load) means the key
            /// alone.
            /// </summary>
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }
        [DllImport("user32")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, uint control, Keys vk);

        [DllImport("user32")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// Declares the user32 keybd_event function, which synthesizes a key press or release.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern void keybd_event(Keys bVk, byte bScan, int dwFlags, int dwExtraInfo);//引用SendKey API

        /// <summary>
        /// Start time of the segment being cut, in "HH:MM:SS" form.
        /// </summary>
        private static string startsplitetime;
        /// <summary>
        /// The ffmpeg process currently running; BeginSpilt and BeginMerge each replace, wait for
        /// and dispose it.
        /// </summary>
        private static System.Diagnostics.Process p = null;
        /// <summary>
        /// Command line of the last ffmpeg run, appended to txtdebug after each run.
        /// </summary>
        private static string debugarguments;
        /// <summary>
        /// Segment files made by btnvideocut_Click, removed by delFile once the merged output
        /// exists.
        /// </summary>
        private static List<string> delfilenames = new List<string>();

        /// <summary>
        /// True while the left button is held on the form or top panel, so MouseMove drags the
        /// window.
        /// </summary>
        private bool leftFlag;
        /// <summary>
        /// Cursor position inside the grabbed control at mouse-down, subtracted from the screen
        /// cursor while dragging.
        /// </summary>
        private Point mouseOff;
        /// <summary>
        /// Path of the opened video; an empty string means nothing is loaded, and the hotkeys,
        /// preview and cut handlers all stop early on it.
        /// </summary>
        private string filename = "";
        /// <summary>
        /// Used here only to show short error and success tips.
        /// </summary>
        private Sunny.UI.UIPage page = new Sunny.UI.UIPage();
        public bool isMouseEnter = false;

        /// <summary>
        /// 加载热键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_Load(object sender, EventArgs e)
        {
            // Hotkey id 100 is Page Up and id 300 is Down Arrow, both without modifiers; they are
            // system-wide, so they reach this window even when another program has focus, and
            // WndProc tells them apart by id.
            RegisterHotKey(this.Handle, 100, 0, Keys.Prior);
            RegisterHotKey(this.Handle, 300, 0, Keys.Down);
            //屏蔽播放控件的错误窗口弹出
            axwmp.settings.enableErrorDialogs = false;
        }
        /// <summary>
        /// 热键事件
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Win32 WM_HOTKEY message; its WParam carries the id given to RegisterHotKey.
            const int WM_HOTKEY = 0x0312;
            switch (m.Msg)
            {
                case WM_HOTKEY:
                    // With no video loaded the message returns here without reaching base.WndProc.
                    if (filename == "")
                        return;
                    // Page Up toggles pause and play; other states such as stopped are left as
                    // they are.
                    if (m.WParam.ToString().Equals("100"))
                    {
                        if (axwmp.playState == WMPLib.WMPPlayState.wmppsPaused) axwmp.Ctlcontrols.play();
                        else
                        if (axwmp.playState == WMPLib.WMPPlayState.wmppsPlaying) axwmp.Ctlcontrols.pause();
                    }
                    if (m.WParam.ToString().Equals("300"))
                    {
                        // Floors the play position to whole seconds, e.g. 65.8 becomes 65,
                        // formatted as "01:05" and added to the text as a start or end mark.
                        int ts = (int)Math.Floor(axwmp.Ctlcontrols.currentPosition);
                        string str = this.funcSecToMinSec(ts);
                        this.addtext(str);
                    }
                    break;
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// 窗体关闭时注销热键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            //窗体关闭时注销热键
            UnregisterHotKey(this.Handle, 100);
            // Ids must match those registered in Main_Load.
            UnregisterHotKey(this.Handle, 300);

        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncolse_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// 窗体移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_MouseMove(object sender, MouseEventArgs e)
        {
            // Window position is the screen cursor minus the grab offset, e.g. grabbed at (40,10)
            // with the cursor at (500,300) puts the window at (460,290).
            if (leftFlag)
            {
                Point p = Control.MousePosition;
                p.Offset(-mouseOff.X, -mouseOff.Y);
                this.Location = p;
            }
        }
        /// <summary>
        /// 鼠标抬起了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
                leftFlag = false;
        }
        /// <summary>
        /// 窗体按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key press also ends any drag in progress.
            leftFlag = false;
        }
        /// <summary>
        /// 窗口按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; e.X and e.Y are relative to the clicked control,
            // which lines up with the form because the top panel sits at its origin and the form
            // has no border.
            if (e.Button == MouseButtons.Left)
            {
                mouseOff = new Point(e.X, e.Y);

                leftFlag = true;

            }
        }
        /// <summary>
        /// 鼠标进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_MouseEnter(object sender, EventArgs e)
        {
            isMouseEnter = true;
        }
        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_MouseLeave(object sender, EventArgs e)
        {

            isMouseEnter = false;
        }
        /// <summary>
        /// 双击窗体全屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnltop_DoubleClick(object sender, EventArgs e)
        {

            // A minimized window matches neither branch and is left alone.
            if (this.WindowState == FormWindowState.Maximized)
            {

                this.WindowState = FormWindowState.Normal;

            }

            else if (this.WindowState == FormWindowState.Normal)
            {

                this.WindowState = FormWindowState.Maximized;
            }
        }
        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnopen_Click(object sender, EventArgs e)
        {
            try
            {

                OpenFileDialog dlg = new OpenFileDialog();
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Sets the gate field before loading; setting URL makes the player open the
                    // file, and playback start later fills the info labels in
                    // axwmp_PlayStateChange.
                    filename = dlg.FileName;
                    axwmp.URL = filename;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 预览点击切换时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtsetup_Click(object sender, EventArgs e)
        {
            // Seeks the player to the start of the line the caret is on, but only with a video
            // loaded and the preview box checked.
            if (filename == "") return;
            if (!chkprvw.Checked) return;
            string pstr = @"^([0-9]+:[0-5]\d)";
            string[] mybuffer = txtsetup.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            // Walks lines to turn the caret offset into a row, counting 2 extra characters for
            // each "\r\n"; e.g. with "01:05~01:20\r\n02:00~02:30" and caret 15, the first line
            // consumes 13 leaving 2, so row 1 is chosen.
            int ipos = txtsetup.SelectionStart;
            int rowindex = 0;
            foreach (string s in mybuffer)
            {
                if (ipos >= s.Length + 2)
                {
                    ipos = ipos - s.Length - 2;
                    rowindex++;
                }
                else break;
                
            }
            // Lines without a '~' after at least one character are ignored without a message.
            if (mybuffer[rowindex].Trim() == "" || mybuffer[rowindex].IndexOf('~') < 1)
                return;
            string[] ttimes = mybuffer[rowindex].Split('~');
            // The pattern anchors only at the start, requiring digits, a colon and two digits with
            // the first being 0-5, so "1:05" passes and "1:65" does not.
            if (!Regex.IsMatch(ttimes[0],pstr) || !Regex.IsMatch(ttimes[1],pstr))
            {
                MessageBox.Show("第"+(rowindex+1).ToString()+"行时间参数有误");
                return;
            }
            
            int frontsec =funcTimeToSec(ttimes[0]);
            if (frontsec > axwmp.currentMedia.duration)
            {
                MessageBox.Show("时间参数错误,超过视频时长");
                return;
            }
            // Seeks to whole seconds from the start side of the range only.
            axwmp.Ctlcontrols.currentPosition = frontsec;
            // When paused, a brief play then pause makes the player show the frame at the new
            // position.
            if (axwmp.playState == WMPLib.WMPPlayState.wmppsPaused)
            {
                axwmp.Ctlcontrols.play();
                Thread.Sleep(1);
                axwmp.Ctlcontrols.pause();
            }
        }
        /// <summary>
        /// 文本变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtsetup_TextChanged(object sender, EventArgs e)
        {
            // Recomputes the summary labels on every edit; the cut and split handlers rely on
            // lblcutinfo2 being current.
            string str = txtsetup.Text;
            // Empty lines are dropped here, so the denominator shown in lblcutinfo2 counts only
            // lines with content, including lines that hold no range.
            string[] mybuffer = str.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            int totalseconds = 0;
            int i = 0;
            foreach (string s in mybuffer)
            {
                if (s.Trim() == "" || s.IndexOf('~') < 1)
                    continue;
                string[] ttimes = s.Split('~');
                // A line with more than one '~' ends the scan, so later lines are not counted and
                // the counts can no longer match.
                if (ttimes.Length != 2) break;
                // A line counts only when both sides parse and the end is after the start; e.g.
                // "01:05~01:20" adds 15 seconds, while "02:00~01:50" adds nothing yet still counts
                // in the total.
                if (funcTimeToSec(ttimes[1])>-1 && funcTimeToSec(ttimes[0])>-1 && funcTimeToSec(ttimes[1]) - funcTimeToSec(ttimes[0]) >0)
                {
                    totalseconds += funcTimeToSec(ttimes[1]) - funcTimeToSec(ttimes[0]);
                    i ++;
                }
                    
            }
            lblcutinfo1.Text = "剪辑总时长:"+ funcSecToMinSec(totalseconds)+"\r\n";
            // Written as "valid/total", e.g. "1/2"; the cut and split handlers refuse to run
            // unless both numbers are equal.
            this.lblcutinfo2.Text = "剪辑个数:" + i.ToString() +"/"+ mybuffer.Length.ToString();
        }
        /// <summary>
        /// 传递字符串，把该字符添加到文本框
        /// </summary>
        /// <param name="send"></param>
        private void addtext(string send)
        {

            // Decides from the last line whether the new mark starts a range, ends it or starts a
            // new line; surrounding spaces and line breaks are trimmed first.
            string str = txtsetup.Text.Trim(new char[] { '\r', '\n',' '});
            string lineval = "";
            // Without any line break the whole text is the last line.
            if (str.LastIndexOf("\r\n") < 0) lineval = str;
            if (str.LastIndexOf("\r\n") > 0) lineval = str.Substring(str.LastIndexOf("\r\n") + 2, str.Length - str.LastIndexOf("\r\n")-2);
            // A last line with two or more colons is a finished range such as "01:05~01:20", so
            // the mark begins a new line.
            if (lineval.IndexOf(":") > 0 && lineval.LastIndexOf(":") > lineval.IndexOf(":")) txtsetup.Text = str + "\r\n" + send;
            // A last line with exactly one colon holds only a start, e.g. "01:05", so the mark
            // closes the range as "01:05~01:20".
            if (lineval.IndexOf(":") > 0 && lineval.LastIndexOf(":") == lineval.IndexOf(":")) 
                txtsetup.Text = str + "~" + send;
            // An empty last line takes the mark as is; a last line whose first colon is at index 0
            // matches no branch and the text stays unchanged.
            if (lineval.IndexOf(":") < 0) txtsetup.Text = str +  send;

        }

        /// <summary>
        /// 选择存储目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnsdestfolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择文件夹";
            if (dialog.ShowDialog() == DialogResult.OK)
            {

                string foldPath = dialog.SelectedPath;
                this.txtdestfolder.Text = foldPath;
            }
        }

        /// <summary>
        /// 视频剪辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnvideocut_Click(object sender, EventArgs e)
        {
            // Needs both a loaded video and a destination folder.
            if (txtdestfolder.Text.Trim() == "" || filename == "")
            {
                this.page.ShowErrorTip("请选择剪辑文件或保存位置", 1000, true);
                return;
            }
            if (txtsetup.Text.Trim() == "")
            {
                this.page.ShowErrorTip("请填写分割参数", 1000, true);
                return;
            }                    
            //检测参数合法性
            string str1 = lblcutinfo2.Text.Replace("剪辑个数:", "");
            // Reads back the "valid/total" counts that txtsetup_TextChanged wrote; any line that
            // is not a valid increasing range makes them differ and stops the cut.
            string[] checkok = str1.Split('/');
            if (checkok.Length != 2){
                this.page.ShowErrorTip("分割参数有错误", 1000, true);
                return;
            }
            if (checkok[0].Trim() != checkok[1].Trim())
            {
                this.page.ShowErrorTip("分割参数有错误", 1000, true);
                return;
            }
            //检测无误继续
            string str = txtsetup.Text;
            // Splits without dropping empty entries so Array.IndexOf below gives the 1-based line
            // number shown in messages.
            string[] mybuffer = str.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            string pstr = @"^([0-9]+:[0-5]\d)";
            int i = 0, seconds;
            // Final output is the source name with "-cut" before the extension, e.g. "clip.mp4"
            // becomes "clip-cut.mp4" in the destination folder.
            string umergefilename = Path.GetFileNameWithoutExtension(filename) + "-cut" + Path.GetExtension(filename);
            umergefilename = Path.Combine(txtdestfolder.Text, umergefilename);
            string txtstr = "";//合并的txt文本
            string dfilename = "";
            foreach (string s in mybuffer)
            {
                if (s == "") continue;
                if (s.Trim() == "" || s.IndexOf('~') < 1)
                    continue;
                string[] ttimes = s.Split('~');
                if (!Regex.IsMatch(ttimes[0],pstr) || !Regex.IsMatch(ttimes[1],pstr))
                {
                    MessageBox.Show("第" + (Array.IndexOf(mybuffer, s) + 1).ToString()+"行时间参数有误");
                    return ;
                }
                //转换成时间
                ttimes[0] = funcSecToTime(funcTimeToSec(ttimes[0]));
                // Both sides go through seconds and back to "HH:MM:SS" so DateTime.Parse and
                // ffmpeg get a uniform format, e.g. "62:05" becomes "01:02:05".
                ttimes[1] = funcSecToTime(funcTimeToSec(ttimes[1]));
                DateTime  S_time = DateTime.Parse(ttimes[0]); 
                DateTime E_time = DateTime.Parse(ttimes[1]);
                TimeSpan duration = E_time - S_time; 
                // The end field is replaced by the length in seconds, since ffmpeg's -t takes a
                // duration rather than an end time; e.g. 01:05 to 01:20 gives "15".
                ttimes[1]= duration.TotalSeconds.ToString();
                //检测是否为整数
                seconds = 0;
                // A non-positive length, meaning the end is not after the start, stops the whole
                // run at this line.
                int.TryParse(ttimes[1], out seconds);
                if (!(seconds>0))
                {
                    MessageBox.Show("第" + (Array.IndexOf(mybuffer, s) + 1).ToString() + "行时间参数有错误");
                    return;
                }
                
                // Segments are named by index with the source extension, e.g. 0.mp4, 1.mp4; the
                // split command has no -y flag, so an existing file of that name is removed first.
                dfilename = Path.Combine(txtdestfolder.Text, i.ToString() + Path.GetExtension(filename));
                if (File.Exists(dfilename))
                    File.Delete(dfilename);
                // Recorded so delFile can remove the segment after merging.
                delfilenames.Add(dfilename);
                startsplitetime = ttimes[0];


                // Runs ffmpeg for this segment and returns only after it has exited, so segments
                // are made one after another.
                BeginSpilt(filename, dfilename, startsplitetime, ttimes[1]);
                // Builds one concat-list line per segment, e.g. file 'D:\out\0.mp4'.
                txtstr += "file '"+dfilename +"'\r\n";
                txtdebug.Text += debugarguments+"\r\n";
                i++;
            }
            // The list file must exist before BeginMerge runs, since the merge command reads it by
            // name.
            madeTxt(txtstr);
            // Several segments are joined by ffmpeg; a single segment is simply renamed to the
            // output name, replacing any file already there.
            if (i>1)
             BeginMerge(umergefilename);
            else
            {
                if (File.Exists(umergefilename)) File.Delete(umergefilename);
                   File.Move(dfilename,umergefilename);
            }
            // A renamed segment no longer exists at its old path, so this deletion skips it and
            // the output survives.
            delFile(delfilenames);
            txtdebug.Text += debugarguments + "\r\n";
        }
        /// <summary>
        /// FFmpeg开始分割
        /// </summary>
        /// <param name="sfilename"></param>
        /// <param name="dfilename"></param>
        private static void BeginSpilt(string sfilename, string dfilename,string starttime,string splitetime)
        {
            // Starts ffmpeg with -ss before -i, so seeking happens on the input, -t limits the
            // output to the given seconds, and -c copy copies streams without re-encoding.
            p = new System.Diagnostics.Process();
            //设置要启动的进程
            p.StartInfo.FileName = "ffmpeg.exe";
            //等价于 "ffmpeg -ss 00:11:08 -t 00:01:09 -i 20210626211616506460.mp4 -c copy  20210626211616506460_02.mp4"
            p.StartInfo.Arguments = (" -ss " + starttime + " -t " + splitetime + " -i \"" + sfilename
                + "\" -c copy \"" + dfilename + "\"");
            // The arguments already start with a space, so this reads as a full command line.
            debugarguments = "ffmpeg.exe" + p.StartInfo.Arguments;
            //是否自动输出
            p.StartInfo.CreateNoWindow = true;
            // Shell execution must be off for the standard streams to be redirected.
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            //开始执行
            p.Start();

            p.StandardInput.AutoFlush = true;
            // Reads both streams asynchronously with no handlers attached, draining ffmpeg's
            // output so full pipes cannot stall it before exit.
            p.BeginOutputReadLine();//开始异步读取
            p.BeginErrorReadLine();//开始异步读取
            // Blocks the calling handler, and so the form, until ffmpeg finishes.
            p.WaitForExit();

            p.Close();
            p.Dispose();
        }

        /// <summary>
        /// FFmpeg开始合并
        /// </summary>
        /// <param name="dfilename"></param>
        private static void BeginMerge( string dfilename)
        {
            // Runs the concat demuxer on pinpan.txt, resolved against the current working
            // directory as madeTxt wrote it; -safe 0 lets the list hold absolute paths, and -y
            // overwrites an existing output.
            p = new System.Diagnostics.Process();
            //设置要启动的进程
            p.StartInfo.FileName = "ffmpeg.exe";
            //等价于 ffmpeg -f concat -safe 0  -i "pinpan.txt"  -c copy -y "grezzo3/6.mp4"
            p.StartInfo.Arguments = (" -f concat -safe 0  -i  pinpan.txt -c copy -y \"" + dfilename + "\"");
            // Unlike BeginSpilt, stores only the arguments, without the program name.
            debugarguments = p.StartInfo.Arguments;
            //是否自动输出
            p.StartInfo.CreateNoWindow = true;
            // Same stream setup and blocking wait as BeginSpilt.
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            //开始执行
            p.Start();

            p.StandardInput.AutoFlush = true;
            p.BeginOutputReadLine();//开始异步读取
            p.BeginErrorReadLine();//开始异步读取
            p.WaitForExit();

            p.Close();
            p.Dispose();

            // Shown only after ffmpeg has exited, whatever its result.
            MessageBox.Show("合并完成");

        }

        /// <summary>
        /// 制造合并
        /// </summary>
        /// <param name="info"></param>
        private void madeTxt(string info)
        {
            // Relative name, so the file lands in the process's current directory, the same place
            // BeginMerge reads it from; any earlier list is deleted so CreateNew succeeds.
            string txt = "pinpan.txt";
            if (File.Exists(txt)) { File.Delete(txt); }  
            FileStream fs1 = new FileStream(txt, FileMode.CreateNew);
            StreamWriter sw = new StreamWriter(fs1);
            sw.Write(info);//开始写入值
            sw.Flush();
            sw.Close();

        }
        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="delfilenames"></param>
        private void delFile(List<string> delfilenames)
        {
            // Files that are already gone are skipped.
            foreach (string s in delfilenames)
            {
                if (File.Exists(s))
                { File.Delete(s); }
            }
            // Empties the shared static list so the next cut starts with no pending paths.
            delfilenames.Clear();
        }
        /// <summary>
        /// 仅分割
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnvideosplit_Click(object sender, EventArgs e)
        {
            // Same validation and per-line segment cutting as btnvideocut_Click, but the numbered
            // segments stay in the folder and nothing is merged.
            if (txtdestfolder.Text.Trim() == "" || filename == "")
            {
                this.page.ShowErrorTip("请选择剪辑文件或保存位置", 1000, true);
                return;
            }
            if (txtsetup.Text.Trim() == "")
            {
                this.page.ShowErrorTip("请填写分割参数", 1000, true);
                return;
            }                    
            //检测参数合法性
            string str1 = lblcutinfo2.Text.Replace("剪辑个数:", "");
            string[] checkok = str1.Split('/');
            if (checkok.Length != 2){
                this.page.ShowErrorTip("分割参数有错误", 1000, true);
                return;
            }
            if (checkok[0].Trim() != checkok[1].Trim())
            {
                this.page.ShowErrorTip("分割参数有错误", 1000, true);
                return;
            }
            //检测无误继续
            string str = txtsetup.Text;
            // Kept with empty entries so the line numbers in messages match the text box.
            string[] mybuffer = str.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            string pstr = @"^([0-9]+:[0-5]\d)";
            int i = 0, seconds;
            string umergefilename = Path.GetFileNameWithoutExtension(filename) + "-cut" + Path.GetExtension(filename);
            umergefilename = Path.Combine(txtdestfolder.Text, umergefilename);
            string txtstr = "";//合并的txt文本
            string dfilename = "";
            foreach (string s in mybuffer)
            {
                if (s == "") continue;
                if (s.Trim() == "" || s.IndexOf('~') < 1)
                    continue;
                string[] ttimes = s.Split('~');
                if (!Regex.IsMatch(ttimes[0], pstr) || !Regex.IsMatch(ttimes[1], pstr))
                {
                    MessageBox.Show("第" + (Array.IndexOf(mybuffer, s) + 1).ToString() + "行时间参数有误");
                    return;
                }
                //转换成时间
                ttimes[0] = funcSecToTime(funcTimeToSec(ttimes[0]));
                ttimes[1] = funcSecToTime(funcTimeToSec(ttimes[1]));
                DateTime S_time = DateTime.Parse(ttimes[0]);
                DateTime E_time = DateTime.Parse(ttimes[1]);
                TimeSpan duration = E_time - S_time;
                ttimes[1] = duration.TotalSeconds.ToString();
                //检测是否为整数
                seconds = 0;
                int.TryParse(ttimes[1], out seconds);
                if (!(seconds > 0))
                {
                    MessageBox.Show("第" + (Array.IndexOf(mybuffer, s) + 1).ToString() + "行时间参数有错误");
                    return;
                }

                // Segments overwrite same-named files from an earlier run, since existing ones are
                // deleted first.
                dfilename = Path.Combine(txtdestfolder.Text, i.ToString() + Path.GetExtension(filename));
                if (File.Exists(dfilename))
                    File.Delete(dfilename);
                startsplitetime = ttimes[0];


                BeginSpilt(filename, dfilename, startsplitetime, ttimes[1]);
                txtstr += "file '" + dfilename + "'\r\n";
                txtdebug.Text += debugarguments + "\r\n";
                i++;
            }

            // Reached only when every line passed; a bad line returns early with a message box
            // instead.
            this.page.ShowSuccessTip("分割完成", 1000, true);

        }
        #endregion

        #region 重写窗体控制
        /// <summary>
        /// 点击视频开始播放和暂停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axwmp_ClickEvent(object sender, AxWMPLib._WMPOCXEvents_ClickEvent e)
        {
            // A click on the video toggles between playing and paused, mirroring hotkey id 100.
            if (axwmp.playState == WMPLib.WMPPlayState.wmppsPaused) axwmp.Ctlcontrols.play();
            else
            if (axwmp.playState == WMPLib.WMPPlayState.wmppsPlaying) axwmp.Ctlcontrols.pause();
        }
        /// <summary>
        /// 转换秒为时分秒格式
        /// </summary>
        /// <param name="sec"></param>
        /// <returns></returns>
        private string funcSecToTime(int sec)
        {
            // Formats seconds as "HH:MM:SS" for ffmpeg and DateTime.Parse, e.g. 3725 gives
            // "01:02:05".
            TimeSpan ts = new TimeSpan(0, 0, sec);

            // Uses the TimeSpan hours component, which holds only the hours within a day.
            return (ts.Hours.ToString("00") + ':' + ts.Minutes.ToString("00") + ':' + ts.Seconds.ToString("00"));
        }

        /// <summary>
        /// 转换为分秒格式
        /// </summary>
        /// <param name="sec"></param>
        /// <returns></returns>
        private string funcSecToMinSec(int sec)
        {
            // Formats seconds as minutes and seconds with hours folded into minutes, e.g. 3725
            // gives "62:05"; this is the form written into the text box.
            TimeSpan ts = new TimeSpan(0, 0, sec);
            // Minutes are padded to at least two digits and can grow past them, e.g. "125:00".
            string str1 =(ts.Hours * 60+ts.Minutes).ToString("00");
            return (str1 + ':' + ts.Seconds.ToString("00"));
        }
        /// <summary>
        /// 转换为整
        /// </summary>
        /// <param name="stime"></param>
        /// <returns></returns>
        private int funcTimeToSec(string stime)
        {
            // Parses "m:ss" or "h:mm:ss" into seconds and returns -1 for anything else; callers
            // treat -1 as invalid.
            int idex = stime.IndexOf(':');
            if (idex < 0)
                return -1;
            
            string[] strarray = stime.Split(':');
            // Two parts are minutes and seconds, e.g. "2:05" gives 125, and the seconds must be
            // two characters, so "2:5" gives -1.
            if (strarray.Length ==2)
            {
                if (strarray[1].Trim().Length != 2) return -1;
                int minutes, seconds;
                if (int.TryParse(strarray[0], out minutes) && int.TryParse(strarray[1], out seconds))
                    return (minutes * 60 + seconds);
                else
                    return -1;
                        
            }
            
            else if (strarray.Length == 3)
            {
                // Three parts are hours, minutes and seconds, e.g. "1:02:05" gives 3725; here the
                // two-character rule applies to the minutes field.
                if (strarray[1].Trim().Length != 2) return -1;
                int minutes, seconds ,hours;
                if (int.TryParse(strarray[0], out hours) && int.TryParse(strarray[1], out minutes) && int.TryParse(strarray[2], out seconds))
                    return (hours*3600+minutes * 60 + seconds);
                else
                    return -1;
            }
            else
            {
                // Four or more parts are rejected.
                return -1;
            }
        }
        /// <summary>
        /// 当视频播放状态改变的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axwmp_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            // Fills the info labels each time playback starts, when media details are available.
            if (e.newState == (int)WMPLib.WMPPlayState.wmppsPlaying)//当视频处于播放状态的时候
            {
                if (axwmp.currentMedia != null)//这个是判断当前播放列表中是否有选中的视频
                {
                    lblfname.Text = filename;
                    // Size is the FileSize item info divided down to whole megabytes and duration
                    // is truncated to whole minutes, e.g. 157286400 bytes and 610.4 seconds show
                    // as 150M and 10 minutes.
                    string str = "大小:" + long.Parse(axwmp.currentMedia.getItemInfo("FileSize")) / 1024/1024 + "M/"
                      + "时长:" + (int)axwmp.currentMedia.duration / 60 + "分钟";
                    lblinfo.Text = str;
                }

            }
        }
        /// <summary>
        /// 右键传入时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlbtm_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click on the bottom panel adds a time mark exactly as hotkey id 300 does.
            if (e.Button == MouseButtons.Right)
            {
                // Unlike the hotkey, this path does not check that a video is loaded.
                int ts = (int)Math.Floor(axwmp.Ctlcontrols.currentPosition);
                string str = this.funcSecToMinSec(ts);
                this.addtext(str);
            }
        }

        #endregion




        /// <summary>
        /// Declares user32 SendMessage with an integer window handle and unsigned message
        /// parameters.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]

        static extern int SendMessage(int hWnd, int wMsg, uint wParam, uint lParam);
    }
}
