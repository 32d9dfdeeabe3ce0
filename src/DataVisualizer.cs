using System;
using System.Threading;
using LiveCharts.Defaults;
using LiveCharts.Geared;

namespace CPFConsole
{
    /// <summary>
    /// Chart data of the Data Visualization tab. The form stores each new value in its Globals and
    /// raises the matching flag; the reading loop turns each raised flag into one time-stamped
    /// point.
    /// </summary>
    public class DataVisualizer
    {
        private readonly Form1 form;
        private readonly object pointsLock = new object();

        public GearedValues<DateTimePoint> BellowsValues { get; } = new GearedValues<DateTimePoint>();
        public GearedValues<DateTimePoint> PressureValues { get; } = new GearedValues<DateTimePoint>();
        public GearedValues<DateTimePoint> ModelPressureValues { get; } = new GearedValues<DateTimePoint>();
        public GearedValues<DateTimePoint> PlatformVelocity { get; } = new GearedValues<DateTimePoint>();
        public GearedValues<DateTimePoint> ModelVelocity { get; } = new GearedValues<DateTimePoint>();

        public volatile bool BellowsNewDataReady, PressureNewDataReady, PVNewDataReady, ModelVelocityNewDataReady;

        public DataVisualizer(Form1 form)
        {
            this.form = form;
        }

        // Starts the reading loop, which runs while the program does.
        public void Read()
        {
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(50);
                    AddNewPoints();
                }
            }) { IsBackground = true }.Start();
        }

        private void AddNewPoints()
        {
            lock (pointsLock)
            {
                DateTime now = DateTime.Now;
                GlobalVars globals = form.Globals;
                if (BellowsNewDataReady)
                {
                    BellowsNewDataReady = false;
                    BellowsValues.Add(new DateTimePoint(now, globals.GlobalBellowsPos));
                }
                // Commanded pressure has no flag of its own: it is charted beside each measured
                // pressure, on the same axis.
                if (PressureNewDataReady)
                {
                    PressureNewDataReady = false;
                    PressureValues.Add(new DateTimePoint(now, globals.GlobalPressure));
                    ModelPressureValues.Add(new DateTimePoint(now, globals.GlobalModelPressure));
                }
                if (PVNewDataReady)
                {
                    PVNewDataReady = false;
                    PlatformVelocity.Add(new DateTimePoint(now, globals.GlobalPlatformVelocity));
                }
                if (ModelVelocityNewDataReady)
                {
                    ModelVelocityNewDataReady = false;
                    ModelVelocity.Add(new DateTimePoint(now, globals.GlobalModelVelocity));
                }
            }
        }

        public void Clear()
        {
            lock (pointsLock)
            {
                BellowsValues.Clear();
                PressureValues.Clear();
                ModelPressureValues.Clear();
                PlatformVelocity.Clear();
                ModelVelocity.Clear();
            }
        }
    }
}
