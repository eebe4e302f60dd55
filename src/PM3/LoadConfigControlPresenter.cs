/*
 * Sends a receiver configuration file over the view's serial stream one line at a time, echoing
 * progress into the view, then re-queries the receiver's settings. The constructor saves the
 * stream's IgnoreTimeout flag, forces it on and starts a 250 ms timer. The first tick after the
 * view reports Started stops the timer and runs the whole upload on the UI thread. The close
 * buttons and control box stay off until the upload finishes, and each subscribed close handler
 * puts the saved IgnoreTimeout value back.
 */
using System;

using System.Windows.Forms;
using CommonCode;

namespace PM3
{
    public class LoadConfigControlPresenter
    {
        ILoadConfigControlView view;
        GPSDatabase db = GPSDatabase.Instance;
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

        /// <summary>
        /// Holds IgnoreTimeout as it was before the constructor forced it on; the close handlers
        /// restore it.
        /// </summary>
        bool saveIgnoreTimeoutState;

        public LoadConfigControlPresenter(ILoadConfigControlView View)
        {
            this.view = View;

            //设置按钮不可用
            view.buttonClose_Enabled = false;
            view.buttonDisconnectClose_Enabled = false;

            this.view.buttonCloseClick += new EventHandler(view_buttonCloseClick);
            this.view.buttonDisconnectCloseClick += new EventHandler(view_buttonDisconnectCloseClick);

            saveIgnoreTimeoutState = view.SerialConnection.Stream.IgnoreTimeout;
            view.SerialConnection.Stream.IgnoreTimeout = true;

            // Polls rather than starting at once; the upload begins from a tick only after
            // view.Started is true.
            timer1.Enabled = true;
            timer1.Interval = 250;
            timer1.Tick += new System.EventHandler(timer1_Tick);
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            if (view.Started == true)
            {
                // Disabling before the upload matters because WaitWithEvents pumps messages. A
                // still-running timer could otherwise start a second, nested upload.
                timer1.Enabled = false;
                this.ReadInConfigFile(view.ConfigFileName);
            }
        }

        private void ReadInConfigFile(string filename)
        {
            //隐藏掉close按钮
            view.this_ControlBox = false;
            view.labelStatus_Text = "Reading Config File...";

            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(filename))
                {
                    String line;

                    // Lines starting with ';' are neither sent nor echoed. The check runs on the
                    // untrimmed line, so a ';' line with leading spaces is sent.
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.StartsWith(";") == false)
                        {
                            //如果不是以$开头的line,检查是否为等待命令
                            if (line.Trim().StartsWith("$") == false) 
                            {
                                try
                                {
                                    // A line not starting with '$' is tried as a wait: an optional
                                    // "WAIT," prefix, then a count ending in S, M or H. "wait,2m"
                                    // becomes "2M", then 2, then 120000 ms, echoed as "Waiting 120
                                    // seconds". If parsing fails or the delay is not positive, the
                                    // line falls through and is sent like a command.
                                    string waitText = line.Trim().TrimEnd("\r\n".ToCharArray()).ToUpper();
                                    int _delay = 0;
                                    if (waitText.StartsWith("WAIT,"))
                                    {
                                        waitText = waitText.Substring(5);
                                    }
                                    if (waitText.EndsWith("M"))
                                    {
                                        waitText = waitText.TrimEnd("M".ToCharArray());
                                        _delay = int.Parse(waitText);
                                        _delay = _delay * 60000;
                                    }
                                    else if (waitText.EndsWith("H"))
                                    {
                                        waitText = waitText.TrimEnd("H".ToCharArray());
                                        _delay = int.Parse(waitText);
                                        // The int arithmetic is unchecked. 600H gives
                                        // 2,160,000,000, which is beyond int.MaxValue, so the
                                        // product wraps negative and the line is sent instead of
                                        // waited on.
                                        _delay = _delay * 3600000;
                                    }
                                    else if (waitText.EndsWith("S"))
                                    {
                                        waitText = waitText.TrimEnd("S".ToCharArray());
                                        _delay = int.Parse(waitText);
                                        _delay = _delay * 1000;
                                    }

                                    if (_delay > 0)
                                    {
                                        view.textBoxFileData_Text += "Waiting " + (_delay/1000).ToString() + " seconds...\r\n";
                                        // Pumps UI messages during the wait so the dialog keeps
                                        // repainting; continue skips sending the wait line itself.
                                        WaitWithEvents(_delay);
                                        continue;
                                    }
                                }
                                catch (Exception)
                                {
                                    //不作任何处理
                                }
                            }

                            try
                            {
                                // A write failure still echoes the line, prefixed with an error
                                // marker, and the upload goes on to the next line.
                                this.OnWriteLine(line.Trim());
                            }
                            catch (Exception)
                            {
                                view.textBoxFileData_Text += "ERROR ON LINE: ";
                            }

                            view.textBoxFileData_Text += line.Trim() + "\r\n";
                            //一条一条的写入,直接发送命令，不是写文件
                            System.Threading.Thread.Sleep(500);

                            //等待接收器的响应
                            line = line.Trim().ToUpper();
                            // Every sent line already gets a 500 ms pause. Lines containing JRELAY
                            // get another 6 s and PMVXG another 5 s, and Thread.Sleep blocks the
                            // UI thread throughout.
                            if (line.Contains("JRELAY") == true)
                            {
                                view.textBoxFileData_Text += "Waiting for RELAY command...\r\n";
                                System.Threading.Thread.Sleep(6000);
                            }
                            else if (line.Contains("PMVXG") == true)
                            {
                                view.textBoxFileData_Text += "Waiting for PMVXG command...\r\n";
                                System.Threading.Thread.Sleep(5000);
                            }
                           
                        }
                    }

                    sr.Close();
                }
            } //try block
            catch (Exception)
            {
                // Any exception from opening or reading ends the loop here. The receiver is still
                // re-queried and the buttons enabled below.
                MessageBox.Show("Failed to open file " + filename, " ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            System.Threading.Thread.Sleep(100);

            view.labelStatus_Text = "Re-querying receiver config...";
            // Runs whether or not the file was read completely.
            view.SerialConnection.Configurator.ReQueryReceiverSettings();

            view.labelStatus_Text = "Done.";
            view.buttonClose_Enabled = true;
            view.buttonDisconnectClose_Enabled = true;
            view.this_ControlBox = true;
        }

        void view_buttonCancelClick(object sender, EventArgs e)
        {
            view.SerialConnection.Stream.IgnoreTimeout = saveIgnoreTimeoutState;
            view.FormDialogResult = FormDialogResult.Close;
            view.DialogResult = DialogResult.Cancel;
        }

        void view_buttonCloseClick(object sender, EventArgs e)
        {
            view.SerialConnection.Stream.IgnoreTimeout = saveIgnoreTimeoutState;
            view.FormDialogResult = FormDialogResult.Close;
            view.DialogResult = DialogResult.Cancel;
        }

        void view_buttonDisconnectCloseClick(object sender, EventArgs e)
        {
            view.SerialConnection.Stream.IgnoreTimeout = saveIgnoreTimeoutState;
            // Unlike the Close button, this also closes the serial stream and reports Disconnect
            // through FormDialogResult.
            view.SerialConnection.Stream.Close();
            view.FormDialogResult = FormDialogResult.Disconnect;
            view.DialogResult = DialogResult.Cancel;
        }

        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine( str);
        }

        /// <summary>
        /// Waits in 50 ms steps, calling Application.DoEvents on each one so the UI stays
        /// responsive. The end time is computed in UTC, so local clock adjustments do not change
        /// the wait.
        /// </summary>
        private void WaitWithEvents(int milliseconds)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (DateTime.UtcNow < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

    }
}
