/*
 * Holds a titled data set. Title and description are fixed at construction, while SeriesData stays
 * null until a caller assigns the list.
 */
using System.Collections.Generic;

namespace Silverlight.Charting.Charts.Model
{
    public class Data
    {
        public Data(string title, string description)
        {
            Title = title;
            Description = description;
        }

        public string Title { get; private set; }
        public string Description { get; private set; }
        public LinkedList<DataItem> SeriesData { get; set; }
    }
}
