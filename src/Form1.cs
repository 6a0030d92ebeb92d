/*
 * Drives a CAN bus adapter from a Windows Forms window: the constructor fills the option lists and
 * connects, and from then on a background receive thread and, on demand, an auto-send thread
 * exchange frames with the device through the CANbus methods, while button handlers send single
 * frames, set speed and filters, and query status. Both worker threads turn frames into
 * timestamped text lines and push them into the shared list box through Invoke wrappers, often in
 * batches of 13 bracketed by BeginUpdate and EndUpdate. Each thread runs while its volatile flag
 * stays true. Disconnect, run when the form closes, clears those flags, waits for both threads
 * while pumping messages, and only then closes the device. The send, error and receive counters
 * are fields raised by whichever thread produced the result and reset by the Clear button.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;

namespace VTC6220_CAN_Utility
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Delegate type that lets SetTextBox_TotalReceive call itself again on the UI thread
        /// through Invoke.
        /// </summary>
        private delegate void SetTextBox_TotalReceive_Callback(string text);

        /// <summary>
        /// Sets the receive counter text from any thread. When called from the receive thread, it
        /// marshals itself to the UI thread and then takes the else branch there.
        /// </summary>
        private void SetTextBox_TotalReceive(string text)
        {
            if (textBox_TotalReceive.InvokeRequired)
            {
                SetTextBox_TotalReceive_Callback d = new SetTextBox_TotalReceive_Callback(SetTextBox_TotalReceive);
                // Invoke runs the delegate on the thread that owns the control and blocks the
                // caller until it returns. This is why Disconnect keeps pumping messages while it
                // joins the worker threads.
                Invoke(d, new object[] { text });
            }
            else
            {
                this.textBox_TotalReceive.Text = text;
            }
        }
        /// <summary>
        /// Body of the receive thread started by Connect. It polls the device with a short wait,
        /// formats each received frame as a line and holds the lines in a local list. The list is
        /// flushed to the list box when it reaches 13 lines, or when a wait returns without a
        /// frame. Under steady traffic the display and nTotalReceive therefore advance in steps of
        /// 13, and frames still in the list are not yet counted.
        /// </summary>
        public void Thread_ReceiveFunction()
        {
            List<String> msgList = new List<String>();
            CANbus.can_msg_t msg_receive;
            msg_receive.ide = 0;
            msg_receive.id = 0;
            msg_receive.rtr = 0;
            msg_receive.dlc = 0;
            // Every field is assigned before the struct is passed by ref, as C# requires of a
            // local struct passed that way.
            msg_receive.data = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                msg_receive.data[i] = 0;
            }
            // The thread raises its own run flag. StopThread clears it, and the loop ends once the
            // current wait returns and the flag is checked again.
            bRunReceiveThread = true;

            while (bRunReceiveThread)
            {
                // msg_receive is reused for every frame. The display loop stops at 8 bytes even if
                // dlc is larger.
                if (CANbus.CAN_Receive_Wait(ref msg_receive, 3) == 1)
                {
                    // A return of 1 means a frame was read. The timestamp is taken when the line
                    // is built, after the wait returned, and is formatted as HH:MM:SS:mmm, for
                    // example 09:05:03:007.
                    DateTime dt = DateTime.Now;
                    String msg = ""; 
                    msg += dt.Hour.ToString("D2");
                    msg += ":";
                    msg += dt.Minute.ToString("D2");
                    msg += ":";
                    msg += dt.Second.ToString("D2");
                    msg += ":";
                    msg += dt.Millisecond.ToString("D3");
                    msg += " <== ";
                    // X1 prints the ID in hex with at least one digit and no padding: 0x7FF shows
                    // as ID:0x7FF, and 5 shows as ID:0x5.
                    msg += "ID:0x" + msg_receive.id.ToString("X1") + " ";
                    msg += "IDE:" + msg_receive.ide.ToString("D1") + " ";
                    msg += "RTR:" + msg_receive.rtr.ToString("D1") + " ";
                    msg += "DLC:" + msg_receive.dlc.ToString("D1") + " DATA: ";
                    for (int i = 0; (i < 8) && (i < msg_receive.dlc); i++)
                    {
                        msg += "0x" + msg_receive.data[i].ToString("X2") + " ";
                    }
                    msgList.Add(msg);
                    int listSize = msgList.Count;
                    // Collecting thirteen lines before flushing lets one BeginUpdate/EndUpdate
                    // pair cover the whole batch, so the box repaints once per batch instead of
                    // once per frame. Each line is still a separate Invoke round trip.
                    if (listSize >= 13)
                    {
                        Add_Message_BeginUpdate();
                        foreach (String MsgInList in msgList)
                        {
                            Add_Message(MsgInList);
                        }
                        Add_Message_EndUpdate();
                        msgList.Clear();
                        nTotalReceive += (ulong)listSize;
                        SetTextBox_TotalReceive(nTotalReceive.ToString());
                    }
                }
                else
                {
                    // Any return other than 1 is treated as no frame, and lines still waiting are
                    // flushed at that point. A burst of fewer than 13 frames therefore appears
                    // once the bus goes quiet, and a quiet bus with an empty list simply loops
                    // through this branch.
                    int listSize = msgList.Count;
                    if (listSize > 0)
                    {
                        Add_Message_BeginUpdate();
                        foreach (String MsgInList in msgList)
                        {
                            Add_Message(MsgInList);
                        }
                        Add_Message_EndUpdate();
                        msgList.Clear();
                        nTotalReceive += (ulong)listSize;
                        SetTextBox_TotalReceive(nTotalReceive.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Only clears the flag and does not wait. Disconnect joins the thread afterward.
        /// </summary>
        private void StopThread()
        {
            bRunReceiveThread = false;
        }
        private delegate void Add_Message_Callback(String msg);

        /// <summary>
        /// Appends a line to the log from any thread. The list is capped at 200 entries by dropping
        /// the oldest first: with 200 lines present, one is removed before the new one is added.
        /// Selecting the last item keeps the newest line in view.
        /// </summary>
        private void Add_Message(String msg)
        {
            if (listBox_Msg.InvokeRequired)
            {
                Add_Message_Callback d = new Add_Message_Callback(Add_Message);
                Invoke(d, new object[] { msg });
            }
            else
            {
                while (listBox_Msg.Items.Count >= 200)
                {
                    listBox_Msg.Items.RemoveAt(0);
                }
                this.listBox_Msg.Items.Add(msg);
                this.listBox_Msg.SelectedIndex = (this.listBox_Msg.Items.Count - 1);
            }
        }
        private delegate void Add_Message_BeginUpdate_Callback();
        /// <summary>
        /// Suspends repainting of the list box so that a batch of Add_Message calls draws only
        /// once. Each call must be paired with Add_Message_EndUpdate, which resumes drawing.
        /// </summary>
        private void Add_Message_BeginUpdate()
        {
            if (listBox_Msg.InvokeRequired)
            {
                Add_Message_BeginUpdate_Callback d = new Add_Message_BeginUpdate_Callback(Add_Message_BeginUpdate);
                Invoke(d, new object[] { });
            }
            else
            {
                listBox_Msg.BeginUpdate();
            }
        }
        private delegate void Add_Message_EndUpdate_Callback();
        /// <summary>
        /// Resumes repainting after Add_Message_BeginUpdate, marshalled to the UI thread in the
        /// same way.
        /// </summary>
        private void Add_Message_EndUpdate()
        {
            if (listBox_Msg.InvokeRequired)
            {
                Add_Message_EndUpdate_Callback d = new Add_Message_EndUpdate_Callback(Add_Message_EndUpdate);
                Invoke(d, new object[] { });
            }
            else
            {
                listBox_Msg.EndUpdate();
            }
        }
        /// <summary>
        /// Turns off every device command button. It runs in the constructor before Connect and
        /// again after the device is closed, so the commands stay off unless a connection succeeds.
        /// </summary>
        private void DisableButtonWhenClose()
        {
            button_Stop.Enabled = false;
            button_ClearFIFO.Enabled = false;
            button_ErrorCode.Enabled = false;
            button_FilterSet.Enabled = false;
            button_MsgSend.Enabled = false;
            button_AutoSend.Enabled = false;
            button_Speed.Enabled = false;
        }
        private void EnableButtonWhenOpen()
        {
            button_Stop.Enabled = true;
            button_ClearFIFO.Enabled = true;
            button_ErrorCode.Enabled = true;
            button_FilterSet.Enabled = true;
            button_MsgSend.Enabled = true;
            button_AutoSend.Enabled = true;
            button_Speed.Enabled = true;
        }
        /// <summary>
        /// Opens the device. On any result other than 1 it shows a message box and returns, leaving
        /// the buttons disabled and no receive thread running. On success it starts the receive
        /// thread at highest priority, spins until the thread reports alive, reads the firmware
        /// version and enables the buttons.
        /// </summary>
        private void Connect()
        {
            if (CANbus.CAN_Connect() != 1)
            {
                MessageBox.Show("Connect to CAN BUS device failed!!!");
                return;
            }
            Add_Message("Connect to CAN BUS device success.");

            Thread_Receive = new Thread(this.Thread_ReceiveFunction);
            Thread_Receive.Priority = ThreadPriority.Highest;
            Thread_Receive.Start();
            // IsAlive turns true once the thread has started. This does not mean the thread has
            // set bRunReceiveThread yet.
            do
            {

            } while (Thread_Receive.IsAlive != true);

            Add_Message("Start CAN BUS");

            // The version byte is shown in decimal, so 12 shows as "12". On failure the box shows
            // "?" and a line is logged, but the connection stays open and the buttons are still
            // enabled.
            byte nFWVersion = 0;
            int nResult = CANbus.CAN_ReadFWVersion(ref nFWVersion);
            if (nResult == 1)
            {
                textBox_FWVersion.Text = nFWVersion.ToString();
            }
            else
            {
                textBox_FWVersion.Text = "?";
                Add_Message("Read Firmware Version failed!!!");
            }

            EnableButtonWhenOpen();
        }
        /// <summary>
        /// The order matters. Auto send is stopped first by calling its handler directly, and that
        /// branch does not use the sender. Then the receive flag is cleared and both threads are
        /// awaited. The device is closed only after that, so no worker calls the device after
        /// CAN_Disconnect. Finally the buttons are disabled and a closing line is logged.
        /// </summary>
        private void Disconnect()
        {
            if (bIsAutoSend == true)
            {
                button_AutoSend_Click(null, System.EventArgs.Empty);
            }
            StopThread();
            // Waits for both worker threads to end before the device is closed, running their
            // Invoke calls meanwhile so that neither is left blocked on the closing form.
            foreach (Thread worker in new Thread[] { Thread_Send, Thread_Receive })
            {
                // Join(1) returns true once the thread has ended. A null entry is a thread that
                // was never created, because auto send never ran or Connect failed, and it is
                // skipped.
                while ((worker != null) && !worker.Join(1))
                {
                    Application.DoEvents();
                }
            }
            CANbus.CAN_Disconnect();
            DisableButtonWhenClose();
            Add_Message("Close.");
        }
        /// <summary>
        /// Counters shown in the three read-only boxes. nTotalSend is raised by single sends on the
        /// UI thread and by the auto-send thread. nTotalErrorSend is raised only by single sends,
        /// and nTotalReceive only by the receive thread. The Clear button sets all three back to
        /// zero.
        /// </summary>
        private ulong nTotalSend;
        private ulong nTotalErrorSend;
        private ulong nTotalReceive;
        private Thread Thread_Receive;
        /// <summary>
        /// Marked volatile so the receive loop sees a change made on the UI thread.
        /// </summary>
        private volatile bool bRunReceiveThread;
        /// <summary>
        /// Copy of the Show msg checkbox, taken when auto send starts. The send thread reads only
        /// this copy, so toggling the box during a run has no effect until the next start.
        /// </summary>
        private bool bSendShowMsg = true;
        /// <summary>
        /// Builds the UI, raises the process to the real-time priority class, fills each option
        /// list, sets defaults and counters, logs the DLL version and connects. Each combo box
        /// index is passed to the device as the value itself, so reordering items changes what is
        /// sent. The speed index runs 0 to 15 and the filter number 0 to 13. RTR is 0 Data or 1
        /// Remote, IDE is 0 Standard or 1 Extended, and activation is 0 Disable or 1 Enable. The
        /// DLC index equals the byte count.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            //set process priority
            using (Process p = Process.GetCurrentProcess())
                p.PriorityClass = ProcessPriorityClass.RealTime;

            comboBox_Speed.Items.Clear();
            comboBox_Speed.Items.Add("12.5  kbps");
            comboBox_Speed.Items.Add("16    kbps");
            comboBox_Speed.Items.Add("20    kbps");
            comboBox_Speed.Items.Add("25    kbps");
            comboBox_Speed.Items.Add("31.25 kbps");
            comboBox_Speed.Items.Add("40    kbps");
            comboBox_Speed.Items.Add("50    kbps");
            comboBox_Speed.Items.Add("62.5  kbps");
            comboBox_Speed.Items.Add("80    kbps");
            comboBox_Speed.Items.Add("100   kbps");
            comboBox_Speed.Items.Add("125   kbps");
            comboBox_Speed.Items.Add("200   kbps");
            comboBox_Speed.Items.Add("250   kbps");
            comboBox_Speed.Items.Add("400   kbps");
            comboBox_Speed.Items.Add("500   kbps");
            comboBox_Speed.Items.Add("1     Mbps");
            comboBox_Speed.SelectedIndex = 12;//default is 250kbps
            comboBox_FilterNum.Items.Clear();
            comboBox_FilterNum.Items.Add("0");
            comboBox_FilterNum.Items.Add("1");
            comboBox_FilterNum.Items.Add("2");
            comboBox_FilterNum.Items.Add("3");
            comboBox_FilterNum.Items.Add("4");
            comboBox_FilterNum.Items.Add("5");
            comboBox_FilterNum.Items.Add("6");
            comboBox_FilterNum.Items.Add("7");
            comboBox_FilterNum.Items.Add("8");
            comboBox_FilterNum.Items.Add("9");
            comboBox_FilterNum.Items.Add("10");
            comboBox_FilterNum.Items.Add("11");
            comboBox_FilterNum.Items.Add("12");
            comboBox_FilterNum.Items.Add("13");
            comboBox_FilterNum.SelectedIndex = 0;

            // The filter ID and mask are parsed as hex without a prefix when Set is pressed.
            textBox_FilterID.Text = "00000000";

            textBox_FilterMID.Text = "00000000";

            comboBox_FilterRTR.Items.Clear();
            comboBox_FilterRTR.Items.Add("Data");
            comboBox_FilterRTR.Items.Add("Remote");
            comboBox_FilterRTR.SelectedIndex = 0;

            comboBox_FilterIDE.Items.Clear();
            comboBox_FilterIDE.Items.Add("Standard");
            comboBox_FilterIDE.Items.Add("Extended");
            comboBox_FilterIDE.SelectedIndex = 1;

            comboBox_FilterAct.Items.Clear();
            comboBox_FilterAct.Items.Add("Disable");
            comboBox_FilterAct.Items.Add("Enable");
            comboBox_FilterAct.SelectedIndex = 1;
            // The default ID 7FF is the largest standard 11-bit ID, so it needs no masking.
            textBox_MsgID.Text = "7FF";

            comboBox_MsgIDE.Items.Clear();
            comboBox_MsgIDE.Items.Add("Standard (11bit ID)");
            comboBox_MsgIDE.Items.Add("Extended (29bit ID)");
            comboBox_MsgIDE.SelectedIndex = 0;

            comboBox_MsgRTR.Items.Clear();
            comboBox_MsgRTR.Items.Add("Data");
            comboBox_MsgRTR.Items.Add("Remote");
            comboBox_MsgRTR.SelectedIndex = 0;

            comboBox_MsgDLC.Items.Clear();
            comboBox_MsgDLC.Items.Add("0");
            comboBox_MsgDLC.Items.Add("1");
            comboBox_MsgDLC.Items.Add("2");
            comboBox_MsgDLC.Items.Add("3");
            comboBox_MsgDLC.Items.Add("4");
            comboBox_MsgDLC.Items.Add("5");
            comboBox_MsgDLC.Items.Add("6");
            comboBox_MsgDLC.Items.Add("7");
            comboBox_MsgDLC.Items.Add("8");
            // Index 8 selects DLC 8, which uses all eight data bytes.
            comboBox_MsgDLC.SelectedIndex = 8;

            // Data box text is hex without a prefix, so "19" is the byte 0x19.
            textBox_MsgData1.Text = "19";
            textBox_MsgData2.Text = "20";
            textBox_MsgData3.Text = "3A";
            textBox_MsgData4.Text = "4B";
            textBox_MsgData5.Text = "5C";
            textBox_MsgData6.Text = "6D";
            textBox_MsgData7.Text = "7E";
            textBox_MsgData8.Text = "8F";
            // The auto-send period in milliseconds, parsed as a decimal number.
            textBox_AutoMsgTimer.Text = "1000";
            nTotalSend = 0;
            nTotalErrorSend = 0;
            nTotalReceive = 0;
            textBox_TotalSend.Text = nTotalSend.ToString();
            textBox_TotalErrorSend.Text = nTotalErrorSend.ToString();
            textBox_TotalReceive.Text = nTotalReceive.ToString();
            checkBox1_AutoSendShowMsg.Checked = true;
            listBox_Msg.Sorted = false;
            Int32 ver_main = 0;
            Int32 ver_minor = 0;
            CANbus.CAN_Get_DLL_Version(ref ver_main, ref ver_minor);
            Add_Message("DLL ver : " + ver_main.ToString() + "." + ver_minor.ToString());
            // The buttons go off before Connect so that they stay off if the connection fails.
            DisableButtonWhenClose();
            Connect();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form stops both worker threads and closes the device.
            Disconnect();
        }
        /// <summary>
        /// Passes the selected list index, not a rate, to CAN_SetCANSpeed. The switch only chooses
        /// the log text, so index 12 logs the 250 kbps line. An index with no case, such as -1 when
        /// nothing is selected, logs a line with no text.
        /// </summary>
        private void button_Speed_Click(object sender, EventArgs e)
        {
            int nIndex = comboBox_Speed.SelectedIndex;
            int nResult = CANbus.CAN_SetCANSpeed(nIndex);
            if (nResult == 1)
            {
                String msg = "";
                switch (nIndex)
                {
                    case 0:
                        msg = "Set CAN baud rate (12.5  kbps) success.";
                        break;
                    case 1:
                        msg = "Set CAN baud rate (16    kbps) success.";
                        break;
                    case 2:
                        msg = "Set CAN baud rate (20    kbps) success.";
                        break;
                    case 3:
                        msg = "Set CAN baud rate (25    kbps) success.";
                        break;
                    case 4:
                        msg = "Set CAN baud rate (31.25 kbps) success.";
                        break;
                    case 5:
                        msg = "Set CAN baud rate (40    kbps) success.";
                        break;
                    case 6:
                        msg = "Set CAN baud rate (50    kbps) success.";
                        break;
                    case 7:
                        msg = "Set CAN baud rate (62.5  kbps) success.";
                        break;
                    case 8:
                        msg = "Set CAN baud rate (80    kbps) success.";
                        break;
                    case 9:
                        msg = "Set CAN baud rate (100   kbps) success.";
                        break;
                    case 10:
                        msg = "Set CAN baud rate (125   kbps) success.";
                        break;
                    case 11:
                        msg = "Set CAN baud rate (200   kbps) success.";
                        break;
                    case 12:
                        msg = "Set CAN baud rate (250   kbps) success.";
                        break;
                    case 13:
                        msg = "Set CAN baud rate (400   kbps) success.";
                        break;
                    case 14:
                        msg = "Set CAN baud rate (500   kbps) success.";
                        break;
                    case 15:
                        msg = "Set CAN baud rate (1     Mbps) success.";
                        break;
                }
                Add_Message(msg); 
            }
            else
            {
                String msg = "";
                switch (nIndex)
                {
                    case 0:
                        msg = "Set CAN baud rate (12.5  kbps) failed!!!";
                        break;
                    case 1:
                        msg = "Set CAN baud rate (16    kbps) failed!!!";
                        break;
                    case 2:
                        msg = "Set CAN baud rate (20    kbps) failed!!!";
                        break;
                    case 3:
                        msg = "Set CAN baud rate (25    kbps) failed!!!";
                        break;
                    case 4:
                        msg = "Set CAN baud rate (31.25 kbps) failed!!!";
                        break;
                    case 5:
                        msg = "Set CAN baud rate (40    kbps) failed!!!";
                        break;
                    case 6:
                        msg = "Set CAN baud rate (50    kbps) failed!!!";
                        break;
                    case 7:
                        msg = "Set CAN baud rate (62.5  kbps) failed!!!";
                        break;
                    case 8:
                        msg = "Set CAN baud rate (80    kbps) failed!!!";
                        break;
                    case 9:
                        msg = "Set CAN baud rate (100   kbps) failed!!!";
                        break;
                    case 10:
                        msg = "Set CAN baud rate (125   kbps) failed!!!";
                        break;
                    case 11:
                        msg = "Set CAN baud rate (200   kbps) failed!!!";
                        break;
                    case 12:
                        msg = "Set CAN baud rate (250   kbps) failed!!!";
                        break;
                    case 13:
                        msg = "Set CAN baud rate (400   kbps) failed!!!";
                        break;
                    case 14:
                        msg = "Set CAN baud rate (500   kbps) failed!!!";
                        break;
                    case 15:
                        msg = "Set CAN baud rate (1     Mbps) failed!!!";
                        break;
                }
                Add_Message(msg);
            }
        }

        private void button_Stop_Click(object sender, EventArgs e)
        {
            // A result of 1 means success; every other value is logged as a failure.
            int nResult = CANbus.CAN_SetCANStopTransmit();
            if (nResult == 1)
            {
                Add_Message("Stop Transmit success.");
            }
            else
            {
                Add_Message("Stop Transmit failed!!!");
            }
        }

        private void button_ClearFIFO_Click(object sender, EventArgs e)
        {
            // A result of 1 means success; every other value is logged as a failure.
            int nResult = CANbus.CAN_SetCANClearReceiveFIFO();
            if (nResult == 1)
            {
                Add_Message("Clear Receive FIFO success.");
            }
            else
            {
                Add_Message("Clear Receive FIFO failed!!!");
            }
        }

        /// <summary>
        /// The code byte is read only when the call returns 1. Known codes are the multiples of
        /// 0x10 from 0x00 to 0x70, plus 0xFF. Anything else is logged in hex, so 0x05 gives
        /// "Undefined error!!! (0x05)".
        /// </summary>
        private void button_ErrorCode_Click(object sender, EventArgs e)
        {
            byte nErrorCode = 0;
            int nResult = CANbus.CAN_GetCANErrorCode(ref nErrorCode);
            if (nResult == 1)
            {
                switch (nErrorCode)
                {
                    case 0x00:
                        Add_Message("No error.");
                        break;
                    case 0x10:
                        Add_Message("Stuff error!!!");
                        break;
                    case 0x20:
                        Add_Message("Form error!!!");
                        break;
                    case 0x30:
                        Add_Message("ACK error!!!");
                        break;
                    case 0x40:
                        Add_Message("Bit Recessive error!!!");
                        break;
                    case 0x50:
                        Add_Message("Bit Dominant error!!!");
                        break;
                    case 0x60:
                        Add_Message("CRC error!!!");
                        break;
                    case 0x70:
                        Add_Message("Software set error!!!");
                        break;
                    case 0xFF:
                        Add_Message("command error!!!");
                        break;
                    default:
                        String msg = "Undefined error!!! (0x" + nErrorCode.ToString("X2") + ")";
                        Add_Message(msg);
                        break;
                }
            }
            else
            {
                Add_Message("Get CAN ErrorCode failed!!!");
            }
        }

        private void button_FilterSet_Click(object sender, EventArgs e)
        {
            CANbus.can_filter_t can_filter;
            // The filter number is the combo index itself, 0 to 13.
            can_filter.num = (ushort)comboBox_FilterNum.SelectedIndex;
            // HexNumber accepts hex digits only, without a 0x prefix. Empty or non-hex text, or a
            // value above FFFFFFFF, makes Parse throw, and the filter is not set.
            try
            {
                can_filter.id  = UInt32.Parse(textBox_FilterID.Text, System.Globalization.NumberStyles.HexNumber);
                can_filter.mid = UInt32.Parse(textBox_FilterMID.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                Add_Message("Filter ID or Mask ID format error!!!");
                return;
            }
            // RTR, IDE and activation are copied from their combo indices, each 0 or 1.
            can_filter.rtr = (ushort)comboBox_FilterRTR.SelectedIndex;
            can_filter.ide = (ushort)comboBox_FilterIDE.SelectedIndex;
            can_filter.act = (ushort)comboBox_FilterAct.SelectedIndex;

            int nResult = CANbus.CAN_SetCANFilter(ref can_filter);
            if (nResult == 1)
            {
                Add_Message("Set CAN filter success.");
            }
            else
            {
                Add_Message("Set CAN filter failed!!!");
            }
             
        }

        /// <summary>
        /// Sends one frame built from the Message group. All eight data boxes are parsed whatever
        /// the DLC, so an invalid value in a box beyond the DLC still stops the send. Only the
        /// first DLC bytes are logged.
        /// </summary>
        private void button_MsgSend_Click(object sender, EventArgs e)
        {
            CANbus.can_msg_t msg;
            msg.data = new byte[8];
            try
            {
                msg.id  = UInt32.Parse(textBox_MsgID.Text, System.Globalization.NumberStyles.HexNumber);
                msg.ide = (ushort)comboBox_MsgIDE.SelectedIndex;
                msg.rtr = (ushort)comboBox_MsgRTR.SelectedIndex;
                msg.dlc = (ushort)comboBox_MsgDLC.SelectedIndex;
                msg.data[0] = byte.Parse(textBox_MsgData1.Text, System.Globalization.NumberStyles.HexNumber);
                msg.data[1] = byte.Parse(textBox_MsgData2.Text, System.Globalization.NumberStyles.HexNumber);
                msg.data[2] = byte.Parse(textBox_MsgData3.Text, System.Globalization.NumberStyles.HexNumber);
                msg.data[3] = byte.Parse(textBox_MsgData4.Text, System.Globalization.NumberStyles.HexNumber);
                msg.data[4] = byte.Parse(textBox_MsgData5.Text, System.Globalization.NumberStyles.HexNumber);
                msg.data[5] = byte.Parse(textBox_MsgData6.Text, System.Globalization.NumberStyles.HexNumber);
                msg.data[6] = byte.Parse(textBox_MsgData7.Text, System.Globalization.NumberStyles.HexNumber);
                msg.data[7] = byte.Parse(textBox_MsgData8.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                Add_Message("Message ID or data format error!!!");
                return;
            }
            // An ID too wide for the chosen format is cut to its low bits and written back to the
            // box. For example, standard 0x12345 becomes 0x345, and extended 0x3FFFFFFF becomes
            // 0x1FFFFFFF. An ID already in range is left alone.
            if (msg.ide == 0)//standard, 11bit
            {
                if (msg.id > 0x7FF)
                {
                    msg.id = msg.id & 0x7FF;
                    textBox_MsgID.Text = msg.id.ToString("X");
                }
            }
            else//extended, 29bit
            {
                if (msg.id > 0x1FFFFFFF)
                {
                    msg.id = msg.id & 0x1FFFFFFF;
                    textBox_MsgID.Text = msg.id.ToString("X");
                }
            }
            // The timestamp is taken before the send call, so the logged time is when sending
            // began.
            DateTime dt = DateTime.Now;
            int result = CANbus.CAN_SetCANSendMessage(ref msg);
            String str;
            str = dt.Hour.ToString("D2");
            str += ":";
            str += dt.Minute.ToString("D2");
            str += ":";
            str += dt.Second.ToString("D2");
            str += ":";
            str += dt.Millisecond.ToString("D3");
            str += " ==> ";
            // A result of 1 logs the frame. Results 0, 2 and 3, and any other value, log a status
            // text instead.
            switch (result)
            {
                case 0:
                    str += "Transmit Fail!!!";
                    break;
                case 1:
                    str += "ID:0x" + msg.id.ToString("X1") + " ";
                    str += "IDE:" + msg.ide.ToString("D1") + " ";
                    str += "RTR:" + msg.rtr.ToString("D1") + " ";
                    str += "DLC:" + msg.dlc.ToString("D1") + " DATA: ";
                    for (int i = 0; (i < 8) && (i < msg.dlc); i++)
                    {
                        str += "0x" + msg.data[i].ToString("X2") + " ";
                    }
                    break;
                case 2:
                    str += "Transmit Pending!!!";
                    break;
                case 3:
                    str += "Transmit Buffer full!!!";
                    break;
                default:
                    str += "Can't send message!!!";
                    break;
            }
            // Even this single line is wrapped in Begin/EndUpdate, using the same pattern as the
            // worker threads.
            Add_Message_BeginUpdate();
            Add_Message(str);
            Add_Message_EndUpdate();
            // Only a result of 1 counts as sent. Pending, buffer full and every other result count
            // as errors.
            if (result == 1)
            {
                nTotalSend++;
                textBox_TotalSend.Text = nTotalSend.ToString();
            }
            else
            {
                nTotalErrorSend++;
                textBox_TotalErrorSend.Text = nTotalErrorSend.ToString();
            }
        }
        /// <summary>
        /// Auto-send state: the thread handle, its volatile run flag, the frame and period it
        /// sends, the pacing event, and whether a run is active. msg_send and nSendTimer are
        /// written on the UI thread before the thread starts and are only read by the thread after
        /// that.
        /// </summary>
        private Thread Thread_Send;
        private volatile bool bRunSendThread;
        CANbus.can_msg_t msg_send;
        int nSendTimer;
        /// <summary>
        /// The send thread waits on this event for the period. Setting it ends the wait early,
        /// which is how stopping cuts the current pause short.
        /// </summary>
        ManualResetEvent mreSendEvent;
        bool bIsAutoSend;
        private delegate void SetTextBox_TotalSend_Callback(string text);

        /// <summary>
        /// Sets the sent counter text from the send thread, marshalled through Invoke like
        /// SetTextBox_TotalReceive.
        /// </summary>
        private void SetTextBox_TotalSend(string text)
        {
            if (textBox_TotalSend.InvokeRequired)
            {
                SetTextBox_TotalSend_Callback d = new SetTextBox_TotalSend_Callback(SetTextBox_TotalSend);
                Invoke(d, new object[] { text });
            }
            else
            {
                this.textBox_TotalSend.Text = text;
            }
        }
        /// <summary>
        /// Body of the auto-send thread. The log text for the frame is built once, since msg_send
        /// stays fixed during a run. Each pass resets the event, sends, then waits up to nSendTimer
        /// ms. A failed send is neither logged nor counted here. Successful sends are logged one at
        /// a time when the period exceeds 25 ms and in batches of 13 otherwise. With Show msg off,
        /// only the counter advances, and its box is updated once the loop ends.
        /// </summary>
        public void Thread_SendFunction()
        {
            List<String> msgList = new List<String>();
            String str;
            str = "ID:0x" + msg_send.id.ToString("X1") + " ";
            str += "IDE:" + msg_send.ide.ToString("D1") + " ";
            str += "RTR:" + msg_send.rtr.ToString("D1") + " ";
            str += "DLC:" + msg_send.dlc.ToString("D1") + " DATA: ";
            for (int i = 0; (i < 8) && (i < msg_send.dlc); i++)
            {
                str += "0x" + msg_send.data[i].ToString("X2") + " ";
            }

            bRunSendThread = true;

            while (bRunSendThread)
            {
                // Resetting before the send means a Set from the stop handler during the send
                // still cuts the following wait short. A Set made before this Reset is cleared by
                // it, and that pass waits the full period before the flag is checked again.
                mreSendEvent.Reset();

                DateTime dt = DateTime.Now;
                int result = CANbus.CAN_SetCANSendMessage(ref msg_send);
                if (result == 1)
                {
                    if (bSendShowMsg == true)
                    {
                        String msg;
                        msg = dt.Hour.ToString("D2");
                        msg += ":";
                        msg += dt.Minute.ToString("D2");
                        msg += ":";
                        msg += dt.Second.ToString("D2");
                        msg += ":";
                        msg += dt.Millisecond.ToString("D3");
                        msg += " ==> ";
                        msg += str;
                        // nSendTimer has already been reduced by 3. A typed 29 ms gives 26, which
                        // logs each frame at once, while 28 gives 25, which batches.
                        if (nSendTimer > 25)
                        {
                            Add_Message_BeginUpdate();
                            Add_Message(msg);
                            Add_Message_EndUpdate();
                            nTotalSend++;
                            SetTextBox_TotalSend(nTotalSend.ToString());
                        }
                        else
                        {
                            msgList.Add(msg);
                            int listSize = msgList.Count;
                            if (listSize >= 13)
                            {
                                Add_Message_BeginUpdate();
                                foreach (String MsgInList in msgList)
                                {
                                    Add_Message(MsgInList);
                                }
                                Add_Message_EndUpdate();
                                msgList.Clear();
                                nTotalSend += (ulong)listSize;
                                SetTextBox_TotalSend(nTotalSend.ToString());
                            }
                        }
                    }
                    else
                    {
                        // With display off, the box is not touched inside the loop; it is set once
                        // after the loop ends.
                        nTotalSend++;
                    }
                }
                // WaitOne(0) returns at once, so a period of 0 sends frames back to back.
                mreSendEvent.WaitOne(nSendTimer, false);
            }
            // Lines still held in the batch when the loop ends are flushed and counted, so the
            // final total includes them.
            int remainSize = msgList.Count;
            if (remainSize > 0)
            {
                Add_Message_BeginUpdate();
                foreach (String MsgInList in msgList)
                {
                    Add_Message(MsgInList);
                }
                Add_Message_EndUpdate();
                msgList.Clear();
                nTotalSend += (ulong)remainSize;
                SetTextBox_TotalSend(nTotalSend.ToString());
            }
            if(bSendShowMsg == false)
            {
                SetTextBox_TotalSend(nTotalSend.ToString());
            }
        }

        /// <summary>
        /// Toggles auto send. When a run is active, it clears the run flag, sets the event to end
        /// the current wait and restores the buttons, without waiting for the thread; Disconnect
        /// does the waiting. When idle, it parses the frame and masks the ID exactly as a single
        /// send does, reads the period, starts the send thread and disables single sends for the
        /// length of the run.
        /// </summary>
        private void button_AutoSend_Click(object sender, EventArgs e)
        {
            if (bIsAutoSend == true)
            {
                bRunSendThread = false;
                mreSendEvent.Set();
                // The send thread may still be finishing its last pass when this handler returns.
                button_AutoSend.Text = "Auto Send";
                button_MsgSend.Enabled = true;
                bIsAutoSend = false;
            }
            else
            {

                msg_send.data = new byte[8];
                try
                {
                    msg_send.id = UInt32.Parse(textBox_MsgID.Text, System.Globalization.NumberStyles.HexNumber);
                    msg_send.ide = (ushort)comboBox_MsgIDE.SelectedIndex;
                    msg_send.rtr = (ushort)comboBox_MsgRTR.SelectedIndex;
                    msg_send.dlc = (ushort)comboBox_MsgDLC.SelectedIndex;
                    msg_send.data[0] = byte.Parse(textBox_MsgData1.Text, System.Globalization.NumberStyles.HexNumber);
                    msg_send.data[1] = byte.Parse(textBox_MsgData2.Text, System.Globalization.NumberStyles.HexNumber);
                    msg_send.data[2] = byte.Parse(textBox_MsgData3.Text, System.Globalization.NumberStyles.HexNumber);
                    msg_send.data[3] = byte.Parse(textBox_MsgData4.Text, System.Globalization.NumberStyles.HexNumber);
                    msg_send.data[4] = byte.Parse(textBox_MsgData5.Text, System.Globalization.NumberStyles.HexNumber);
                    msg_send.data[5] = byte.Parse(textBox_MsgData6.Text, System.Globalization.NumberStyles.HexNumber);
                    msg_send.data[6] = byte.Parse(textBox_MsgData7.Text, System.Globalization.NumberStyles.HexNumber);
                    msg_send.data[7] = byte.Parse(textBox_MsgData8.Text, System.Globalization.NumberStyles.HexNumber);
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    Add_Message("Message ID or data format error!!!");
                    return;
                }
                if (msg_send.ide == 0)//standard, 11bit
                {
                    if (msg_send.id > 0x7FF)
                    {
                        msg_send.id = msg_send.id & 0x7FF;
                        textBox_MsgID.Text = msg_send.id.ToString("X");
                    }
                }
                else//extended, 29bit
                {
                    if (msg_send.id > 0x1FFFFFFF)
                    {
                        msg_send.id = msg_send.id & 0x1FFFFFFF;
                        textBox_MsgID.Text = msg_send.id.ToString("X");
                    }
                }

                // The period is parsed as a signed decimal integer. Empty or non-numeric text
                // stops the start before any thread is created.
                try
                {
                    nSendTimer = Int32.Parse(textBox_AutoMsgTimer.Text, System.Globalization.NumberStyles.Integer);
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    Add_Message("Auto send timer format error!!!");
                    return;
                }
                // Three ms is taken off the typed period, with a floor of zero: 1000 becomes 997,
                // and 3 or less, including negative values, becomes 0.
                if (nSendTimer <= 3)
                {
                    nSendTimer = 0;
                }
                else
                {
                    nSendTimer -= 3;
                }
                bSendShowMsg = checkBox1_AutoSendShowMsg.Checked;
                // A new event is created for each run, and the thread resets it at the top of
                // every pass.
                mreSendEvent = new ManualResetEvent(false);
                Thread_Send = new Thread(this.Thread_SendFunction);
                Thread_Send.Priority = ThreadPriority.Highest;
                // Highest thread priority, on top of the real-time process class set in the
                // constructor.
                Thread_Send.Start();
                // Spins until the thread has started; the thread sets bRunSendThread itself once
                // it runs.
                do
                {

                } while (Thread_Send.IsAlive != true);
                button_AutoSend.Text = "Stop Send";
                button_MsgSend.Enabled = false;
                bIsAutoSend = true;
            }
        }

        /// <summary>
        /// Resets all three counters and empties the log. Worker threads keep adding to their
        /// counters afterward, and lines still held in a worker's batch are added to the new zero
        /// when they are flushed.
        /// </summary>
        private void button_ClearList_Click(object sender, EventArgs e)
        {
            nTotalSend = 0;
            nTotalErrorSend = 0;
            nTotalReceive = 0;
            textBox_TotalSend.Text = nTotalSend.ToString();
            textBox_TotalErrorSend.Text = nTotalErrorSend.ToString();
            textBox_TotalReceive.Text = nTotalReceive.ToString();
            listBox_Msg.Items.Clear();
        }

    }
    //public partial class Form1
}

//namespace VTC6220_CAN_Utility
