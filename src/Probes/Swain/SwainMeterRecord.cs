/*
 * A Record that holds the single current value read from a Swain meter line.
 */
namespace TelriNor.Probes.Swain
{
    public class SwainMeterRecord : Record
    {
        public double Current { get; set; }
    }
}
