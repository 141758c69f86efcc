/*
 * Holds the three values that one classic probe line carries.
 */
namespace TelriNor.Probes.Classic
{
    public class ClassicProbeRecord : Record
    {
        public double CP1 { get; set; }
        public double CP2 { get; set; }
        public double EFG { get; set; }
    }
}
