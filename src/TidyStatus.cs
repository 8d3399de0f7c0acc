/*
 * Result levels of a Tidy run, where larger values are more severe.
 */
namespace NTidy
{
    public enum TidyStatus : int
    {
        SevereError = 3,
        ErrorsAndWarnings = 2,
        WarningsNoErrors = 1,
        Ok = 0,
    };
} // namespace NTidy
