/*
 * Contract for an entity's expected name and its location text, optionally shortened.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces
{
    public interface IMrtEntity
    {
        string ExpectedName { get; }
        string Location(bool shorten);
    };
};
