// Stand-in for System.IO.Ports.SerialPort, compiled into this build in place of the framework's:
// no machine here has a serial port, and Mono's own SerialPort can neither open a
// pseudo-terminal nor raise DataReceived. Open() opens the port name as a path in the working
// folder, so COM1 is one end of the socat pseudo-terminal pair that stubs/float.sh makes. Only
// the members that Form1 calls.
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs { }

    public class SerialPort
    {
        private readonly string portName;
        private readonly StringBuilder received = new StringBuilder();
        private FileStream input, output;

        public SerialPort(string portName, int baudRate)
        {
            this.portName = portName;
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public void Open()
        {
            input = new FileStream(portName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            output = new FileStream(portName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            new Thread(ReadLoop) { IsBackground = true }.Start();
        }

        // Raises DataReceived on this reader thread as bytes arrive, as the real port does on its own.
        private void ReadLoop()
        {
            byte[] buffer = new byte[512];
            try
            {
                int count;
                while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    lock (received)
                        received.Append(Encoding.ASCII.GetString(buffer, 0, count));
                    DataReceived?.Invoke(this, new SerialDataReceivedEventArgs());
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        public string ReadExisting()
        {
            lock (received)
            {
                string text = received.ToString();
                received.Clear();
                return text;
            }
        }

        public void Write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        public void Close()
        {
            input.Close();
            output.Close();
        }
    }
}
