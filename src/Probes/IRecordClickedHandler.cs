namespace TelriNor.Probes
{
    /// <summary>
    /// Use this interface to handle a click on a record from the table.
    /// </summary>
    public interface IRecordClickedHandler
    {
        /// <summary>
        /// Receives the record the user clicked.
        /// </summary>
        void HandleClick(Record record);
    }
}
