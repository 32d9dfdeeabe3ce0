/*
 * Drives the whole form through Bench against the simulated port and DAQ card, and checks what
 * reaches the outside: currents written to the analog channel (bench.Writes), text sent to the
 * float (bench.FromProgram), the log file, message boxes and chart series. Messages go in with
 * Send, after which the tests pump, or with Deliver, after which they assert at once. The expected
 * currents rise about 0.156 mA per metre of depth from 3.959 mA at depth 0, so each written line
 * reads back as a depth.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CPFConsole.Tests
{
    public class FormTests
    {
        [Fact]
        public void StartOpensPortListsChannelsCreatesLogAndRunsModel()
        {
            using (Bench bench = new Bench())
            {
                // The serial device the form opened at start is among the files Bench.OpenFiles
                // lists; the closing test checks that it leaves.
                Assert.Contains(bench.PortDevice, Bench.OpenFiles());
                ComboBox channels = bench.Find<ComboBox>("physicalChannelComboBox");
                // Both channels the DAQ system reports are listed, and the first one is selected.
                Assert.Equal(new object[] { "Dev1/ao0", "Dev1/ao1" }, channels.Items.Cast<object>());
                Assert.Equal("Dev1/ao0", channels.Text);
                Assert.Equal(Bench.Home, Path.GetDirectoryName(bench.LogPath));
                // The log file name is the start time: a four-digit year, a three-letter month, a
                // two-digit day, T, then hours, minutes and seconds joined by dashes, with no
                // extension.
                Assert.Matches(@"^\d{4}[A-Z][a-z]{2}\d{2}T\d{2}-\d{2}-\d{2}$", Path.GetFileName(bench.LogPath));
                // The designer's 100 becomes the model's 0 on its first tick.
                Assert.True(bench.Pump(() => bench.Model == "0 0 -1"));
            }
            // When the folder choice is cancelled, the log goes to the working folder instead.
            using (Bench bench = new Bench(cancelFolder: true))
                Assert.Equal(Environment.CurrentDirectory, Path.GetDirectoryName(bench.LogPath));
        }

        [Fact]
        public void CommandDepthWritesTheCurrentOrShowsTheDaqError()
        {
            using (Bench bench = new Bench())
            {
                // Automate is off, so typing the depth writes nothing until the button is pressed.
                bench.Check("CheckBoxToAutomate", false);
                bench.Find<ComboBox>("physicalChannelComboBox").Text = "Dev1/ao1";
                bench.Type("rtbDepthCommand", "10");
                bench.Click("DepthCommandButton");
                // 10 m gives 3.959 + 10 × 0.156 ≈ 5.52 mA on the chosen channel, and the pressure
                // command is 1.45 per metre, 14.5.
                Assert.Equal(new[] { "Dev1/ao1: 0.005520 A" }, bench.Writes);
                Assert.Equal("14.5", bench.Text("pressureCommand"));

                // 150 m needs about 27.4 mA, past the 0-20 mA range; an empty channel is none of the card's.
                bench.Type("rtbDepthCommand", "150");
                bench.Click("DepthCommandButton");
                bench.Find<ComboBox>("physicalChannelComboBox").Text = "";
                bench.Type("rtbDepthCommand", "10");
                bench.Click("DepthCommandButton");
                // Each failure shows one message box and writes nothing, and the pressure command
                // keeps the last good value.
                Assert.Equal(2, bench.MessageBoxes.Count);
                Assert.Single(bench.Writes);
                Assert.Equal("14.5", bench.Text("pressureCommand"));
            }
        }

        [Fact]
        public void AutomateWritesTypedDepthAndCommandsTheModelDepth()
        {
            using (Bench bench = new Bench())
            {
                bench.Type("rtbDepthCommand", "5");
                // With automate on, each typed depth is written at once: 5 m is 3.959 + 0.78 =
                // 4.739 mA.
                Assert.Equal("Dev1/ao0: 0.004739 A", bench.Writes.Last());
                // An empty box or a lone minus sign while typing writes nothing.
                bench.Type("rtbDepthCommand", "");
                bench.Type("rtbDepthCommand", "-");
                Assert.Single(bench.Writes);

                // A Descend message with PID on and a negative count make the reset model sink.
                bench.Deliver(Bench.Message("Descend", "PID On", 9));
                bench.Type("rtbPIDuCPS", "-200000");
                Bench.ResetModel();
                int before = bench.Writes.Count;
                bench.ModelTick();
                bench.ModelTick();
                // After two ticks the model is 1.0035 m down. With automate on, that depth, made
                // positive, becomes the depth command. Each tick writes one current, the last
                // being 3.959 + 1.0035 × 0.156 ≈ 4.116 mA.
                Assert.Equal("-0.0052", bench.Text("rtbDynamicModelVelocity"));
                Assert.Equal("-1.0035", bench.Text("rtbDynamicModelDepth"));
                Assert.Equal("1.0035", bench.Text("rtbDepthCommand"));
                Assert.Equal(before + 2, bench.Writes.Count);
                Assert.Equal("Dev1/ao0: 0.004116 A", bench.Writes.Last());
            }
        }

        [Fact]
        public void SimulatedDescentDeepensEachTickUntilStopped()
        {
            using (Bench bench = new Bench())
            {
                // Beginning the descent turns automate off and steps the depth command 0.1 m per
                // tick from 1 m.
                bench.Click("beginDescent");
                Assert.False(bench.Find<CheckBox>("CheckBoxToAutomate").Checked);
                Assert.True(bench.Pump(() => bench.Text("rtbDepthCommand") == "1.2"));
                // 1.1 m and 1.2 m give 4.131 and 4.146 mA.
                Assert.Equal(new[] { "Dev1/ao0: 0.004131 A", "Dev1/ao0: 0.004146 A" }, bench.Writes.Take(2));
                // 1.2 m × 1.45 = 1.74.
                Assert.Equal("1.74", bench.Text("pressureCommand"));
                bench.Click("stopDescent");
                string stopped = bench.Text("rtbDepthCommand");
                // For over a second after the stop, the depth command stays the same.
                bench.Wait(1200);
                Assert.Equal(stopped, bench.Text("rtbDepthCommand"));

                // A depth past the channel's 20 mA stops the ramp with one error.
                bench.Type("rtbDepthCommand", "102.7");
                bench.Click("beginDescent");
                bench.Wait(1500);
                Assert.Single(bench.MessageBoxes);
                // 102.8 m needs about 19.996 mA and is written. 102.9 m would need about 20.011
                // mA, past the range, so the ramp stops there with one error and the box keeps
                // 102.8.
                Assert.Equal("102.8", bench.Text("rtbDepthCommand"));
            }
        }

        [Fact]
        public void SimulatedAscentRisesEachTickUntilStopped()
        {
            using (Bench bench = new Bench())
            {
                // The ascent steps 0.05 m per tick from 1 m, so 0.95 m and 0.9 m give 4.107 and
                // 4.099 mA.
                bench.Click("SimulateAscentButton");
                Assert.False(bench.Find<CheckBox>("CheckBoxToAutomate").Checked);
                Assert.True(bench.Pump(() => bench.Text("rtbDepthCommand") == "0.9"));
                Assert.Equal(new[] { "Dev1/ao0: 0.004107 A", "Dev1/ao0: 0.004099 A" }, bench.Writes.Take(2));
                bench.Click("StopAscentButton");
                string stopped = bench.Text("rtbDepthCommand");
                bench.Wait(1200);
                Assert.Equal(stopped, bench.Text("rtbDepthCommand"));
            }
        }

        [Fact]
        public void FloatMessagesFillTheirBoxesAndTabs()
        {
            using (Bench bench = new Bench())
            {
                // The fields are separated by tabs and the message ends in CRLF: '$', date, time,
                // state, comment, CTD pressure, bellows position and battery voltage.
                string message = "$\t12/14/26\t08:30:00\tDescend\tPID On\t5.2\t107.5\t14.8\t\r\n";
                // Noise before the '$', and a message split over two reads 200 ms apart, must
                // still make one message.
                bench.Send("noise" + message.Substring(0, 20));
                bench.Wait(200);
                bench.Deliver(message.Substring(20));
                Assert.Equal("Descend", bench.Text("rtbCPFState"));
                Assert.Equal("PID On", bench.Text("rtbComment"));
                Assert.Equal("5.2", bench.Text("rtbCTDPressure"));
                Assert.Equal("107.5", bench.Text("rtbBellowsPosition"));
                Assert.Equal("14.8", bench.Text("rtbBatteryVoltage"));
                Assert.StartsWith("$\t12/14/26", bench.Text("rtbCPFMessages"));
                // A comment of PID On sets PID_IsOn.
                Assert.True(bench.Form.PID_IsOn);

                // A short '$' line is passed over, and two messages in one piece are both handled.
                bench.Send("$\tshort\r\n");
                bench.Send(Bench.Message("Anchor", "first", 9) + Bench.Message("Descend", "second", 9));
                Assert.True(bench.Pump(() => bench.Text("rtbComment") == "second"));

                // A PID Off comment clears PID_IsOn. A Vel PID Values message of 31 fields fills
                // the setpoint, process value and count boxes.
                bench.Deliver(Bench.Message("Ascend", "PID Off Vel PID Values", 31));
                Assert.False(bench.Form.PID_IsOn);
                // The asserts show field k of a Bench.Message holding k + 0.5, with '$' as field
                // 0. So 22.5, 23.5 and 29.5 come from fields 22, 23 and 29.
                Assert.Equal(new[] { "22.5", "23.5", "29.5" }, new[] { "rtbPIDSP", "rtbPIDPV", "rtbPIDuCPS" }.Select(bench.Text));

                bench.Deliver(Bench.Message("Ascend", "PTH Message", 31));
                Assert.Equal(new[] { "18.5", "19.5", "20.5" }, new[] { "rtbHousingP", "rtbHousingT", "rtbHousingH" }.Select(bench.Text));

                // An SBE41 Message fills the CTD boxes, from raw pressure to sample period.
                bench.Deliver(Bench.Message("Ascend", "SBE41 Message", 31));
                Assert.Equal(new[] { "11.5", "12.5", "13.5", "14.5", "17.5" },
                    new[] { "rtbSBE41RawPressure", "rtbSBE41LPFPressure", "rtbSBE41LPFVelocity", "rtbSBE41DiffVelocity", "rtbCTDSamplePeriod" }.Select(bench.Text));
            }
        }

        [Fact]
        public void MessagesAreLoggedWithTheModelInFrontWhileLoggingIsOn()
        {
            using (Bench bench = new Bench())
            {
                // Waits for the model's first tick, so the logged line opens with its reset
                // values.
                Assert.True(bench.Pump(() => bench.Model == "0 0 -1"));
                bench.Deliver(Bench.Message("Descend", "logged", 9));
                // Unchecking logging stops it before the next message.
                bench.Check("DataLogCheck", false);
                string logged = File.ReadAllText(bench.LogPath);
                // The logged line is the message with the model's three numbers and an empty field
                // inserted after the '$'.
                Assert.Equal("$\t0\t0\t-1\t\t12/14/26\t08:30:00\tDescend\tlogged\t5.5\t6.5\t7.5\t8.5\n", logged);

                bench.Deliver(Bench.Message("Descend", "not logged", 9));
                bench.Form.Close();
                // Neither the unlogged message nor closing the form adds to the log.
                Assert.Equal(logged, File.ReadAllText(bench.LogPath));
            }
        }

        [Fact]
        public void CommandButtonsSendTheirCommands()
        {
            using (Bench bench = new Bench())
            {
                bench.Click("btnGo");
                // Go writes the current for the depth already in the box: 4.115 mA is 1 m.
                Assert.Equal(new[] { "Dev1/ao0: 0.004115 A" }, bench.Writes);
                bench.Click("btnRecoveryTrue");
                bench.Click("btnRecoveryFalse");
                bench.Click("btnSendExit");
                // Waits until the float end has read all four commands in click order, each a '$',
                // its word and CRLF.
                bench.Pump(() => bench.FromProgram == "$go\r\n$recoveryTrue\r\n$recoveryFalse\r\n$exit\r\n");
                Assert.Equal("$go\r\n$recoveryTrue\r\n$recoveryFalse\r\n$exit\r\n", bench.FromProgram);
            }
        }

        [Fact]
        public void ChartSeriesTakePointsHideAndClear()
        {
            using (Bench bench = new Bench())
            {
                // _viewModel is the form's DataVisualizer, so the points are read straight from
                // its series.
                DataVisualizer chart = bench.Form._viewModel;
                bench.Check("CheckBoxToAutomate", false);
                bench.Type("rtbDepthCommand", "12");
                bench.Deliver(Bench.Message("Descend", "PID On Vel PID Values", 31));
                // The reading loop adds points on its own thread, so the test pumps until they
                // appear.
                Assert.True(bench.Pump(() => chart.PressureValues.Count == 1 && chart.PlatformVelocity.Count == 1));
                Assert.Equal(5.5, chart.PressureValues.Single().Value);
                // The commanded pressure series takes 12, the typed depth, beside the measured
                // 5.5.
                Assert.Equal(12.0, chart.ModelPressureValues.Single().Value);
                Assert.Equal(6.5, chart.BellowsValues.Single().Value);
                Assert.Equal(23.5, chart.PlatformVelocity.Single().Value);

                bench.Type("rtbPIDuCPS", "-200000");
                Bench.ResetModel();
                int before = chart.ModelVelocity.Count;
                bench.ModelTick();
                // Each model tick adds exactly one model velocity point.
                Assert.True(bench.Pump(() => chart.ModelVelocity.Count == before + 1));
                bench.ModelTick();
                Assert.True(bench.Pump(() => chart.ModelVelocity.Count == before + 2));
                Assert.Equal(-0.0052, chart.ModelVelocity.Last().Value);

                bench.Check("enableVisualizer", false);
                bench.Deliver(Bench.Message("Descend", "off", 9));
                bench.Wait(200);
                // With the visualizer off, a new message adds no points.
                Assert.Single(chart.PressureValues);
                Assert.Single(chart.BellowsValues);

                bench.Check("ToggleBellows", false);
                Assert.Equal(System.Windows.Visibility.Hidden, bench.Form.BellowsSeries.Visibility);
                bench.Check("ToggleBellows", true);
                Assert.Equal(System.Windows.Visibility.Visible, bench.Form.BellowsSeries.Visibility);

                bench.Click("clearChart");
                // Clear Chart empties all five series.
                Assert.All(new[] { chart.BellowsValues, chart.PressureValues, chart.ModelPressureValues, chart.PlatformVelocity, chart.ModelVelocity }, Assert.Empty);

                // After a clear, the next value is the origin that Reset View goes back to.
                bench.Check("enableVisualizer", true);
                bench.Deliver(Bench.Message("Descend", "after clear", 9).Replace("\t5.5\t", "\t7.25\t"));
                Assert.True(bench.Pump(() => chart.PressureValues.Count == 1));
                LiveCharts.Wpf.Axis time = bench.Find<LiveCharts.WinForms.CartesianChart>("cartesianChart1").AxisX[0];
                // Both limits are set to zero first, so the asserts pass only if Reset View sets
                // them.
                time.MinValue = time.MaxValue = 0;
                bench.Click("ResetView_btn");
                // Reset View starts the time axis at the first point after the clear, and ends it
                // at the present or up to a second later.
                Assert.InRange(chart.PressureValues.Single().DateTime.Ticks - time.MinValue, 0, TimeSpan.FromMilliseconds(500).Ticks);
                Assert.InRange(time.MaxValue - DateTime.Now.Ticks, 0, TimeSpan.FromSeconds(1).Ticks);
            }
        }

        [Fact]
        public void ClosingWritesDepthZeroAndClosesPortAndLog()
        {
            using (Bench bench = new Bench())
            {
                bench.Deliver(Bench.Message("Descend", "last", 9));
                bench.Form.Close();
                // Closing writes depth 0, which is 3.959 mA.
                Assert.Equal("Dev1/ao0: 0.003959 A", bench.Writes.Last());
                Assert.DoesNotContain(bench.PortDevice, Bench.OpenFiles());
                // Opening the log with no sharing succeeds only once the form has released it, and
                // the log still holds the last message.
                using (FileStream log = new FileStream(bench.LogPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    Assert.Contains("\tlast\t", new StreamReader(log).ReadToEnd());
            }
        }
    
    }
}
