/*
 * These xUnit tests drive a real, shown Form1 through its named controls, much as a user would.
 * They check the log lines in listBox_Msg and the counter text boxes. The Window helper pumps the
 * WinForms message loop, so timer ticks and updates marshalled from worker threads land before
 * each assertion. Each test opens a fresh window, which connects to the adapter again, and the
 * tests run one after another. The receive checks expect every frame sent to come back from the
 * adapter.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VTC6220_CAN_Utility;
using Xunit;

// Two forms built on two threads at once crash Mono's WinForms.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CAN_Utility.Tests
{
    /// <summary>A shown Form1, driven through its controls as a user would.</summary>
    sealed class Window : IDisposable
    {
        public readonly Form1 Form = new Form1();

        /// <summary>
        /// Pumping 50 ms after Show lets queued startup work finish before a test reads the log.
        /// </summary>
        public Window() { Form.Show(); Pump(50); }

        /// <summary>
        /// A recursive Find reaches controls nested in containers. Single throws if a name is
        /// missing or duplicated, so a renamed control fails the test outright.
        /// </summary>
        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        public void Click(string button) => Get<Button>(button).PerformClick();

        /// <summary>Typing text that is not in a combo's list leaves it with no entry selected.</summary>
        public void Type(string combo, string text)
        {
            var box = Get<ComboBox>(combo);
            // Clearing the selection first lets the typed text stand on its own. This is how tests
            // offer values the form has no list item for.
            box.SelectedIndex = -1;
            box.Text = text;
        }

        public string Text(string box) => Get<Control>(box).Text;

        public string[] Lines => Get<ListBox>("listBox_Msg").Items.Cast<string>().ToArray();

        /// <summary>
        /// Throws if the log is empty.
        /// </summary>
        public string Last => Lines.Last();

        /// <summary>Runs the message loop until done() holds or three seconds pass.</summary>
        public static void Pump(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 3000)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void Pump(int ms)
        {
            var watch = Stopwatch.StartNew();
            Pump(() => watch.ElapsedMilliseconds >= ms);
        }

        /// <summary>
        /// The short pump lets pending updates land before Close raises FormClosed, which one test
        /// hooks.
        /// </summary>
        public void Dispose() { Pump(30); Form.Close(); }
    }

    public class Form1Tests
    {
        [Fact]
        public void Start_ShowsVersionsAndConnects()
        {
            using (var w = new Window())
            {
                // The first line is the DLL version, followed by exactly two connect lines. The
                // firmware version box must parse as a byte.
                Assert.StartsWith("DLL ver : ", w.Lines[0]);
                Assert.Equal(new[] { "Connect to CAN BUS device success.", "Start CAN BUS" }, w.Lines.Skip(1));
                Assert.True(byte.TryParse(w.Text("textBox_FWVersion"), out _));
                Assert.True(w.Get<Button>("button_MsgSend").Enabled);
                Assert.True(w.Get<Button>("button_Speed").Enabled);
            }
        }

        [Fact]
        public void SetSpeed_LogsChosenRate()
        {
            using (var w = new Window())
            {
                // The expected text, padding included, is what the form logs for the list item at
                // index 15.
                w.Get<ComboBox>("comboBox_Speed").SelectedIndex = 15;
                w.Click("button_Speed");
                Assert.Equal("Set CAN baud rate (1     Mbps) success.", w.Last);
            }
        }

        [Fact]
        public void StopTransmit_LogsSuccess()
        {
            using (var w = new Window())
            {
                w.Click("button_Stop");
                Assert.Equal("Stop Transmit success.", w.Last);
            }
        }

        [Fact]
        public void ClearFifo_LogsSuccess()
        {
            using (var w = new Window())
            {
                w.Click("button_ClearFIFO");
                Assert.Equal("Clear Receive FIFO success.", w.Last);
            }
        }

        [Fact]
        public void ErrorCode_AfterAcceptedCommand_IsNoError()
        {
            using (var w = new Window())
            {
                // Stopping first means the error query follows a command the adapter accepted.
                w.Click("button_Stop");
                w.Click("button_ErrorCode");
                Assert.Equal("No error.", w.Last);
            }
        }

        [Fact]
        public void SetFilter_LogsSuccess()
        {
            using (var w = new Window())
            {
                // Slot 13 is accepted. Emptying the mask box afterwards makes the form reject the
                // input before calling the driver.
                w.Get<ComboBox>("comboBox_FilterNum").SelectedIndex = 13;
                w.Get<TextBox>("textBox_FilterID").Text = "1FFFFFFF";
                w.Click("button_FilterSet");
                Assert.Equal("Set CAN filter success.", w.Last);

                w.Get<TextBox>("textBox_FilterMID").Text = "";
                w.Click("button_FilterSet");
                Assert.Equal("Filter ID or Mask ID format error!!!", w.Last);
            }
        }

        [Fact]
        public void Send_LogsFrameWithDlcBytesAndCountsIt()
        {
            using (var w = new Window())
            {
                // With DLC 3, only the first three default data bytes appear in the log. Lines[3]
                // is the first line after the three startup lines.
                w.Get<ComboBox>("comboBox_MsgDLC").SelectedIndex = 3;
                w.Get<ComboBox>("comboBox_MsgRTR").SelectedIndex = 1;
                w.Click("button_MsgSend");
                Assert.EndsWith(" ==> ID:0x7FF IDE:0 RTR:1 DLC:3 DATA: 0x19 0x20 0x3A ", w.Lines[3]);
                Assert.Equal("1", w.Text("textBox_TotalSend"));
                Assert.Equal("0", w.Text("textBox_TotalErrorSend"));

                // An empty ID is rejected, and the sent counter stays at 1.
                w.Get<TextBox>("textBox_MsgID").Text = "";
                w.Click("button_MsgSend");
                Assert.Equal("Message ID or data format error!!!", w.Last);
                Assert.Equal("1", w.Text("textBox_TotalSend"));
            }
        }

        [Fact]
        public void AutoSend_StartsAndStops_CountingEachLineShown()
        {
            using (var w = new Window())
            {
                // A timer text that is not a plain number is refused, and the button keeps its
                // label.
                w.Get<TextBox>("textBox_AutoMsgTimer").Text = "1 s";
                w.Click("button_AutoSend");
                Assert.Equal("Auto send timer format error!!!", w.Last);
                Assert.Equal("Auto Send", w.Get<Button>("button_AutoSend").Text);

                // A 30 ms interval over about 300 ms gives several sends. Manual Send stays
                // disabled while auto send runs.
                w.Get<TextBox>("textBox_AutoMsgTimer").Text = "30";
                w.Click("button_AutoSend");
                Assert.Equal("Stop Send", w.Get<Button>("button_AutoSend").Text);
                Assert.False(w.Get<Button>("button_MsgSend").Enabled);
                Window.Pump(300);
                w.Click("button_AutoSend");
                Window.Pump(200);
                Assert.Equal("Auto Send", w.Get<Button>("button_AutoSend").Text);
                Assert.True(w.Get<Button>("button_MsgSend").Enabled);
                int sent = w.Lines.Count(l => l.Contains(" ==> ID:0x7FF"));
                Assert.True(sent > 1);
                // The counter must equal the number of send lines logged.
                Assert.Equal(sent.ToString(), w.Text("textBox_TotalSend"));
            }
        }

        [Fact]
        public void Receive_ShowsLoopedBackFramesAndCountsThem()
        {
            using (var w = new Window())
            {
                for (int i = 0; i < 30; i++)
                {
                    w.Click("button_MsgSend");
                }
                // Waits until all 30 looped-back frames are counted. Each one is logged with the
                // default ID and its eight data bytes.
                Window.Pump(() => w.Text("textBox_TotalReceive") == "30");
                Assert.Equal("30", w.Text("textBox_TotalReceive"));
                Assert.Equal(30, w.Lines.Count(l => l.EndsWith(" <== ID:0x7FF IDE:0 RTR:0 DLC:8 DATA: 0x19 0x20 0x3A 0x4B 0x5C 0x6D 0x7E 0x8F ")));
            }
        }

        [Fact]
        public void Clear_EmptiesLogAndCounters()
        {
            using (var w = new Window())
            {
                w.Click("button_MsgSend");
                Window.Pump(() => w.Text("textBox_TotalReceive") == "1");
                // Clear empties the log and resets all three counters to 0.
                w.Click("button_ClearList");
                Assert.Empty(w.Lines);
                Assert.Equal("0", w.Text("textBox_TotalSend"));
                Assert.Equal("0", w.Text("textBox_TotalErrorSend"));
                Assert.Equal("0", w.Text("textBox_TotalReceive"));
            }
        }

        [Fact]
        public void Close_StopsAutoSendDisablesButtonsAndFreesAdapter()
        {
            // Values are captured inside FormClosed, because that is the point where the test
            // checks the state at close.
            string[] lines = null;
            bool buttonsEnabled = true;
            string autoText = null;
            string sentCount = null;
            using (var w = new Window())
            {
                // With Show msg off the send thread shows its count only as it ends, which must
                // happen before the device is closed.
                w.Get<CheckBox>("checkBox1_AutoSendShowMsg").Checked = false;
                w.Click("button_AutoSend");
                // The first received frame shows that auto send is running before the form is
                // closed.
                Window.Pump(() => w.Text("textBox_TotalReceive") == "1");
                w.Form.FormClosed += (s, e) =>
                {
                    lines = w.Lines;
                    buttonsEnabled = w.Get<Button>("button_MsgSend").Enabled || w.Get<Button>("button_Speed").Enabled;
                    autoText = w.Get<Button>("button_AutoSend").Text;
                    sentCount = w.Text("textBox_TotalSend");
                };
            }
            Assert.Equal("Close.", lines.Last());
            Assert.Equal("Auto Send", autoText);
            Assert.NotEqual("0", sentCount);
            Assert.False(buttonsEnabled);
            // A second connect succeeds only if closing released the adapter.
            using (var again = new Window())
            {
                Assert.Contains("Connect to CAN BUS device success.", again.Lines);
            }
        }

        [Fact]
        public void Send_MasksIdToItsWidth()
        {
            using (var w = new Window())
            {
                // A standard ID keeps 11 bits: 0x1234 & 0x7FF = 0x234. The text box is rewritten
                // with the masked value.
                w.Get<TextBox>("textBox_MsgID").Text = "1234";
                w.Click("button_MsgSend");
                Assert.Equal("234", w.Text("textBox_MsgID"));
                Assert.Contains(" ==> ID:0x234 IDE:0 ", w.Last);

                w.Get<ComboBox>("comboBox_MsgIDE").SelectedIndex = 1;
                // An extended ID keeps 29 bits, so 0x3FFFFFFF & 0x1FFFFFFF = 0x1FFFFFFF.
                w.Get<TextBox>("textBox_MsgID").Text = "3FFFFFFF";
                w.Click("button_MsgSend");
                Assert.Equal("1FFFFFFF", w.Text("textBox_MsgID"));
                Assert.Contains(" ==> ID:0x1FFFFFFF IDE:1 ", w.Last);
            }
        }

        [Fact]
        public void RefusedCommand_LogsFailureThenCommandError()
        {
            using (var w = new Window())
            {
                // The adapter refuses a speed that is not in the list, and the ErrorCode button
                // then reports a command error.
                w.Type("comboBox_Speed", "300 kbps");
                w.Click("button_Speed");
                Assert.Equal("", w.Last);
                w.Click("button_ErrorCode");
                Assert.Equal("command error!!!", w.Last);

                // Slot 14 is refused in the same way as the speed above.
                w.Type("comboBox_FilterNum", "14");
                w.Click("button_FilterSet");
                Assert.Equal("Set CAN filter failed!!!", w.Last);
                w.Click("button_ErrorCode");
                Assert.Equal("command error!!!", w.Last);
            }
        }

        [Fact]
        public void AutoSend_WithShowMsgOff_UpdatesTotalOnlyOnceStopped()
        {
            using (var w = new Window())
            {
                // With Show msg off, no send lines are logged and the total stays 0 while sending.
                // It is written only once auto send stops.
                w.Get<CheckBox>("checkBox1_AutoSendShowMsg").Checked = false;
                w.Get<TextBox>("textBox_AutoMsgTimer").Text = "30";
                w.Click("button_AutoSend");
                Window.Pump(200);
                Assert.Equal("0", w.Text("textBox_TotalSend"));
                w.Click("button_AutoSend");
                Window.Pump(() => w.Text("textBox_TotalSend") != "0");
                Assert.True(int.Parse(w.Text("textBox_TotalSend")) > 1);
                Assert.DoesNotContain(w.Lines, l => l.Contains(" ==> "));
            }
        }
    }
}
