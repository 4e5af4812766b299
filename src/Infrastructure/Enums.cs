/*
 * Lists the chart kinds a command can select, with None as the default.
 */
namespace Silverlight.Charting.Charts.Infrastructure
{
    public class Enums
    {
        public enum ChartType
        {
            None = 0,
            Coppock
        }
    }
}
