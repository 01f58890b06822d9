/*
 * Declares an empty public class with no members.
 */
namespace Evmelia.ObroBex.Net.License
{
    public class LicenseImportExport
    {
    }
}
