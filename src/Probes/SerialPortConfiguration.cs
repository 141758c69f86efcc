/*
 * Holds one serial port's settings, copies them onto a SerialPort before it opens, and converts
 * them to and from XML text for the application settings. The initializers give the defaults:
 * COM1, 9600 baud, 8 data bits, no parity, one stop bit and no handshake.
 */
using System.IO;
using System.IO.Ports;
using System.Xml.Serialization;

namespace TelriNor.Probes
{
    /// <summary>
    /// The settings of one serial port, saved in the application settings as XML.
    /// </summary>
    public class SerialPortConfiguration
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(SerialPortConfiguration));

        /// <summary>
        /// This instance is shared, but SerialPortProbe hands out Default.Copy(), so edits never
        /// reach it.
        /// </summary>
        public static readonly SerialPortConfiguration Default = new SerialPortConfiguration();

        public string PortName { get; set; } = "COM1";
        public int BaudRate { get; set; } = 9600;
        public Parity Parity { get; set; } = Parity.None;
        public int DataBits { get; set; } = 8;
        public StopBits StopBits { get; set; } = StopBits.One;
        public Handshake Handshake { get; set; } = Handshake.None;

        public SerialPortConfiguration Copy()
        {
            // Every member is a string, int or enum, so a shallow clone is independent of the
            // original.
            return (SerialPortConfiguration)MemberwiseClone();
        }

        public static void ApplyConfigurationOnPort(SerialPort port, SerialPortConfiguration configuration)
        {
            port.PortName = configuration.PortName;
            port.BaudRate = configuration.BaudRate;
            port.Parity = configuration.Parity;
            port.DataBits = configuration.DataBits;
            port.StopBits = configuration.StopBits;
            port.Handshake = configuration.Handshake;
        }

        public string Serialize()
        {
            var writer = new StringWriter();
            serializer.Serialize(writer, this);
            return writer.ToString();
        }

        public static SerialPortConfiguration Deserialize(string text)
        {
            // Elements missing from the text keep their initializer defaults; malformed XML makes
            // the serializer throw InvalidOperationException.
            return (SerialPortConfiguration)serializer.Deserialize(new StringReader(text));
        }
    }
}
