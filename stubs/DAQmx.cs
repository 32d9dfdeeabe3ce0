// Stand-in for National Instruments' NI-DAQmx .NET driver (NationalInstruments.DAQmx) and the
// DAQ card behind it, which no registry serves and no machine here has. It simulates one device,
// Dev1, with the analog-output channels Dev1/ao0 and Dev1/ao1. Each sample written is printed to
// standard output; a channel the device does not have and a sample outside the channel's range
// are refused with DaqException, as the card does. Only the members that Form1 calls.
using System;
using System.Globalization;

namespace NationalInstruments.DAQmx
{
    public enum PhysicalChannelTypes { AO }
    public enum PhysicalChannelAccess { External }
    public enum AOCurrentUnits { Amps }

    public class DaqException : Exception
    {
        public DaqException(string message) : base(message) { }
    }

    public class DaqSystem
    {
        public static DaqSystem Local { get; } = new DaqSystem();

        public string[] GetPhysicalChannels(PhysicalChannelTypes channelTypes, PhysicalChannelAccess access)
        {
            return new[] { "Dev1/ao0", "Dev1/ao1" };
        }
    }

    public class Task : IDisposable
    {
        public Task()
        {
            AOChannels = new AOChannelCollection();
            Stream = new DaqStream(AOChannels);
        }

        public AOChannelCollection AOChannels { get; }
        public DaqStream Stream { get; }

        public void Dispose() { }
    }

    public class AOChannelCollection
    {
        internal string PhysicalChannel;
        internal double Minimum, Maximum;

        public void CreateCurrentChannel(string physicalChannelName, string nameToAssignChannel,
            double minimumValue, double maximumValue, AOCurrentUnits units)
        {
            string[] channels = DaqSystem.Local.GetPhysicalChannels(PhysicalChannelTypes.AO, PhysicalChannelAccess.External);
            if (Array.IndexOf(channels, physicalChannelName) < 0)
                throw new DaqException("Physical channel '" + physicalChannelName + "' does not exist on this device. Channels: "
                    + string.Join(", ", channels));
            PhysicalChannel = physicalChannelName;
            Minimum = minimumValue;
            Maximum = maximumValue;
        }
    }

    public class DaqStream
    {
        internal readonly AOChannelCollection Channels;

        internal DaqStream(AOChannelCollection channels)
        {
            Channels = channels;
        }
    }

    public class AnalogSingleChannelWriter
    {
        private readonly AOChannelCollection channels;

        public AnalogSingleChannelWriter(DaqStream stream)
        {
            channels = stream.Channels;
        }

        public void WriteSingleSample(bool autoStart, double data)
        {
            if (data < channels.Minimum || data > channels.Maximum)
                throw new DaqException(string.Format(CultureInfo.InvariantCulture,
                    "Requested value {0:F6} A is not in the range of {1}, {2:F6} A to {3:F6} A.",
                    data, channels.PhysicalChannel, channels.Minimum, channels.Maximum));
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}: {1:F6} A", channels.PhysicalChannel, data));
        }
    }
}
