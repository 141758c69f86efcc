namespace TelriNor.Probes
{
    /// <summary>
    /// The classic probe reached through a remote unit on its own port.
    /// </summary>
    public class RemoteProbe : ClassicProbe
    {
        public RemoteProbe() : base(nameof(AppSettings.RemoteProbeConfiguration))
        {
        }

        public override string ToString()
        {
            return "Remote probe";
        }
    }
}
