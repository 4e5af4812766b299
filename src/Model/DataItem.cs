/*
 * One chart point: a date paired with an integer value.
 */
using System;

namespace Silverlight.Charting.Charts.Model
{
    public class DataItem
    {
        public DateTime Date { get; set; }
        public int Value { get; set; }
    }
}
