// Stand-in for the Silverlight Toolkit's DateTimeIntervalType (charting), which no registry here
// serves. Only the member that CoppockViewModel names.
namespace System.Windows.Controls.DataVisualization.Charting
{
    public enum DateTimeIntervalType
    {
        Months
    }
}
