/*
 * Runs a benchtop console that drives a pressure simulator through an NI DAQ current output and
 * shows the status a float sends back over a serial link. Depth commands come from the Desired
 * Depth box and its button, the GO button, or a half-second descent or ascent ramp. Each of these
 * paths ends in the same steps: build a current channel from the chosen physical channel and mA
 * limits, convert the depth to a current, and write one sample. Serial text from COM1 is moved to
 * the UI thread and rebuilt into '$'-led, newline-ended messages, which are split on tabs into
 * status boxes and logged with the model's acceleration, velocity and depth in front. Changes to
 * the pressure, bellows, platform-velocity and model-velocity boxes store the number in Globals
 * and raise a ready flag on the DataVisualizer, whose collections back the LiveCharts series.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using NationalInstruments.DAQmx;// For NI DAQ cards
using System.IO.Ports;
using LiveCharts;
using LiveCharts.Wpf;
using LiveCharts.Geared;
using LiveCharts.Helpers;



namespace CPFConsole
{
    /// <summary>
    /// The static fields below are shared by every Form1 instance. The chart handlers and Clear
    /// coordinate through them.
    /// </summary>
    public class Form1 : Form
    { 
        /// <summary>
        /// Written by the text-changed handlers. Each charted number is stored here before the
        /// matching ready flag on _viewModel is raised.
        /// </summary>
        public GlobalVars Globals = new GlobalVars();
        /// <summary>
        /// True until the first charted value of any series arrives. Whichever handler sees that
        /// value first sets the X-axis start and resetView to that moment, then clears this flag.
        /// Clear sets it back to true.
        /// </summary>
        static bool firstDataFlag = true;
        /// <summary>
        /// Stays false until a platform velocity parses in rtbPIDPV_TextChanged, so model velocity
        /// values are not charted before then. Nothing in this class sets it back to false.
        /// </summary>
        static bool readModelVelocity = false;

        // WinForms App, so make DataVisualizer object
        // Signals are ModelDepth, ModelVelocity, PlatformVelocity, RawPressure
        public DataVisualizer _viewModel;
        /// <summary>
        /// X-axis start, in DateTime ticks, that Reset View returns to. It is set when the chart is
        /// created and again on the first value after start or Clear.
        /// </summary>
        private double resetView;
        // Live Charts Series variables
        public GLineSeries BellowsSeries { get; set; }
        public GLineSeries PressureSeries { get; set; }
        public GLineSeries CommandedPressureSeries { get; set; }
        public GLineSeries VelocitySeries { get; set; }

        public GLineSeries ModelVelocitySeries { get; set; }

        //If we want to find the index of a graph axis, use cartesianChart1.AxisY[i] where index 0 is top axis and greater index moves down
        //For changing properties of an axis ie. cartesianChart1.AxisX[0].Title = "AxisName" where 0 is the furthest axis

        // Value flags to track what message types updated
        static bool firstPressureRead = true;
        /// <summary>
        /// Each first-read flag is cleared by its handler after fixing its Y-axis range. Clear does
        /// not set these flags back, so each range is fixed once per run.
        /// </summary>
        static bool firstVelocityRead = true;
        static bool firstBellowsRead = true;


        // Serial stuff
        SerialPort ComPort = new SerialPort("COM1", 115200);
        /// <summary>
        /// Opened in the constructor and closed in Form1_FormClosing. SetText writes one line here
        /// per logged message, and buffered lines are pushed out when DataLogCheck is unchecked and
        /// on close.
        /// </summary>
        StreamWriter logFile;
        string InputData = String.Empty;
        /// <summary>
        /// Signature used to hand received text from the serial event thread to SetText through
        /// BeginInvoke.
        /// </summary>
        delegate void SetTextCallback(string text);
        // receive built up string
        static StringBuilder incomingMessage = new StringBuilder(512);
        /// <summary>
        /// Scratch space for the log line being built in SetText; it is reassigned for every
        /// complete message.
        /// </summary>
        static string logMessage = " ";
        static int qSize = 1020;

        /// <summary>
        /// Set and cleared by parseCPFMessage from the comment field, and exposed through PID_IsOn.
        /// </summary>
        bool PID_isOn = false;

        /// <summary>
        /// Receives this form. DynamicModelTimer_Tick calls CalculateBuoyantForce on it each tick
        /// while Automate Pressure Commands is checked.
        /// </summary>
        private DynamicModel dynamicModel;
        // constructor
        public Form1()
        {
            // The port opens before any control exists, and the DataReceived handler is attached
            // only later in this constructor. Bytes that arrive in between stay in the port's
            // input buffer until a later ReadExisting. If COM1 cannot be opened, the exception
            // leaves the constructor and no form is built.
            ComPort.Open();

            InitializeComponent();
            // dynamicModel is built before the automation box is checked below, because checking
            // it starts DynamicModelTimer, whose ticks call into dynamicModel.
            dynamicModel = new DynamicModel(this);

            // Check on this first
            CheckBoxToAutomate.Checked = true;

            // Initialize live chart
            InitLiveChart();

            // Set each listbox to its first item after the items have been loaded
            physicalChannelComboBox.Items.AddRange(DaqSystem.Local.GetPhysicalChannels(
                PhysicalChannelTypes.AO, PhysicalChannelAccess.External));
            // If no external AO channel is found, nothing is selected. The channel name passed to
            // every DAQ task is then the box's text, which starts empty.
            if (physicalChannelComboBox.Items.Count > 0)
                physicalChannelComboBox.SelectedIndex = 0;

            // Set event handle for incoming serial communications
            ComPort.DataReceived += new SerialDataReceivedEventHandler(ComPort_DataReceived);

            // The dialog's SelectedPath is read inside the using block, before the dialog is
            // disposed.
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                System.Windows.Forms.MessageBox.Show("Select Folder for Data Log");
                DialogResult result = folderBrowserDialog.ShowDialog();

                // The name has no extension and uses '-' between time parts because ':' is not
                // allowed in Windows file names. A cancelled dialog leaves SelectedPath empty, so
                // the log file is then created in the working folder.
                logFile = new StreamWriter(Path.Combine(folderBrowserDialog.SelectedPath, DateTime.Now.ToString("yyyyMMMddTHH-mm-ss")));
            }

        }
        
       

        // Called when CPF string arrives at buffer
        private void ComPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Runs on the thread that SerialPort raises events on, not the UI thread, so this
            // handler only reads and hands off. ReadExisting returns whatever has arrived, which
            // may be part of a message or several messages.
            InputData = ComPort.ReadExisting();
            if (InputData != String.Empty)
            {
                try
                {
                    // BeginInvoke queues SetText on the UI thread and returns at once, so pieces
                    // are handled in arrival order without blocking the port thread. It throws
                    // InvalidOperationException when the form has no window handle, such as during
                    // shutdown; that piece is then dropped.
                    this.BeginInvoke(new SetTextCallback(SetText), new object[] { InputData });
                }
                catch (System.InvalidOperationException)
                {

                }
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting the depth box to 0 raises rtbDepthCommand_TextChanged. With automation
            // checked, that handler writes depth 0, which is 36.789 / 9.2927 ≈ 3.96 mA, before the
            // port and log close.
            rtbDepthCommand.Text = "0";
            ComPort.Close();
            Console.Write("Closing ComPort");
            // Buffered log lines are written out here. Writing to the writer after Close throws
            // ObjectDisposedException.
            logFile.Flush();
            logFile.Close();
        }


        //The commanded pressure is controlled from the Depth Command box, which converts desired depth to the required pressure
        private void DepthCommandButton_Click(object sender, EventArgs e)
        {
            // Each call builds a fresh DAQ task, writes a single current sample for the depth in
            // rtbDepthCommand, and disposes the task. This method also runs from
            // rtbDepthCommand_TextChanged and btnGo_Click.
            Cursor.Current = Cursors.WaitCursor;

            // Create a new task
            try
            {
                // The channel range is the mA limits from the DAC Parameters tab multiplied by
                // 0.001, giving amps. With the defaults 0 and 20, the range is 0 to 0.02 A.
                using (Task depthTask = new Task())
                {
                    // Create a virtual channel
                    depthTask.AOChannels.CreateCurrentChannel(physicalChannelComboBox.Text,
                        "GenCurrent", Convert.ToDouble(minValue.Text)*0.001, Convert.ToDouble(maxValue.Text)*0.001, AOCurrentUnits.Amps);

                    // Write the waveform data to the channel
                    // Create a new writer
                    AnalogSingleChannelWriter writer = new AnalogSingleChannelWriter(depthTask.Stream);

                    // Current in amps = (depth × 1.450380 + 36.789) / 9.2927 × 0.001. Depth 10
                    // gives 14.5038, then 51.2928, then 5.5197, so 0.0055197 A (5.52 mA). The true
                    // argument starts the task as part of the write.
                    writer.WriteSingleSample(true, (Convert.ToDouble(rtbDepthCommand.Text) * 1.450380 + 36.789) / 9.2927 * 0.001);

                    // Shows depth × 1.450380 rounded to two places, the psi value for the depth
                    // taken as dbar. Depth 10 shows 14.5.
                    pressureCommand.Text = System.Convert.ToString(Math.Round((Convert.ToDouble(rtbDepthCommand.Text) * 1.450380), 2));

                }
            }
            catch (DaqException ex)
            {
                // Display Errors
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            catch (System.FormatException)
            {
                // A depth, minimum or maximum that is not a number, such as an empty box while
                // typing, writes nothing.
            }

            Cursor.Current = Cursors.Default;

        }


        //New code for automating platform depth version 2
        private void beginDescent_Click(object sender, EventArgs e)
        {
            // The ramp timers tick every 500 ms. Unchecking automation stops DynamicModelTimer
            // through CheckBoxToAutomate_CheckedChanged. It also keeps rtbDepthCommand_TextChanged
            // from writing each ramp step a second time.
            DescentSimulationTimer.Enabled = true;
            DescentSimulationTimer.Start();

            CheckBoxToAutomate.Checked = false; //uncheck the manual mode
        }

        private void stopDescent_Click(object sender, EventArgs e)
        {
            
            // The last ramped depth stays in the box and on the output, and automation stays off.
            DescentSimulationTimer.Stop();
            CheckBoxToAutomate.Checked = false; //uncheck the manual mode
        }

        private void SimulateAscentButton_Click(object sender, EventArgs e)
        {
            // The ascent and descent timers are independent, so if both run, both steps apply
            // every half second. With 20 and 10 cm/s, the net change is +0.05 m per tick.
            AscentSimulationTimer.Enabled = true;
            AscentSimulationTimer.Start();

            CheckBoxToAutomate.Checked = false; //uncheck the manual mode
        }

        private void StopAscentButton_Click(object sender, EventArgs e)
        {
            
            AscentSimulationTimer.Stop();
            CheckBoxToAutomate.Checked = false; //uncheck the manual mode
        }

        //manual descent function
        private void DescentSimulationTimer_Tick(object sender, EventArgs e)
        {
            
            // One ramp step per tick: the depth box grows by the descend rate, then the new depth
            // is written as a current. The channel is created before the depth changes, so a DAQ
            // error or a non-numeric limit leaves the depth as it was.
            Cursor.Current = Cursors.WaitCursor;

            // Create a new task
            try
            {
                using (Task depthTask = new Task())
                {
                    // Create a virtual channel
                    depthTask.AOChannels.CreateCurrentChannel(physicalChannelComboBox.Text,
                        "GenCurrent", Convert.ToDouble(minValue.Text) * 0.001, Convert.ToDouble(maxValue.Text) * 0.001, AOCurrentUnits.Amps);

                    // Default 20 cm/s gives 20 / 100 / 2 = 0.1 m per tick, so depth 1 becomes 1.1
                    // and reaches the default anchor depth of 30 after 290 ticks, about 145 s.
                    // Setting the text also runs rtbDepthCommand_TextChanged, which updates
                    // GlobalModelPressure.
                    rtbDepthCommand.Text = Convert.ToString(Convert.ToDouble(rtbDepthCommand.Text) + Convert.ToDouble(rtbDescendRate.Text) / 100.0 / 2.0); //convert cm to m and half for twice per second
                    // Write the waveform data to the channel
                    // Create a new writer
                    AnalogSingleChannelWriter writer = new AnalogSingleChannelWriter(depthTask.Stream); 

                    // Uses the same conversion as DepthCommandButton_Click. Depth 1.1 gives
                    // (1.595418 + 36.789) / 9.2927 ≈ 4.1306 mA.
                    writer.WriteSingleSample(true, (Convert.ToDouble(rtbDepthCommand.Text) * 1.450380 + 36.789) / 9.2927 * 0.001);

                    pressureCommand.Text = System.Convert.ToString(Math.Round((Convert.ToDouble(rtbDepthCommand.Text) * 1.450380), 2));

                }
            }
            catch (DaqException ex)
            {
                // The ramp stops before the error is shown, so it is shown once.
                DescentSimulationTimer.Stop();
                // Display Errors
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            catch (System.FormatException)
            {
                // Text that is not a number skips this step.
            }

            Cursor.Current = Cursors.Default;
        }

        //manual ascent function
        private void AscentSimulationTimer_Tick(object sender, EventArgs e)
        {
            // This is the descent tick with the ascend rate subtracted; the default 10 cm/s takes
            // 0.05 m off every half second. The depth is not clamped, so it keeps falling past 0
            // while the timer runs. At 0 the output is about 3.96 mA, and it drops further below
            // that.
            Cursor.Current = Cursors.WaitCursor;

            // Create a new task
            try
            {
                using (Task depthTask = new Task())
                {
                    // Create a virtual channel
                    depthTask.AOChannels.CreateCurrentChannel(physicalChannelComboBox.Text,
                        "GenCurrent", Convert.ToDouble(minValue.Text) * 0.001, Convert.ToDouble(maxValue.Text) * 0.001, AOCurrentUnits.Amps);

                    rtbDepthCommand.Text = Convert.ToString(Convert.ToDouble(rtbDepthCommand.Text) - Convert.ToDouble(rtbAscendRate.Text) / 100.0 / 2.0); //convert cm to m and half for twice per second
                    // Write the waveform data to the channel
                    // Create a new writer
                    AnalogSingleChannelWriter writer = new AnalogSingleChannelWriter(depthTask.Stream);
                    writer.WriteSingleSample(true, (Convert.ToDouble(rtbDepthCommand.Text) * 1.450380 + 36.789) / 9.2927 * 0.001);

                    pressureCommand.Text = System.Convert.ToString(Math.Round((Convert.ToDouble(rtbDepthCommand.Text) * 1.450380), 2));

                }
            }
            catch (DaqException ex)
            {
                // The ramp stops before the error is shown, so it is shown once.
                AscentSimulationTimer.Stop();
                // Display Errors
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            catch (System.FormatException)
            {
                // Text that is not a number skips this step.
            }

            Cursor.Current = Cursors.Default;
        }

        private void rtbCPFState_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (rtbCPFState.Text == "Descend" && Convert.ToDouble(rtbCTDPressure.Text) >= Convert.ToDouble(rtbAnchorDepth.Text))
                {
                }

                if (rtbCPFState.Text == "Anchor")
                {
                }

                if (rtbCPFState.Text == "Ascend")
                {
                }
            }
            catch(System.FormatException)
            {

            }
        }

        //Printout for the commanded depth value which is updated if Automatic Depth Simulator is checked
        private void rtbDepthCommand_TextChanged(object sender, EventArgs e)
        {
            // While automation is on, every change to this box writes the new depth to the DAQ at
            // once, whether the change is typed, ramped or set through commandDepth. Partial
            // typing, such as an empty box, raises FormatException inside DepthCommandButton_Click
            // and writes nothing.
            if (CheckBoxToAutomate.Checked == true)
            {
                DepthCommandButton_Click(sender, e);
            }
            try
            {
                // Stores the depth number itself, not the psi value, in GlobalModelPressure.
                // Non-numeric text leaves the previous value.
                Globals.GlobalModelPressure = Convert.ToDouble(rtbDepthCommand.Text);
            }
            catch (System.FormatException)
            {

            }

        }

        // Pass commands to CPF

        private void btnGo_Click(object sender, EventArgs e)
        {
            // The current depth is written first, then the go command is sent on COM1 with a CR LF
            // ending.
            DepthCommandButton_Click(sender, e);
            ComPort.Write("$go\r\n");
        }

        /// <summary>
        /// Each command button sends one fixed '$'-prefixed command ending in CR LF, and nothing
        /// else.
        /// </summary>
        private void btnRecoveryTrue_Click(object sender, EventArgs e)
        {
            ComPort.Write("$recoveryTrue\r\n");
        }

        private void btnRecoveryFalse_Click(object sender, EventArgs e)
        {
            ComPort.Write("$recoveryFalse\r\n");
        }

        private void btnSendExit_Click(object sender, EventArgs e)
        {
            ComPort.Write("$exit\r\n");
        }

        //=====================================================================//                                                                  
        #region Automated Platform Entry (Manual Mode)
        //=====================================================================//
        private void CheckBoxToAutomate_CheckedChanged(object sender, EventArgs e)
        {
            //if automatic mode is check on, enable the dymamic model and link commands to it
            if (CheckBoxToAutomate.Checked == true)
            {
                // Ticks every 500 ms while checked. The constructor checks the box, so the model
                // runs from start-up. Starting or stopping either ramp unchecks the box, which
                // stops this timer.
                DynamicModelTimer.Enabled = true;
                DynamicModelTimer.Start();
            }

            //if automatic converter mode is off, stop the dynamic model
            else
            {
                DynamicModelTimer.Stop();
            }
            
        }

        /// <summary>
        /// Forms timer ticks run on the UI thread, so the model's work here can use the form's
        /// controls without Invoke.
        /// </summary>
        private void DynamicModelTimer_Tick(object sender, EventArgs e)
        {
            //buoyant force calculation
            dynamicModel.CalculateBuoyantForce();
        }
        #endregion

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void DataLogCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the box pushes buffered lines to the file. While it is unchecked, SetText
            // still parses and shows messages but writes no normal log lines.
            if(!DataLogCheck.Checked)
                logFile.Flush();
        }
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here. The serial port and log file are closed
            // in Form1_FormClosing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rtbCPFMessages = new System.Windows.Forms.RichTextBox();
            this.rtbBellowsPosition = new System.Windows.Forms.RichTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rtbCTDPressure = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rtbComment = new System.Windows.Forms.RichTextBox();
            this.rtbCPFState = new System.Windows.Forms.RichTextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DescentSimulationTimer = new System.Windows.Forms.Timer(this.components);
            this.AscentSimulationTimer = new System.Windows.Forms.Timer(this.components);
            this.tab_SBE41Status = new System.Windows.Forms.TabPage();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.rtbSBE41InString = new System.Windows.Forms.RichTextBox();
            this.rtbCTDSamplePeriod = new System.Windows.Forms.RichTextBox();
            this.rtbSBE41DiffVelocity = new System.Windows.Forms.RichTextBox();
            this.rtbSBE41LPFVelocity = new System.Windows.Forms.RichTextBox();
            this.rtbSBE41LPFPressure = new System.Windows.Forms.RichTextBox();
            this.rtbSBE41RawPressure = new System.Windows.Forms.RichTextBox();
            this.tab_PIDStatus = new System.Windows.Forms.TabPage();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.rtbPIDu = new System.Windows.Forms.RichTextBox();
            this.rtbPIDY2 = new System.Windows.Forms.RichTextBox();
            this.rtbPIDv = new System.Windows.Forms.RichTextBox();
            this.rtbPIDY1 = new System.Windows.Forms.RichTextBox();
            this.rtbPIDSP = new System.Windows.Forms.RichTextBox();
            this.rtbPIDI = new System.Windows.Forms.RichTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.rtbPIDPV = new System.Windows.Forms.RichTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.rtbPIDuCPS = new System.Windows.Forms.RichTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tab_DACSetup = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CheckBoxToAutomate = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.rtbAscendRate = new System.Windows.Forms.RichTextBox();
            this.rtbDescendRate = new System.Windows.Forms.RichTextBox();
            this.StopAscentButton = new System.Windows.Forms.Button();
            this.SimulateAscentButton = new System.Windows.Forms.Button();
            this.stopDescent = new System.Windows.Forms.Button();
            this.beginDescent = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rtbDynamicModelDepth = new System.Windows.Forms.TextBox();
            this.rtbDynamicModelVelocity = new System.Windows.Forms.TextBox();
            this.rtbDynamicModelAcceleration = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.pressureCommand = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.rtbAnchorDepth = new System.Windows.Forms.RichTextBox();
            this.rtbDepthCommand = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.DepthCommandButton = new System.Windows.Forms.Button();
            this.tab_CPFStatus = new System.Windows.Forms.TabPage();
            this.rtbHousingT = new System.Windows.Forms.RichTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.rtbHousingH = new System.Windows.Forms.RichTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.rtbHousingP = new System.Windows.Forms.RichTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.rtbBatteryVoltage = new System.Windows.Forms.RichTextBox();
            this.rtbTime = new System.Windows.Forms.RichTextBox();
            this.rtbDate = new System.Windows.Forms.RichTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ResetView_btn = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ModelVelocityToggle = new System.Windows.Forms.CheckBox();
            this.PVToggle = new System.Windows.Forms.CheckBox();
            this.CommandPressureToggle = new System.Windows.Forms.CheckBox();
            this.PressureToggle = new System.Windows.Forms.CheckBox();
            this.ToggleBellows = new System.Windows.Forms.CheckBox();
            this.clearChart = new System.Windows.Forms.Button();
            this.enableVisualizer = new System.Windows.Forms.CheckBox();
            this.FollowBox = new System.Windows.Forms.CheckBox();
            this.cartesianChart1 = new LiveCharts.WinForms.CartesianChart();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ChannelParams = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.minValue = new System.Windows.Forms.TextBox();
            this.maxValue = new System.Windows.Forms.TextBox();
            this.physicalChannelComboBox = new System.Windows.Forms.ComboBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnRecoveryFalse = new System.Windows.Forms.Button();
            this.btnRecoveryTrue = new System.Windows.Forms.Button();
            this.btnSendExit = new System.Windows.Forms.Button();
            this.btnGo = new System.Windows.Forms.Button();
            this.DynamicModelTimer = new System.Windows.Forms.Timer(this.components);
            this.DataLogCheck = new System.Windows.Forms.CheckBox();
            this.tab_SBE41Status.SuspendLayout();
            this.tab_PIDStatus.SuspendLayout();
            this.tab_DACSetup.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_CPFStatus.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.ChannelParams.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtbCPFMessages
            // 
            this.rtbCPFMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbCPFMessages.HideSelection = false;
            this.rtbCPFMessages.Location = new System.Drawing.Point(9, 455);
            this.rtbCPFMessages.Margin = new System.Windows.Forms.Padding(2);
            this.rtbCPFMessages.Name = "rtbCPFMessages";
            this.rtbCPFMessages.Size = new System.Drawing.Size(1019, 224);
            this.rtbCPFMessages.TabIndex = 0;
            this.rtbCPFMessages.Text = "";
            this.rtbCPFMessages.WordWrap = false;
            // 
            // rtbBellowsPosition
            // 
            this.rtbBellowsPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbBellowsPosition.Location = new System.Drawing.Point(384, 72);
            this.rtbBellowsPosition.Margin = new System.Windows.Forms.Padding(2);
            this.rtbBellowsPosition.Name = "rtbBellowsPosition";
            this.rtbBellowsPosition.Size = new System.Drawing.Size(121, 31);
            this.rtbBellowsPosition.TabIndex = 5;
            this.rtbBellowsPosition.Text = "";
            this.rtbBellowsPosition.TextChanged += new System.EventHandler(this.rtbBellowsPosition_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(401, 55);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Bellows Position";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rtbCTDPressure
            // 
            this.rtbCTDPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbCTDPressure.Location = new System.Drawing.Point(232, 72);
            this.rtbCTDPressure.Margin = new System.Windows.Forms.Padding(2);
            this.rtbCTDPressure.Name = "rtbCTDPressure";
            this.rtbCTDPressure.Size = new System.Drawing.Size(121, 31);
            this.rtbCTDPressure.TabIndex = 5;
            this.rtbCTDPressure.Text = "";
            this.rtbCTDPressure.TextChanged += new System.EventHandler(this.rtbCTDPressure_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(401, 106);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Comment";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(73, 55);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "CPF State";
            // 
            // rtbComment
            // 
            this.rtbComment.Location = new System.Drawing.Point(16, 122);
            this.rtbComment.Margin = new System.Windows.Forms.Padding(2);
            this.rtbComment.Name = "rtbComment";
            this.rtbComment.Size = new System.Drawing.Size(811, 32);
            this.rtbComment.TabIndex = 2;
            this.rtbComment.Text = "";
            // 
            // rtbCPFState
            // 
            this.rtbCPFState.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbCPFState.Location = new System.Drawing.Point(16, 72);
            this.rtbCPFState.Margin = new System.Windows.Forms.Padding(2);
            this.rtbCPFState.Name = "rtbCPFState";
            this.rtbCPFState.Size = new System.Drawing.Size(191, 31);
            this.rtbCPFState.TabIndex = 2;
            this.rtbCPFState.Text = "";
            this.rtbCPFState.TextChanged += new System.EventHandler(this.rtbCPFState_TextChanged);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("SansSerif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.textBox1.Location = new System.Drawing.Point(289, 11);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(504, 38);
            this.textBox1.TabIndex = 19;
            this.textBox1.Text = "CPF Benchtop Depth Simulator";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(265, 55);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Pressure";
            // 
            // DescentSimulationTimer
            // 
            this.DescentSimulationTimer.Interval = 500;
            this.DescentSimulationTimer.Tick += new System.EventHandler(this.DescentSimulationTimer_Tick);
            // 
            // AscentSimulationTimer
            // 
            this.AscentSimulationTimer.Interval = 500;
            this.AscentSimulationTimer.Tick += new System.EventHandler(this.AscentSimulationTimer_Tick);
            // 
            // tab_SBE41Status
            // 
            this.tab_SBE41Status.Controls.Add(this.label31);
            this.tab_SBE41Status.Controls.Add(this.label30);
            this.tab_SBE41Status.Controls.Add(this.label29);
            this.tab_SBE41Status.Controls.Add(this.label28);
            this.tab_SBE41Status.Controls.Add(this.label27);
            this.tab_SBE41Status.Controls.Add(this.rtbSBE41InString);
            this.tab_SBE41Status.Controls.Add(this.rtbCTDSamplePeriod);
            this.tab_SBE41Status.Controls.Add(this.rtbSBE41DiffVelocity);
            this.tab_SBE41Status.Controls.Add(this.rtbSBE41LPFVelocity);
            this.tab_SBE41Status.Controls.Add(this.rtbSBE41LPFPressure);
            this.tab_SBE41Status.Controls.Add(this.rtbSBE41RawPressure);
            this.tab_SBE41Status.Location = new System.Drawing.Point(4, 22);
            this.tab_SBE41Status.Margin = new System.Windows.Forms.Padding(2);
            this.tab_SBE41Status.Name = "tab_SBE41Status";
            this.tab_SBE41Status.Padding = new System.Windows.Forms.Padding(2);
            this.tab_SBE41Status.Size = new System.Drawing.Size(1023, 261);
            this.tab_SBE41Status.TabIndex = 6;
            this.tab_SBE41Status.Text = "SBE41";
            this.tab_SBE41Status.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(598, 28);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(100, 13);
            this.label31.TabIndex = 6;
            this.label31.Text = "CTD Sample Period";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(452, 28);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(96, 13);
            this.label30.TabIndex = 6;
            this.label30.Text = "Difference Velocity";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(334, 28);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(66, 13);
            this.label29.TabIndex = 6;
            this.label29.Text = "LPF Velocity";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(197, 28);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(70, 13);
            this.label28.TabIndex = 6;
            this.label28.Text = "LPF Pressure";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(49, 28);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(73, 13);
            this.label27.TabIndex = 6;
            this.label27.Text = "Raw Pressure";
            // 
            // rtbSBE41InString
            // 
            this.rtbSBE41InString.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbSBE41InString.Location = new System.Drawing.Point(19, 99);
            this.rtbSBE41InString.Margin = new System.Windows.Forms.Padding(2);
            this.rtbSBE41InString.Name = "rtbSBE41InString";
            this.rtbSBE41InString.Size = new System.Drawing.Size(915, 83);
            this.rtbSBE41InString.TabIndex = 5;
            this.rtbSBE41InString.Text = "";
            // 
            // rtbCTDSamplePeriod
            // 
            this.rtbCTDSamplePeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbCTDSamplePeriod.Location = new System.Drawing.Point(586, 45);
            this.rtbCTDSamplePeriod.Margin = new System.Windows.Forms.Padding(2);
            this.rtbCTDSamplePeriod.Name = "rtbCTDSamplePeriod";
            this.rtbCTDSamplePeriod.Size = new System.Drawing.Size(121, 31);
            this.rtbCTDSamplePeriod.TabIndex = 5;
            this.rtbCTDSamplePeriod.Text = "";
            // 
            // rtbSBE41DiffVelocity
            // 
            this.rtbSBE41DiffVelocity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbSBE41DiffVelocity.Location = new System.Drawing.Point(440, 45);
            this.rtbSBE41DiffVelocity.Margin = new System.Windows.Forms.Padding(2);
            this.rtbSBE41DiffVelocity.Name = "rtbSBE41DiffVelocity";
            this.rtbSBE41DiffVelocity.Size = new System.Drawing.Size(121, 31);
            this.rtbSBE41DiffVelocity.TabIndex = 5;
            this.rtbSBE41DiffVelocity.Text = "";
            // 
            // rtbSBE41LPFVelocity
            // 
            this.rtbSBE41LPFVelocity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbSBE41LPFVelocity.Location = new System.Drawing.Point(304, 45);
            this.rtbSBE41LPFVelocity.Margin = new System.Windows.Forms.Padding(2);
            this.rtbSBE41LPFVelocity.Name = "rtbSBE41LPFVelocity";
            this.rtbSBE41LPFVelocity.Size = new System.Drawing.Size(121, 31);
            this.rtbSBE41LPFVelocity.TabIndex = 5;
            this.rtbSBE41LPFVelocity.Text = "";
            // 
            // rtbSBE41LPFPressure
            // 
            this.rtbSBE41LPFPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbSBE41LPFPressure.Location = new System.Drawing.Point(167, 45);
            this.rtbSBE41LPFPressure.Margin = new System.Windows.Forms.Padding(2);
            this.rtbSBE41LPFPressure.Name = "rtbSBE41LPFPressure";
            this.rtbSBE41LPFPressure.Size = new System.Drawing.Size(121, 31);
            this.rtbSBE41LPFPressure.TabIndex = 5;
            this.rtbSBE41LPFPressure.Text = "";
            // 
            // rtbSBE41RawPressure
            // 
            this.rtbSBE41RawPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbSBE41RawPressure.Location = new System.Drawing.Point(19, 45);
            this.rtbSBE41RawPressure.Margin = new System.Windows.Forms.Padding(2);
            this.rtbSBE41RawPressure.Name = "rtbSBE41RawPressure";
            this.rtbSBE41RawPressure.Size = new System.Drawing.Size(121, 31);
            this.rtbSBE41RawPressure.TabIndex = 5;
            this.rtbSBE41RawPressure.Text = "";
            // 
            // tab_PIDStatus
            // 
            this.tab_PIDStatus.Controls.Add(this.richTextBox2);
            this.tab_PIDStatus.Controls.Add(this.rtbPIDu);
            this.tab_PIDStatus.Controls.Add(this.rtbPIDY2);
            this.tab_PIDStatus.Controls.Add(this.rtbPIDv);
            this.tab_PIDStatus.Controls.Add(this.rtbPIDY1);
            this.tab_PIDStatus.Controls.Add(this.rtbPIDSP);
            this.tab_PIDStatus.Controls.Add(this.rtbPIDI);
            this.tab_PIDStatus.Controls.Add(this.label21);
            this.tab_PIDStatus.Controls.Add(this.label18);
            this.tab_PIDStatus.Controls.Add(this.label20);
            this.tab_PIDStatus.Controls.Add(this.label17);
            this.tab_PIDStatus.Controls.Add(this.label15);
            this.tab_PIDStatus.Controls.Add(this.label19);
            this.tab_PIDStatus.Location = new System.Drawing.Point(4, 22);
            this.tab_PIDStatus.Margin = new System.Windows.Forms.Padding(2);
            this.tab_PIDStatus.Name = "tab_PIDStatus";
            this.tab_PIDStatus.Padding = new System.Windows.Forms.Padding(2);
            this.tab_PIDStatus.Size = new System.Drawing.Size(1023, 261);
            this.tab_PIDStatus.TabIndex = 4;
            this.tab_PIDStatus.Text = "PID";
            this.tab_PIDStatus.UseVisualStyleBackColor = true;
            // 
            // richTextBox2
            // 
            this.richTextBox2.Location = new System.Drawing.Point(92, 505);
            this.richTextBox2.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(121, 22);
            this.richTextBox2.TabIndex = 5;
            this.richTextBox2.Text = "";
            // 
            // rtbPIDu
            // 
            this.rtbPIDu.Location = new System.Drawing.Point(184, 83);
            this.rtbPIDu.Margin = new System.Windows.Forms.Padding(2);
            this.rtbPIDu.Name = "rtbPIDu";
            this.rtbPIDu.Size = new System.Drawing.Size(121, 22);
            this.rtbPIDu.TabIndex = 5;
            this.rtbPIDu.Text = "";
            // 
            // rtbPIDY2
            // 
            this.rtbPIDY2.Location = new System.Drawing.Point(582, 36);
            this.rtbPIDY2.Margin = new System.Windows.Forms.Padding(2);
            this.rtbPIDY2.Name = "rtbPIDY2";
            this.rtbPIDY2.Size = new System.Drawing.Size(121, 22);
            this.rtbPIDY2.TabIndex = 5;
            this.rtbPIDY2.Text = "";
            // 
            // rtbPIDv
            // 
            this.rtbPIDv.Location = new System.Drawing.Point(35, 80);
            this.rtbPIDv.Margin = new System.Windows.Forms.Padding(2);
            this.rtbPIDv.Name = "rtbPIDv";
            this.rtbPIDv.Size = new System.Drawing.Size(121, 22);
            this.rtbPIDv.TabIndex = 5;
            this.rtbPIDv.Text = "";
            // 
            // rtbPIDY1
            // 
            this.rtbPIDY1.Location = new System.Drawing.Point(423, 36);
            this.rtbPIDY1.Margin = new System.Windows.Forms.Padding(2);
            this.rtbPIDY1.Name = "rtbPIDY1";
            this.rtbPIDY1.Size = new System.Drawing.Size(121, 22);
            this.rtbPIDY1.TabIndex = 5;
            this.rtbPIDY1.Text = "";
            // 
            // rtbPIDSP
            // 
            this.rtbPIDSP.Location = new System.Drawing.Point(36, 33);
            this.rtbPIDSP.Margin = new System.Windows.Forms.Padding(2);
            this.rtbPIDSP.Name = "rtbPIDSP";
            this.rtbPIDSP.Size = new System.Drawing.Size(121, 22);
            this.rtbPIDSP.TabIndex = 5;
            this.rtbPIDSP.Text = "";
            // 
            // rtbPIDI
            // 
            this.rtbPIDI.Location = new System.Drawing.Point(791, 38);
            this.rtbPIDI.Margin = new System.Windows.Forms.Padding(2);
            this.rtbPIDI.Name = "rtbPIDI";
            this.rtbPIDI.Size = new System.Drawing.Size(121, 22);
            this.rtbPIDI.TabIndex = 5;
            this.rtbPIDI.Text = "";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(169, 83);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(13, 13);
            this.label21.TabIndex = 4;
            this.label21.Text = "u";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(565, 38);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(20, 13);
            this.label18.TabIndex = 4;
            this.label18.Text = "Y2";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(18, 83);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(13, 13);
            this.label20.TabIndex = 4;
            this.label20.Text = "v";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(406, 38);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(20, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "Y1";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(19, 36);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(21, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "SP";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(774, 41);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(10, 13);
            this.label19.TabIndex = 4;
            this.label19.Text = "I";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rtbPIDPV
            // 
            this.rtbPIDPV.Location = new System.Drawing.Point(829, 72);
            this.rtbPIDPV.Margin = new System.Windows.Forms.Padding(2);
            this.rtbPIDPV.Name = "rtbPIDPV";
            this.rtbPIDPV.Size = new System.Drawing.Size(93, 31);
            this.rtbPIDPV.TabIndex = 5;
            this.rtbPIDPV.Text = "";
            this.rtbPIDPV.TextChanged += new System.EventHandler(this.rtbPIDPV_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(862, 57);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 13);
            this.label16.TabIndex = 4;
            this.label16.Text = "PV";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rtbPIDuCPS
            // 
            this.rtbPIDuCPS.Location = new System.Drawing.Point(722, 72);
            this.rtbPIDuCPS.Margin = new System.Windows.Forms.Padding(2);
            this.rtbPIDuCPS.Name = "rtbPIDuCPS";
            this.rtbPIDuCPS.Size = new System.Drawing.Size(94, 31);
            this.rtbPIDuCPS.TabIndex = 5;
            this.rtbPIDuCPS.Text = "";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(750, 55);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(34, 13);
            this.label22.TabIndex = 4;
            this.label22.Text = "uCPS";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tab_DACSetup
            // 
            this.tab_DACSetup.Controls.Add(this.groupBox3);
            this.tab_DACSetup.Controls.Add(this.groupBox2);
            this.tab_DACSetup.Controls.Add(this.label8);
            this.tab_DACSetup.Controls.Add(this.label7);
            this.tab_DACSetup.Controls.Add(this.label3);
            this.tab_DACSetup.Controls.Add(this.rtbDynamicModelDepth);
            this.tab_DACSetup.Controls.Add(this.rtbDynamicModelVelocity);
            this.tab_DACSetup.Controls.Add(this.rtbDynamicModelAcceleration);
            this.tab_DACSetup.Controls.Add(this.groupBox1);
            this.tab_DACSetup.Location = new System.Drawing.Point(4, 22);
            this.tab_DACSetup.Margin = new System.Windows.Forms.Padding(2);
            this.tab_DACSetup.Name = "tab_DACSetup";
            this.tab_DACSetup.Padding = new System.Windows.Forms.Padding(2);
            this.tab_DACSetup.Size = new System.Drawing.Size(1023, 261);
            this.tab_DACSetup.TabIndex = 1;
            this.tab_DACSetup.Text = "Simulator Command";
            this.tab_DACSetup.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CheckBoxToAutomate);
            this.groupBox3.Controls.Add(this.rtbAnchorDepth);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new System.Drawing.Point(304, 143);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(177, 100);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " Use Dynamic Model";
            // 
            // CheckBoxToAutomate
            // 
            this.CheckBoxToAutomate.AutoSize = true;
            this.CheckBoxToAutomate.Location = new System.Drawing.Point(6, 19);
            this.CheckBoxToAutomate.Name = "CheckBoxToAutomate";
            this.CheckBoxToAutomate.Size = new System.Drawing.Size(170, 17);
            this.CheckBoxToAutomate.TabIndex = 7;
            this.CheckBoxToAutomate.Text = "Automate Pressure Commands";
            this.CheckBoxToAutomate.UseVisualStyleBackColor = true;
            this.CheckBoxToAutomate.CheckedChanged += new System.EventHandler(this.CheckBoxToAutomate_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.rtbAscendRate);
            this.groupBox2.Controls.Add(this.rtbDescendRate);
            this.groupBox2.Controls.Add(this.StopAscentButton);
            this.groupBox2.Controls.Add(this.SimulateAscentButton);
            this.groupBox2.Controls.Add(this.stopDescent);
            this.groupBox2.Controls.Add(this.beginDescent);
            this.groupBox2.Location = new System.Drawing.Point(582, 39);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(325, 156);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Manual Control";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(24, 83);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(102, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "Ascend Rate (cm/s)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(24, 34);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(109, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "Descend Rate (cm/s)";
            // 
            // rtbAscendRate
            // 
            this.rtbAscendRate.Location = new System.Drawing.Point(27, 99);
            this.rtbAscendRate.Name = "rtbAscendRate";
            this.rtbAscendRate.Size = new System.Drawing.Size(101, 24);
            this.rtbAscendRate.TabIndex = 19;
            this.rtbAscendRate.Text = "10";
            // 
            // rtbDescendRate
            // 
            this.rtbDescendRate.Location = new System.Drawing.Point(27, 50);
            this.rtbDescendRate.Name = "rtbDescendRate";
            this.rtbDescendRate.Size = new System.Drawing.Size(101, 24);
            this.rtbDescendRate.TabIndex = 18;
            this.rtbDescendRate.Text = "20";
            // 
            // StopAscentButton
            // 
            this.StopAscentButton.Location = new System.Drawing.Point(150, 111);
            this.StopAscentButton.Name = "StopAscentButton";
            this.StopAscentButton.Size = new System.Drawing.Size(150, 23);
            this.StopAscentButton.TabIndex = 14;
            this.StopAscentButton.Text = "Stop Ascent";
            this.StopAscentButton.UseVisualStyleBackColor = true;
            this.StopAscentButton.Click += new System.EventHandler(this.StopAscentButton_Click);
            // 
            // SimulateAscentButton
            // 
            this.SimulateAscentButton.Location = new System.Drawing.Point(150, 82);
            this.SimulateAscentButton.Name = "SimulateAscentButton";
            this.SimulateAscentButton.Size = new System.Drawing.Size(150, 23);
            this.SimulateAscentButton.TabIndex = 13;
            this.SimulateAscentButton.Text = "Simulate Ascent";
            this.SimulateAscentButton.UseVisualStyleBackColor = true;
            this.SimulateAscentButton.Click += new System.EventHandler(this.SimulateAscentButton_Click);
            // 
            // stopDescent
            // 
            this.stopDescent.Location = new System.Drawing.Point(150, 48);
            this.stopDescent.Name = "stopDescent";
            this.stopDescent.Size = new System.Drawing.Size(150, 23);
            this.stopDescent.TabIndex = 12;
            this.stopDescent.Text = "Stop Descent";
            this.stopDescent.UseVisualStyleBackColor = true;
            this.stopDescent.Click += new System.EventHandler(this.stopDescent_Click);
            // 
            // beginDescent
            // 
            this.beginDescent.Location = new System.Drawing.Point(150, 19);
            this.beginDescent.Name = "beginDescent";
            this.beginDescent.Size = new System.Drawing.Size(150, 23);
            this.beginDescent.TabIndex = 11;
            this.beginDescent.Text = "Simulate Descent";
            this.beginDescent.UseVisualStyleBackColor = true;
            this.beginDescent.Click += new System.EventHandler(this.beginDescent_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 124);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(160, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Dynamic Model Expected Depth";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(168, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Dynamic Model Expected Velocity";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(142, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Dynamic Model Acceleration";
            // 
            // rtbDynamicModelDepth
            // 
            this.rtbDynamicModelDepth.Location = new System.Drawing.Point(25, 143);
            this.rtbDynamicModelDepth.Name = "rtbDynamicModelDepth";
            this.rtbDynamicModelDepth.Size = new System.Drawing.Size(147, 20);
            this.rtbDynamicModelDepth.TabIndex = 15;
            this.rtbDynamicModelDepth.Text = "0.000";
            this.rtbDynamicModelDepth.TextChanged += new System.EventHandler(this.rtbDynamicModelDepth_TextChanged);
            // 
            // rtbDynamicModelVelocity
            // 
            this.rtbDynamicModelVelocity.Location = new System.Drawing.Point(25, 92);
            this.rtbDynamicModelVelocity.Name = "rtbDynamicModelVelocity";
            this.rtbDynamicModelVelocity.Size = new System.Drawing.Size(147, 20);
            this.rtbDynamicModelVelocity.TabIndex = 15;
            this.rtbDynamicModelVelocity.Text = "0.000";
            this.rtbDynamicModelVelocity.TextChanged += new System.EventHandler(this.rtbDynamicModelVelocity_TextChanged);
            // 
            // rtbDynamicModelAcceleration
            // 
            this.rtbDynamicModelAcceleration.Location = new System.Drawing.Point(25, 39);
            this.rtbDynamicModelAcceleration.Name = "rtbDynamicModelAcceleration";
            this.rtbDynamicModelAcceleration.Size = new System.Drawing.Size(147, 20);
            this.rtbDynamicModelAcceleration.TabIndex = 15;
            this.rtbDynamicModelAcceleration.Text = "100";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label37);
            this.groupBox1.Controls.Add(this.pressureCommand);
            this.groupBox1.Controls.Add(this.rtbDepthCommand);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.DepthCommandButton);
            this.groupBox1.Location = new System.Drawing.Point(207, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(274, 110);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Command Options";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(179, 34);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(86, 13);
            this.label37.TabIndex = 5;
            this.label37.Text = "Commanded PSI";
            // 
            // pressureCommand
            // 
            this.pressureCommand.Location = new System.Drawing.Point(175, 52);
            this.pressureCommand.Name = "pressureCommand";
            this.pressureCommand.Size = new System.Drawing.Size(90, 20);
            this.pressureCommand.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(38, 53);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Anchor Depth (m)";
            // 
            // rtbAnchorDepth
            // 
            this.rtbAnchorDepth.Location = new System.Drawing.Point(34, 69);
            this.rtbAnchorDepth.Name = "rtbAnchorDepth";
            this.rtbAnchorDepth.Size = new System.Drawing.Size(101, 24);
            this.rtbAnchorDepth.TabIndex = 17;
            this.rtbAnchorDepth.Text = "30";
            // 
            // rtbDepthCommand
            // 
            this.rtbDepthCommand.Location = new System.Drawing.Point(34, 52);
            this.rtbDepthCommand.Name = "rtbDepthCommand";
            this.rtbDepthCommand.Size = new System.Drawing.Size(94, 20);
            this.rtbDepthCommand.TabIndex = 8;
            this.rtbDepthCommand.Text = "1";
            this.rtbDepthCommand.TextChanged += new System.EventHandler(this.rtbDepthCommand_TextChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(24, 34);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(123, 13);
            this.label38.TabIndex = 9;
            this.label38.Text = "Desired Depth (m) (dBar)";
            // 
            // DepthCommandButton
            // 
            this.DepthCommandButton.Location = new System.Drawing.Point(19, 78);
            this.DepthCommandButton.Name = "DepthCommandButton";
            this.DepthCommandButton.Size = new System.Drawing.Size(121, 23);
            this.DepthCommandButton.TabIndex = 10;
            this.DepthCommandButton.Text = "Command Depth";
            this.DepthCommandButton.UseVisualStyleBackColor = true;
            this.DepthCommandButton.Click += new System.EventHandler(this.DepthCommandButton_Click);
            // 
            // tab_CPFStatus
            // 
            this.tab_CPFStatus.Controls.Add(this.rtbHousingT);
            this.tab_CPFStatus.Controls.Add(this.label25);
            this.tab_CPFStatus.Controls.Add(this.rtbHousingH);
            this.tab_CPFStatus.Controls.Add(this.label24);
            this.tab_CPFStatus.Controls.Add(this.rtbHousingP);
            this.tab_CPFStatus.Controls.Add(this.label23);
            this.tab_CPFStatus.Controls.Add(this.rtbBatteryVoltage);
            this.tab_CPFStatus.Controls.Add(this.rtbTime);
            this.tab_CPFStatus.Controls.Add(this.rtbDate);
            this.tab_CPFStatus.Controls.Add(this.label5);
            this.tab_CPFStatus.Location = new System.Drawing.Point(4, 22);
            this.tab_CPFStatus.Margin = new System.Windows.Forms.Padding(2);
            this.tab_CPFStatus.Name = "tab_CPFStatus";
            this.tab_CPFStatus.Padding = new System.Windows.Forms.Padding(2);
            this.tab_CPFStatus.Size = new System.Drawing.Size(1023, 261);
            this.tab_CPFStatus.TabIndex = 3;
            this.tab_CPFStatus.Text = "CPF Status";
            this.tab_CPFStatus.UseVisualStyleBackColor = true;
            // 
            // rtbHousingT
            // 
            this.rtbHousingT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbHousingT.Location = new System.Drawing.Point(232, 91);
            this.rtbHousingT.Margin = new System.Windows.Forms.Padding(2);
            this.rtbHousingT.Name = "rtbHousingT";
            this.rtbHousingT.Size = new System.Drawing.Size(92, 29);
            this.rtbHousingT.TabIndex = 9;
            this.rtbHousingT.Text = "";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(221, 74);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(109, 13);
            this.label25.TabIndex = 6;
            this.label25.Text = "Housing Temperature";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rtbHousingH
            // 
            this.rtbHousingH.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbHousingH.Location = new System.Drawing.Point(125, 91);
            this.rtbHousingH.Margin = new System.Windows.Forms.Padding(2);
            this.rtbHousingH.Name = "rtbHousingH";
            this.rtbHousingH.Size = new System.Drawing.Size(92, 31);
            this.rtbHousingH.TabIndex = 10;
            this.rtbHousingH.Text = "";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(128, 74);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(89, 13);
            this.label24.TabIndex = 7;
            this.label24.Text = "Housing Humidity";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rtbHousingP
            // 
            this.rtbHousingP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbHousingP.Location = new System.Drawing.Point(16, 91);
            this.rtbHousingP.Margin = new System.Windows.Forms.Padding(2);
            this.rtbHousingP.Name = "rtbHousingP";
            this.rtbHousingP.Size = new System.Drawing.Size(99, 31);
            this.rtbHousingP.TabIndex = 11;
            this.rtbHousingP.Text = "";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(23, 74);
            this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(90, 13);
            this.label23.TabIndex = 8;
            this.label23.Text = "Housing Pressure";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rtbBatteryVoltage
            // 
            this.rtbBatteryVoltage.Location = new System.Drawing.Point(94, 15);
            this.rtbBatteryVoltage.Margin = new System.Windows.Forms.Padding(2);
            this.rtbBatteryVoltage.Name = "rtbBatteryVoltage";
            this.rtbBatteryVoltage.Size = new System.Drawing.Size(121, 22);
            this.rtbBatteryVoltage.TabIndex = 5;
            this.rtbBatteryVoltage.Text = "";
            // 
            // rtbTime
            // 
            this.rtbTime.Location = new System.Drawing.Point(805, 15);
            this.rtbTime.Margin = new System.Windows.Forms.Padding(2);
            this.rtbTime.Name = "rtbTime";
            this.rtbTime.Size = new System.Drawing.Size(120, 21);
            this.rtbTime.TabIndex = 1;
            this.rtbTime.Text = "";
            // 
            // rtbDate
            // 
            this.rtbDate.Location = new System.Drawing.Point(660, 15);
            this.rtbDate.Margin = new System.Windows.Forms.Padding(2);
            this.rtbDate.Name = "rtbDate";
            this.rtbDate.Size = new System.Drawing.Size(120, 21);
            this.rtbDate.TabIndex = 1;
            this.rtbDate.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 15);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Battery Voltage";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleName = "";
            this.tabControl1.Controls.Add(this.tab_DACSetup);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tab_CPFStatus);
            this.tabControl1.Controls.Add(this.tab_PIDStatus);
            this.tabControl1.Controls.Add(this.tab_SBE41Status);
            this.tabControl1.Location = new System.Drawing.Point(11, 158);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1031, 287);
            this.tabControl1.TabIndex = 18;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.ResetView_btn);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.clearChart);
            this.tabPage3.Controls.Add(this.enableVisualizer);
            this.tabPage3.Controls.Add(this.FollowBox);
            this.tabPage3.Controls.Add(this.cartesianChart1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1023, 261);
            this.tabPage3.TabIndex = 9;
            this.tabPage3.Text = "Data Visualization";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // ResetView_btn
            // 
            this.ResetView_btn.Location = new System.Drawing.Point(842, 234);
            this.ResetView_btn.Name = "ResetView_btn";
            this.ResetView_btn.Size = new System.Drawing.Size(75, 23);
            this.ResetView_btn.TabIndex = 6;
            this.ResetView_btn.Text = "Reset View";
            this.ResetView_btn.UseVisualStyleBackColor = true;
            this.ResetView_btn.Click += new System.EventHandler(this.ResetView_btn_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ModelVelocityToggle);
            this.groupBox4.Controls.Add(this.PVToggle);
            this.groupBox4.Controls.Add(this.CommandPressureToggle);
            this.groupBox4.Controls.Add(this.PressureToggle);
            this.groupBox4.Controls.Add(this.ToggleBellows);
            this.groupBox4.Location = new System.Drawing.Point(836, 20);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(156, 142);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "View Data";
            // 
            // ModelVelocityToggle
            // 
            this.ModelVelocityToggle.AutoSize = true;
            this.ModelVelocityToggle.Checked = true;
            this.ModelVelocityToggle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ModelVelocityToggle.Location = new System.Drawing.Point(6, 112);
            this.ModelVelocityToggle.Name = "ModelVelocityToggle";
            this.ModelVelocityToggle.Size = new System.Drawing.Size(139, 17);
            this.ModelVelocityToggle.TabIndex = 8;
            this.ModelVelocityToggle.Text = "Dynamic Model Velocity";
            this.ModelVelocityToggle.UseVisualStyleBackColor = true;
            this.ModelVelocityToggle.CheckedChanged += new System.EventHandler(this.ModelVelocityToggle_CheckedChanged);
            // 
            // PVToggle
            // 
            this.PVToggle.AutoSize = true;
            this.PVToggle.Checked = true;
            this.PVToggle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.PVToggle.Location = new System.Drawing.Point(6, 89);
            this.PVToggle.Name = "PVToggle";
            this.PVToggle.Size = new System.Drawing.Size(137, 17);
            this.PVToggle.TabIndex = 7;
            this.PVToggle.Text = "PID Velocity Reference";
            this.PVToggle.UseVisualStyleBackColor = true;
            this.PVToggle.CheckedChanged += new System.EventHandler(this.PVToggle_CheckedChanged);
            // 
            // CommandPressureToggle
            // 
            this.CommandPressureToggle.AutoSize = true;
            this.CommandPressureToggle.Checked = true;
            this.CommandPressureToggle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CommandPressureToggle.Location = new System.Drawing.Point(6, 66);
            this.CommandPressureToggle.Name = "CommandPressureToggle";
            this.CommandPressureToggle.Size = new System.Drawing.Size(129, 17);
            this.CommandPressureToggle.TabIndex = 6;
            this.CommandPressureToggle.Text = "Commanded Pressure";
            this.CommandPressureToggle.UseVisualStyleBackColor = true;
            this.CommandPressureToggle.CheckedChanged += new System.EventHandler(this.CommandPressureToggle_CheckedChanged);
            // 
            // PressureToggle
            // 
            this.PressureToggle.AutoSize = true;
            this.PressureToggle.Checked = true;
            this.PressureToggle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.PressureToggle.Location = new System.Drawing.Point(6, 43);
            this.PressureToggle.Name = "PressureToggle";
            this.PressureToggle.Size = new System.Drawing.Size(117, 17);
            this.PressureToggle.TabIndex = 5;
            this.PressureToggle.Text = "Measured Pressure";
            this.PressureToggle.UseVisualStyleBackColor = true;
            this.PressureToggle.CheckedChanged += new System.EventHandler(this.PressureToggle_CheckedChanged);
            // 
            // ToggleBellows
            // 
            this.ToggleBellows.AutoSize = true;
            this.ToggleBellows.Checked = true;
            this.ToggleBellows.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ToggleBellows.Location = new System.Drawing.Point(6, 19);
            this.ToggleBellows.Name = "ToggleBellows";
            this.ToggleBellows.Size = new System.Drawing.Size(62, 17);
            this.ToggleBellows.TabIndex = 4;
            this.ToggleBellows.Text = "Bellows";
            this.ToggleBellows.UseVisualStyleBackColor = true;
            this.ToggleBellows.CheckedChanged += new System.EventHandler(this.ToggleBellows_CheckedChanged);
            // 
            // clearChart
            // 
            this.clearChart.Location = new System.Drawing.Point(924, 234);
            this.clearChart.Name = "clearChart";
            this.clearChart.Size = new System.Drawing.Size(75, 23);
            this.clearChart.TabIndex = 3;
            this.clearChart.Text = "Clear";
            this.clearChart.UseVisualStyleBackColor = true;
            this.clearChart.Click += new System.EventHandler(this.clearChart_Click);
            // 
            // enableVisualizer
            // 
            this.enableVisualizer.AutoSize = true;
            this.enableVisualizer.Checked = true;
            this.enableVisualizer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableVisualizer.Location = new System.Drawing.Point(850, 188);
            this.enableVisualizer.Name = "enableVisualizer";
            this.enableVisualizer.Size = new System.Drawing.Size(132, 17);
            this.enableVisualizer.TabIndex = 2;
            this.enableVisualizer.Text = "Enable Data Visualizer";
            this.enableVisualizer.UseVisualStyleBackColor = true;
            // 
            // FollowBox
            // 
            this.FollowBox.AutoSize = true;
            this.FollowBox.Checked = true;
            this.FollowBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FollowBox.Location = new System.Drawing.Point(850, 211);
            this.FollowBox.Name = "FollowBox";
            this.FollowBox.Size = new System.Drawing.Size(121, 17);
            this.FollowBox.TabIndex = 1;
            this.FollowBox.Text = "Follow Newest Data";
            this.FollowBox.UseVisualStyleBackColor = true;
            // 
            // cartesianChart1
            // 
            this.cartesianChart1.Location = new System.Drawing.Point(21, 17);
            this.cartesianChart1.Name = "cartesianChart1";
            this.cartesianChart1.Size = new System.Drawing.Size(805, 238);
            this.cartesianChart1.TabIndex = 0;
            this.cartesianChart1.Text = "cartesianChart1";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ChannelParams);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1023, 261);
            this.tabPage2.TabIndex = 8;
            this.tabPage2.Text = "DAC Parameters";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ChannelParams
            // 
            this.ChannelParams.Controls.Add(this.label35);
            this.ChannelParams.Controls.Add(this.label34);
            this.ChannelParams.Controls.Add(this.label33);
            this.ChannelParams.Controls.Add(this.minValue);
            this.ChannelParams.Controls.Add(this.maxValue);
            this.ChannelParams.Controls.Add(this.physicalChannelComboBox);
            this.ChannelParams.Location = new System.Drawing.Point(40, 38);
            this.ChannelParams.Name = "ChannelParams";
            this.ChannelParams.Size = new System.Drawing.Size(175, 172);
            this.ChannelParams.TabIndex = 29;
            this.ChannelParams.TabStop = false;
            this.ChannelParams.Text = "Channel Parameters";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(13, 102);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(78, 13);
            this.label35.TabIndex = 5;
            this.label35.Text = "Min Value (mA)";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(13, 61);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(81, 13);
            this.label34.TabIndex = 4;
            this.label34.Text = "Max Value (mA)";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(13, 21);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(88, 13);
            this.label33.TabIndex = 3;
            this.label33.Text = "Physical Channel";
            // 
            // minValue
            // 
            this.minValue.Location = new System.Drawing.Point(10, 118);
            this.minValue.Name = "minValue";
            this.minValue.Size = new System.Drawing.Size(100, 20);
            this.minValue.TabIndex = 2;
            this.minValue.Text = "0";
            // 
            // maxValue
            // 
            this.maxValue.Location = new System.Drawing.Point(10, 75);
            this.maxValue.Name = "maxValue";
            this.maxValue.Size = new System.Drawing.Size(100, 20);
            this.maxValue.TabIndex = 1;
            this.maxValue.Text = "20";
            // 
            // physicalChannelComboBox
            // 
            this.physicalChannelComboBox.FormattingEnabled = true;
            this.physicalChannelComboBox.Location = new System.Drawing.Point(10, 37);
            this.physicalChannelComboBox.Name = "physicalChannelComboBox";
            this.physicalChannelComboBox.Size = new System.Drawing.Size(121, 21);
            this.physicalChannelComboBox.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnRecoveryFalse);
            this.tabPage1.Controls.Add(this.btnRecoveryTrue);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1023, 261);
            this.tabPage1.TabIndex = 7;
            this.tabPage1.Text = "Commands";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnRecoveryFalse
            // 
            this.btnRecoveryFalse.Location = new System.Drawing.Point(123, 112);
            this.btnRecoveryFalse.Margin = new System.Windows.Forms.Padding(2);
            this.btnRecoveryFalse.Name = "btnRecoveryFalse";
            this.btnRecoveryFalse.Size = new System.Drawing.Size(74, 34);
            this.btnRecoveryFalse.TabIndex = 27;
            this.btnRecoveryFalse.Text = "Rec. False";
            this.btnRecoveryFalse.UseVisualStyleBackColor = true;
            this.btnRecoveryFalse.Click += new System.EventHandler(this.btnRecoveryFalse_Click);
            // 
            // btnRecoveryTrue
            // 
            this.btnRecoveryTrue.Location = new System.Drawing.Point(123, 59);
            this.btnRecoveryTrue.Margin = new System.Windows.Forms.Padding(2);
            this.btnRecoveryTrue.Name = "btnRecoveryTrue";
            this.btnRecoveryTrue.Size = new System.Drawing.Size(71, 33);
            this.btnRecoveryTrue.TabIndex = 26;
            this.btnRecoveryTrue.Text = "Rec. True";
            this.btnRecoveryTrue.UseVisualStyleBackColor = true;
            this.btnRecoveryTrue.Click += new System.EventHandler(this.btnRecoveryTrue_Click);
            // 
            // btnSendExit
            // 
            this.btnSendExit.Location = new System.Drawing.Point(939, 115);
            this.btnSendExit.Margin = new System.Windows.Forms.Padding(2);
            this.btnSendExit.Name = "btnSendExit";
            this.btnSendExit.Size = new System.Drawing.Size(84, 32);
            this.btnSendExit.TabIndex = 28;
            this.btnSendExit.Text = "CPF Exit";
            this.btnSendExit.UseVisualStyleBackColor = true;
            this.btnSendExit.Click += new System.EventHandler(this.btnSendExit_Click);
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(852, 115);
            this.btnGo.Margin = new System.Windows.Forms.Padding(2);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(70, 30);
            this.btnGo.TabIndex = 25;
            this.btnGo.Text = "GO";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // DynamicModelTimer
            // 
            this.DynamicModelTimer.Interval = 500;
            this.DynamicModelTimer.Tick += new System.EventHandler(this.DynamicModelTimer_Tick);
            // 
            // DataLogCheck
            // 
            this.DataLogCheck.AutoSize = true;
            this.DataLogCheck.Checked = true;
            this.DataLogCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DataLogCheck.Location = new System.Drawing.Point(16, 12);
            this.DataLogCheck.Name = "DataLogCheck";
            this.DataLogCheck.Size = new System.Drawing.Size(141, 17);
            this.DataLogCheck.TabIndex = 29;
            this.DataLogCheck.Text = "Log Data in External File";
            this.DataLogCheck.UseVisualStyleBackColor = true;
            this.DataLogCheck.CheckedChanged += new System.EventHandler(this.DataLogCheck_CheckedChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(1051, 692);
            this.Controls.Add(this.DataLogCheck);
            this.Controls.Add(this.btnSendExit);
            this.Controls.Add(this.rtbPIDuCPS);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.rtbPIDPV);
            this.Controls.Add(this.rtbCPFMessages);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.rtbBellowsPosition);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rtbCTDPressure);
            this.Controls.Add(this.rtbCPFState);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rtbComment);
            this.Name = "Form1";
            this.Text = "CPF Benchtop Simulator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tab_SBE41Status.ResumeLayout(false);
            this.tab_SBE41Status.PerformLayout();
            this.tab_PIDStatus.ResumeLayout(false);
            this.tab_PIDStatus.PerformLayout();
            this.tab_DACSetup.ResumeLayout(false);
            this.tab_DACSetup.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_CPFStatus.ResumeLayout(false);
            this.tab_CPFStatus.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ChannelParams.ResumeLayout(false);
            this.ChannelParams.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RichTextBox rtbCPFMessages;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox rtbComment;
        private System.Windows.Forms.RichTextBox rtbCPFState;
        private System.Windows.Forms.RichTextBox rtbBellowsPosition;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox rtbCTDPressure;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Both ramp timers tick every 500 ms, and the per-step rate / 100 / 2 in the tick handlers
        /// depends on that interval.
        /// </summary>
        private System.Windows.Forms.Timer DescentSimulationTimer;
        private System.Windows.Forms.Timer AscentSimulationTimer;
        private System.Windows.Forms.TabPage tab_SBE41Status;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.RichTextBox rtbSBE41InString;
        private System.Windows.Forms.RichTextBox rtbCTDSamplePeriod;
        private System.Windows.Forms.RichTextBox rtbSBE41DiffVelocity;
        private System.Windows.Forms.RichTextBox rtbSBE41LPFVelocity;
        private System.Windows.Forms.RichTextBox rtbSBE41LPFPressure;
        private System.Windows.Forms.RichTextBox rtbSBE41RawPressure;
        private System.Windows.Forms.TabPage tab_PIDStatus;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.RichTextBox rtbPIDuCPS;
        private System.Windows.Forms.RichTextBox rtbPIDu;
        private System.Windows.Forms.RichTextBox rtbPIDY2;
        private System.Windows.Forms.RichTextBox rtbPIDv;
        private System.Windows.Forms.RichTextBox rtbPIDPV;
        private System.Windows.Forms.RichTextBox rtbPIDY1;
        private System.Windows.Forms.RichTextBox rtbPIDSP;
        private System.Windows.Forms.RichTextBox rtbPIDI;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TabPage tab_DACSetup;
        private System.Windows.Forms.Button StopAscentButton;
        private System.Windows.Forms.Button SimulateAscentButton;
        private System.Windows.Forms.Button stopDescent;
        private System.Windows.Forms.Button beginDescent;
        private System.Windows.Forms.Button DepthCommandButton;
        private System.Windows.Forms.Label label38;
        /// <summary>
        /// Its TextChanged handler writes a new DAQ current whenever automation is checked.
        /// </summary>
        private System.Windows.Forms.TextBox rtbDepthCommand;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox pressureCommand;
        private System.Windows.Forms.TabPage tab_CPFStatus;
        private System.Windows.Forms.RichTextBox rtbBatteryVoltage;
        private System.Windows.Forms.RichTextBox rtbTime;
        private System.Windows.Forms.RichTextBox rtbDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Starts at 100. Its text is copied into each log line as the first field after '$'.
        /// </summary>
        private System.Windows.Forms.TextBox rtbDynamicModelAcceleration;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox rtbDynamicModelDepth;
        private System.Windows.Forms.TextBox rtbDynamicModelVelocity;
        private System.Windows.Forms.CheckBox CheckBoxToAutomate;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnSendExit;
        private System.Windows.Forms.Button btnRecoveryFalse;
        private System.Windows.Forms.Button btnRecoveryTrue;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RichTextBox rtbAscendRate;
        private System.Windows.Forms.RichTextBox rtbDescendRate;
        private System.Windows.Forms.RichTextBox rtbAnchorDepth;
        /// <summary>
        /// Ticks every 500 ms while CheckBoxToAutomate is checked.
        /// </summary>
        private System.Windows.Forms.Timer DynamicModelTimer;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox rtbHousingT;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.RichTextBox rtbHousingH;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.RichTextBox rtbHousingP;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox ChannelParams;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox minValue;
        private System.Windows.Forms.TextBox maxValue;
        private System.Windows.Forms.ComboBox physicalChannelComboBox;
        private System.Windows.Forms.TabPage tabPage3;
        private LiveCharts.WinForms.CartesianChart cartesianChart1;
        /// <summary>
        /// While checked, each charted value moves the X-axis end to one second past now.
        /// </summary>
        private System.Windows.Forms.CheckBox FollowBox;
        /// <summary>
        /// Gates only the pressure and bellows handlers; platform and model velocity are charted
        /// regardless of this box.
        /// </summary>
        private System.Windows.Forms.CheckBox enableVisualizer;
        private System.Windows.Forms.Button clearChart;
        private System.Windows.Forms.CheckBox ToggleBellows;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox ModelVelocityToggle;
        private System.Windows.Forms.CheckBox PVToggle;
        private System.Windows.Forms.CheckBox CommandPressureToggle;
        private System.Windows.Forms.CheckBox PressureToggle;
        private System.Windows.Forms.CheckBox DataLogCheck;
        private System.Windows.Forms.Button ResetView_btn;
        
        #endregion

        /// <summary>
        /// Builds the chart once, from the constructor. Each series is bound to a collection on
        /// _viewModel, and ScalesYAt picks a Y axis by its index in the order the axes are added
        /// below: 0 for bellows, 1 for pressure and commanded pressure, 2 for both velocities.
        /// Adding the axes in a different order moves series onto the wrong scale.
        /// </summary>
        public void InitLiveChart()
        {
            // The DataVisualizer must exist before the series, because their Values come from its
            // collections.
            _viewModel = new DataVisualizer(this); //constructor

            BellowsSeries = new GLineSeries
            {
                Title = "Bellows Position",
                Values = _viewModel.BellowsValues,
                LineSmoothness = 0,
                Fill = System.Windows.Media.Brushes.Transparent,
                PointGeometry = null,
                StrokeThickness = 2,
                ScalesYAt = 0
                
            };

            PressureSeries = new GLineSeries
            {
                Title = "Pressure",
                Values = _viewModel.PressureValues,
                LineSmoothness = 0,
                Fill = System.Windows.Media.Brushes.Transparent,
                PointGeometry = null,
                StrokeThickness = 2,
                ScalesYAt = 1
            };

            CommandedPressureSeries = new GLineSeries
            {
                Title = "Commanded Pressure",
                Values = _viewModel.ModelPressureValues,
                LineSmoothness = 0,
                Fill = System.Windows.Media.Brushes.Transparent,
                PointGeometry = null,
                StrokeThickness = 2,
                ScalesYAt = 1
            };

            VelocitySeries = new GLineSeries
            {
                Title = "Platform Velocity",
                Values = _viewModel.PlatformVelocity,
                LineSmoothness = 0,
                Fill = System.Windows.Media.Brushes.Transparent,
                PointGeometry = null,
                StrokeThickness = 2,
                ScalesYAt = 2
            };

            ModelVelocitySeries = new GLineSeries
            {
                Title = "Model Velocity",
                Values = _viewModel.ModelVelocity,
                LineSmoothness = 0, //0 straightens lines, 1 not straightened
                Fill = System.Windows.Media.Brushes.Transparent,
                PointGeometry = null,
                StrokeThickness = 2,
                ScalesYAt = 2
            };

            cartesianChart1.Series = new SeriesCollection
            {
                BellowsSeries, PressureSeries, CommandedPressureSeries, VelocitySeries,ModelVelocitySeries
            };

            _viewModel.Read();


            //Add axis X
            cartesianChart1.AxisX.Add(new Axis()
            {
                LabelFormatter = val => new DateTime((long)val).ToString("mm:ss")
            });

            //Add axis Y
            cartesianChart1.AxisY.Add(new Axis
            {
                Foreground = System.Windows.Media.Brushes.DodgerBlue,
                Title = "Bellows Position"
            });
            //Add axis Y for pressure measurements
            cartesianChart1.AxisY.Add(new Axis
            {
                Foreground = System.Windows.Media.Brushes.IndianRed,
                Title = "Pressure Measurements",
                Position = AxisPosition.RightTop
            });

            // Third Y axis, index 2, used by both velocity series. The AxisY indexes 0, 1 and 2 in
            // the chart handlers depend on this order.
            cartesianChart1.AxisY.Add(new Axis
            {
                Title = "Velocity",
                Position = AxisPosition.RightTop
            });

            cartesianChart1.DisableAnimations = true;
            cartesianChart1.Hoverable = false;
            cartesianChart1.DataTooltip = null;
            cartesianChart1.LegendLocation = LegendLocation.Right;

            // X values are DateTime ticks, matching the mm:ss label formatter; one second is
            // 10,000,000 ticks.
            resetView = DateTime.Now.Ticks;
            cartesianChart1.AxisX[0].MinValue = resetView;
            // Only X zooms. The Y ranges come from the first-read handlers.
            cartesianChart1.Zoom = ZoomingOptions.X;
            // SetAxisLimits moves only the upper X limit, to now.Ticks + 10,000,000. The lower
            // limit stays where resetView put it, so the visible span widens with time instead of
            // scrolling.
            SetAxisLimits(DateTime.Now);

        }

        // Method for real time rolling x axis
        private void SetAxisLimits(DateTime now)
        {
            // Axis X Index 0 is for Time Data
            cartesianChart1.AxisX[0].MaxValue = now.Ticks + TimeSpan.FromSeconds(1).Ticks; // Lets force the axis to be 1s ahead
        }

        // Toggle check box events
        private void ToggleBellows_CheckedChanged(object sender, EventArgs e)
        {
            // Each toggle flips the series visibility rather than reading Checked. The boxes and
            // series both start checked and visible, so they stay in step as long as nothing else
            // changes Visibility.
            BellowsSeries.Visibility = BellowsSeries.Visibility == System.Windows.Visibility.Visible ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
        }

        private void PressureToggle_CheckedChanged(object sender, EventArgs e)
        {
            PressureSeries.Visibility = PressureSeries.Visibility == System.Windows.Visibility.Visible ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
        }

        private void CommandPressureToggle_CheckedChanged(object sender, EventArgs e)
        {
            CommandedPressureSeries.Visibility = CommandedPressureSeries.Visibility == System.Windows.Visibility.Visible ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
        }

        private void PVToggle_CheckedChanged(object sender, EventArgs e)
        {
            VelocitySeries.Visibility = VelocitySeries.Visibility == System.Windows.Visibility.Visible ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
        }

        private void ModelVelocityToggle_CheckedChanged(object sender, EventArgs e)
        {
            ModelVelocitySeries.Visibility = ModelVelocitySeries.Visibility == System.Windows.Visibility.Visible ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
        }


        // Events to add the lastest values to charting queue as strings arrive
        private void rtbCTDPressure_TextChanged(object sender, EventArgs e)
        {
            // Only continue if charting is enabled
            if (enableVisualizer.Checked)
            {
                // Runs whenever parseCPFMessage sets the pressure box. Non-numeric text throws
                // FormatException before anything is stored, so neither the global nor the ready
                // flag changes.
                try
                {
                    Globals.GlobalPressure = Convert.ToDouble(rtbCTDPressure.Text);

                    // The ready flag is raised only after GlobalPressure holds the new value.
                    _viewModel.PressureNewDataReady = true;

                    // Fixes the pressure axis, index 1, at 0 to 33 on the first parsed value.
                    // Clear keeps this range.
                    if (firstPressureRead) // set axis limits to current values on first read
                    {
                        // Need to come up with a better way to track this
                        // The Charting control ends up scrolling off screen with a manual setting 
                        // and this is the best fix for now
                        cartesianChart1.AxisY[1].MaxValue = 33;
                        cartesianChart1.AxisY[1].MinValue = 0;
                        firstPressureRead = false;
                    }

                    // Need to set the Axis Min value so the x axis display starts from the first values
                    if (firstDataFlag)
                    {
                        // Whichever of the four chart handlers gets the first value after start or
                        // Clear sets the X start here; the others then skip this block.
                        cartesianChart1.AxisX[0].MinValue = DateTime.Now.Ticks;
                        // Track reset time too
                        resetView = DateTime.Now.Ticks;
                        firstDataFlag = false;
                    }



                    // With Follow Newest Data unchecked, the X range stays put and new points can
                    // run past the right edge.
                    if (FollowBox.Checked)
                        SetAxisLimits(DateTime.Now);


                }
                catch (System.FormatException)
                {

                }
            }

        }

        private void rtbBellowsPosition_TextChanged(object sender, EventArgs e)
        {
            if (enableVisualizer.Checked)
            {
                try
                {
                    // Same steps as the pressure handler. Here the bellows axis, index 0, is fixed
                    // at 100 to 115 on the first parsed value.
                    Globals.GlobalBellowsPos = Convert.ToDouble(rtbBellowsPosition.Text);

                    _viewModel.BellowsNewDataReady = true;

                    if (firstBellowsRead) // set axis limits to current values on first read
                    {
                        // Need to come up with a better way to track this
                        // The Charting control ends up scrolling off screen with a manual setting 
                        // and this is the best fix for now
                        cartesianChart1.AxisY[0].MaxValue = 115;
                        cartesianChart1.AxisY[0].MinValue = 100;
                        firstBellowsRead = false;
                    }

                    // Need to set the Axis Min value so the x axis display starts from the first values
                    if (firstDataFlag)
                    {
                        cartesianChart1.AxisX[0].MinValue = DateTime.Now.Ticks;
                        // Track reset time too
                        resetView = DateTime.Now.Ticks;
                        firstDataFlag = false;
                    }


                    if (FollowBox.Checked)
                        SetAxisLimits(DateTime.Now);

                }
                catch (System.FormatException)
                {

                }
            }
        }

        private void rtbDynamicModelDepth_TextChanged(object sender, EventArgs e)
        {
        }

        // For PV, PID expects PV in ips
        // PV reports in cps
        private void rtbPIDPV_TextChanged(object sender, EventArgs e)
        {
            // Runs for every platform velocity set by parsePIDData, without the enableVisualizer
            // check that the pressure and bellows handlers use.
            try
            {
                
                Globals.GlobalPlatformVelocity = Convert.ToDouble(rtbPIDPV.Text);
                _viewModel.PVNewDataReady = true;

                // Fixes the velocity axis, index 2, at -0.5 to 0.8 on the first parsed value.
                if (firstVelocityRead) // set axis limits to current values on first read
                {
                    // Need to come up with a better way to track this
                    // The Charting control ends up scrolling off screen with a manual setting 
                    // and this is the best fix for now
                    cartesianChart1.AxisY[2].MaxValue = .8;
                    cartesianChart1.AxisY[2].MinValue = -.5;
                    firstVelocityRead = false;
                }



                readModelVelocity = true; // sync up platform velocity and dynamic model, start plotting platform velocity first
                // Need to set the Axis Min value so the x axis display starts from the first values
                if (firstDataFlag)
                {
                    cartesianChart1.AxisX[0].MinValue = DateTime.Now.Ticks;
                    // Track reset time
                    resetView = DateTime.Now.Ticks;
                    firstDataFlag = false;
                }

                if (FollowBox.Checked)
                    SetAxisLimits(DateTime.Now);

            }

            catch (System.FormatException)
            {

            }

        }

        private void rtbDynamicModelVelocity_TextChanged(object sender, EventArgs e)
        {
            // Only plot on the chart after a valid platform velocity message
            if (readModelVelocity)
            {
                try
                {
                    // Until the first platform velocity arrives, changes here are ignored
                    // entirely, so GlobalModelVelocity keeps its earlier value. Changes made
                    // through the modelVelocity property follow the same path.
                    Globals.GlobalModelVelocity = Convert.ToDouble(rtbDynamicModelVelocity.Text);

                    _viewModel.ModelVelocityNewDataReady = true;
                    // Need to set the Axis Min value so the x axis display starts from the first values
                    if (firstDataFlag)
                    {
                        cartesianChart1.AxisX[0].MinValue = DateTime.Now.Ticks;
                        // Track Reset Time
                        resetView = DateTime.Now.Ticks;
                        firstDataFlag = false;
                    }

                    if (FollowBox.Checked)
                        SetAxisLimits(DateTime.Now);

                }

                catch (System.FormatException)
                {

                }
            }
        }

        private void clearChart_Click(object sender, EventArgs e)
        {
            // Clear empties the visualizer's data and re-arms the X-axis start. The Y ranges and
            // readModelVelocity are left as they are.
            _viewModel.Clear();
            firstDataFlag = true;
        }

        private void ResetView_btn_Click(object sender, EventArgs e)
        {
            // Axis X Index 0 is for Time Data
            cartesianChart1.AxisX[0].MaxValue = DateTime.Now.Ticks + TimeSpan.FromSeconds(1).Ticks;
            // Returns the X view to the start recorded at chart creation or first value, and the
            // end to one second past now, which undoes a manual zoom.
            cartesianChart1.AxisX[0].MinValue = resetView;
        }

        /// <summary>
        /// Serial text arrives in arbitrary pieces, so it is rebuilt here on the UI thread. Each
        /// complete message in the buffer is handled, in order.
        /// </summary>
        private void SetText(string text)
        {
            // add data to StringBuilder
            incomingMessage.Append(text);

            // Want to disregard old message portions
            int dollarIndex = incomingMessage.ToString().IndexOf('$');
            // With a '$' in the buffer, text before the first '$' is dropped; with none, the
            // buffer is kept whole. Example: 'xx\r\n$\tA' becomes '$\tA'.
            if (dollarIndex >= 0)
            {
                if (dollarIndex > 0) incomingMessage.Remove(0, dollarIndex);
            }

            // find linebreaks
            int endIndex = incomingMessage.ToString().IndexOf('\n');
            // If have endline character in buffer, send to parse function
            if (endIndex >= 0)
            {
                // Remove endline character and add to textbox
                rtbCPFMessages.AppendText(incomingMessage.ToString(0, endIndex));
                // Text up to the first '\n' is one message, and for a CR LF sender it still ends
                // in '\r' in the box, the console and the parser. After handling, the message is
                // removed and SetText calls itself with no text, so every complete message already
                // buffered is handled before returning, one recursion level each.
                Console.Write(incomingMessage.ToString(0, endIndex));

                // Send string to parsing subroutine
                parseCPFMessage(incomingMessage.ToString(0, endIndex));

                // Build log file entry
                try
                {
                    logMessage = incomingMessage.ToString();
                    // The log line is cut from the whole buffer at its first '\r', which for a CR
                    // LF message is the end of the current message. If the buffer has no '\r',
                    // IndexOf returns -1, Substring throws, and the catch runs instead.
                    logMessage = logMessage.Substring(0, logMessage.IndexOf('\r'));
                    logMessage = logMessage.Trim();

                    // Lines of two characters or fewer after trimming are not logged.
                    if (logMessage.Length > 2)
                    {
                        // Puts the model's acceleration, velocity and depth box text after '$' and
                        // drops the message's own '$'. The message's leading tab remains, so
                        // '$\tA\tB' with the default boxes logs as '$\t100\t0.000\t0.000\t\tA\tB',
                        // with an empty field before A.
                        logMessage = "$\t" + rtbDynamicModelAcceleration.Text + "\t" + rtbDynamicModelVelocity.Text + "\t"
                            + rtbDynamicModelDepth.Text + "\t" + logMessage.Substring(1, logMessage.Length - 1);
                        Console.WriteLine("log message: " + logMessage);

                        if (DataLogCheck.Checked)
                            logFile.WriteLine(logMessage);

                    }
                }
                catch
                {
                    // This error line goes to the log even when DataLogCheck is unchecked.
                    Console.Write("Error building log file message");
                    logFile.WriteLine("Error building log file message");

                }
                // Remove parsed string and its endline character from buffer
                incomingMessage.Remove(0, endIndex + 1);
                // Handle the next complete message, if the same piece carried one
                SetText(String.Empty);
            }
        }

        /// <summary>
        /// Fields are 0 '$', 1 date, 2 time, 3 state, 4 comment, 5 pressure, 6 bellows and 7
        /// battery. A sensor field is copied only when at least one more field follows it, so the
        /// last field, which still carries the '\r', is never shown. Example: 7 fields update
        /// pressure (7 &gt; 6) but not bellows (7 &gt; 7 is false).
        /// </summary>
        private void parseCPFMessage(string inString)
        {

            //use string split to identify the sensor measurement streams
            // Field 0 must be exactly "$", and the message needs at least five fields, because
            // indexes 1 to 4 are read without a length check.
            string[] inStrArray = inString.Split('\t');

            //if message starts with $ print the rest to _cpfMessages, and parse status messages
            if (inStrArray[0] == "$" && inStrArray.Length > 4)
            {
                // Each Text assignment that changes a box runs its TextChanged handler before the
                // next line. So the state handler runs, then the comment is set, then the pressure
                // and bellows handlers run.
                rtbDate.Text = inStrArray[1];
                rtbTime.Text = inStrArray[2];
                // For chart, set state text before comment, so active comment is captured in log
                rtbCPFState.Text = inStrArray[3];
                // Relocate Comment so Velocity messages capture active comments
                rtbComment.Text = inStrArray[4];
                
                // Not all messages contain sensor fields, validate existence to avoid null exceptions
                if (inStrArray.Length > 6)
                    if (inStrArray[5].Length > 0)
                        rtbCTDPressure.Text = inStrArray[5];

                if (inStrArray.Length > 7)
                    if (inStrArray[6].Length > 0)
                        rtbBellowsPosition.Text = inStrArray[6];

                if (inStrArray.Length > 8)
                    if (inStrArray[7].Length > 0)
                        rtbBatteryVoltage.Text = inStrArray[7]; // Last value always returns \r, don't bother parsing

                // After values updated, track Velocity PID status and parse
                // PV is start of latest velocity, which starts latest log with old comments
                // Could run statement at the end of each log message, but then can't parse PID fields for PID On/Off messages
                if (rtbComment.Text.Contains("PID On"))
                    PID_isOn = true;
                // The checks run in order, so a comment containing both 'PID On' and 'PID Off'
                // leaves PID_isOn false.
                if (rtbComment.Text.Contains("PID Off"))
                    PID_isOn = false;
                // The PID, PTH and SBE41 parsers split the full message again and read fixed
                // indexes. They run only when the comment names them: 'SBE41 Message' must start
                // the comment, while the others may appear anywhere in it.
                if (rtbComment.Text.Contains("Vel PID Values"))
                    parsePIDData(inString);
                if (rtbComment.Text.Contains("PTH Message"))
                    parsePTH(inString);
                if (rtbComment.Text.StartsWith("SBE41 Message"))
                    parseSBE41(inString);

            }

        }

        /// <summary>
        /// Copies the whole message, then fixed fields 11 to 14 and 17, into the SBE41 tab.
        /// </summary>
        private void parseSBE41(string inString)
        {
            //use string split to identify the sensor measurement streams
            // Needs at least 18 fields; fields 15 and 16 are not shown.
            string[] inStrArray = inString.Split('\t');

            rtbSBE41InString.Text = inString;
            rtbSBE41RawPressure.Text = inStrArray[11];
            rtbSBE41LPFPressure.Text = inStrArray[12];
            rtbSBE41LPFVelocity.Text = inStrArray[13];
            rtbSBE41DiffVelocity.Text = inStrArray[14];
            rtbCTDSamplePeriod.Text = inStrArray[17];
    
            
        }
        /// <summary>
        /// Fills the housing pressure, temperature and humidity boxes on the CPF Status tab from
        /// fixed fields.
        /// </summary>
        private void parsePTH(string inString)
        {
            //use string split to identify the sensor measurement streams
            // Needs at least 21 fields.
            string[] inStrArray = inString.Split('\t');

            rtbHousingP.Text = inStrArray[18];
            rtbHousingT.Text = inStrArray[19];
            rtbHousingH.Text = inStrArray[20];
        }
        /// <summary>
        /// Fields 22 to 29 fill the PID tab and the PV and uCPS boxes in the form's top area.
        /// </summary>
        private void parsePIDData(string inString)
        {
            //use string split to identify the sensor measurement streams
            // Needs at least 30 fields. Setting rtbPIDPV fires rtbPIDPV_TextChanged, which charts
            // platform velocity and turns on model-velocity plotting.
            string[] inStrArray = inString.Split('\t');

            rtbPIDSP.Text = inStrArray[22];//target velocity
            rtbPIDPV.Text = inStrArray[23];//platform velocity
            rtbPIDY1.Text = inStrArray[24];
            rtbPIDY2.Text = inStrArray[25];
            rtbPIDI.Text = inStrArray[26];
            rtbPIDv.Text = inStrArray[27];
            rtbPIDu.Text = inStrArray[28];
            rtbPIDuCPS.Text = inStrArray[29];
        }

        // compute getters
        public bool PID_IsOn
        {
            // Reflects the last comment seen with 'PID On' or 'PID Off', and is false until one
            // arrives.
            get
            {
                return PID_isOn;
            }
           
        }

        /// <summary>
        /// These properties let other classes that hold this form read and set the boxes as text.
        /// Setters raise the same TextChanged handlers as typing does, and callers must parse the
        /// text and handle non-numeric values.
        /// </summary>
        public string uCPS_Value
        {
            get { return rtbPIDuCPS.Text; }
            set { rtbPIDuCPS.Text = value; } // Not sure if needed, but used to prove set method to subclasses
        }

        /// <summary>
        /// Setting CPFState_Value runs rtbCPFState_TextChanged.
        /// </summary>
        public string CPFState_Value
        {
            get { return rtbCPFState.Text; }
            set { rtbCPFState.Text = value; } // Not sure if needed, but used to prove set method to subclasses
        }

        public string modelAcceleration
        {
            get { return rtbDynamicModelAcceleration.Text; }
            set { rtbDynamicModelAcceleration.Text = value; }

        }

        /// <summary>
        /// Setting modelVelocity charts the value once a platform velocity has been seen, and the
        /// text also goes into every log line.
        /// </summary>
        public string modelVelocity
        {
            get { return rtbDynamicModelVelocity.Text; }
            set { rtbDynamicModelVelocity.Text = value; }

        }

        /// <summary>
        /// modelDepth text goes into every log line as the third model field.
        /// </summary>
        public string modelDepth
        {
            get { return rtbDynamicModelDepth.Text; }
            set { rtbDynamicModelDepth.Text = value; }

        }

        /// <summary>
        /// Anchor Depth (m), default 30.
        /// </summary>
        public string anchorDepth
        {
            get { return rtbAnchorDepth.Text; }
            set { rtbAnchorDepth.Text = value; }

        }
        /// <summary>
        /// Setting commandDepth works like typing a depth: with automation checked it writes a new
        /// DAQ current at once, and it updates GlobalModelPressure when the text is numeric.
        /// </summary>
        public string commandDepth
        {
            get { return rtbDepthCommand.Text; }
            set { rtbDepthCommand.Text = value; }
        }
        
        /// <summary>
        /// Read-only views of the values as received text; no parsing is done here.
        /// </summary>
        public string measuredPressure_Value
        {
            get { return rtbCTDPressure.Text; }
        }

        public string platformVelocity_Value
        {
            get { return rtbPIDPV.Text; }
        }

        public string BellowsPosition
        {
            get { return rtbBellowsPosition.Text; }
        }


    }
}
