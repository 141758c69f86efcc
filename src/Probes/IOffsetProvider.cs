namespace TelriNor.Probes
{
    /// <summary>
    /// Use this interface to get the dewpoint offset, the idea is that this could be an endpoint somewhere
    /// fetching the dew point offset sent continously (or below - some other mechanism). This is the only way that
    /// TelriNor can do accurate Td-calculations.
    /// </summary>
    public interface IOffsetProvider
    {
        /// <summary>
        /// Returns the dew point offset valid at the moment of the call.
        /// </summary>
        float getCurrentOffset();
    }
}
