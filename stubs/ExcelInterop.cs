// Stand-in for Excel's interop type (Microsoft.Office.Interop.Excel), which no package here serves.
namespace Microsoft.Office.Interop.Excel
{
    public interface _Application
    {
    }
}
