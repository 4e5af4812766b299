/*
 * Builds a fixed monthly series of indicator values and exposes it to a chart that can show the
 * last one, two, five or ten years, along with axis settings and a title. Construction loads the
 * series and anchors the X axis one day after the newest point. It then counts four range-start
 * dates back from that anchor and applies the ten-year range. Every range change goes through
 * ChangeSeriesStart, which sets SeriesStart first, recomputes the Y bounds, X spacing and title
 * from the items dated after it, and then raises SeriesChanged. GetSignalItems walks the same
 * linked list and yields the first upturn inside each run of negative values.
 */
using System;
using Silverlight.Charting.Charts.Infrastructure;
using Silverlight.Charting.Charts.Model;
using System.Collections.Generic;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Input;

namespace Silverlight.Charting.Charts.ViewModels
{
    /// <summary>
    /// View model whose state is recomputed as a unit by ChangeSeriesStart. Properties with backing
    /// fields report each change through NotifyPropertyChanged, while the auto-properties do not.
    /// </summary>
    public class CoppockViewModel : ViewModelBase
    {
        #region Constants

        /// <summary>
        /// Added to the newest item's date to get AxisXMaximum. Every item is dated on the last day
        /// of its month, so adding 1 lands on the first of the next month, and the four range
        /// starts are counted back from there.
        /// </summary>
        const int MaxDaysAdd = 1;

        #endregion

        #region Private Members

        /// <summary>
        /// Backing fields for the notifying properties; they are written only through those private
        /// setters, so every change is reported.
        /// </summary>
        private string chartTitle;
        private int axisYMinimum;
        private int axisYMaximum;
        private int axisYInterval ;
        private int axisXInterval;
        private DateTimeIntervalType axisXIntervalType;
        #endregion

        #region Constructor/Deconstructor

        /// <summary>
        /// Order matters here. The data must exist before AxisXMaximum reads its last node, and the
        /// four range parameters must exist before ChangeSeriesStart runs, because InitialiseAxisX
        /// matches SeriesStart against them.
        /// </summary>
        public CoppockViewModel()
        {
            // Fills CoppockData; with an empty list SeriesData.Last would be null and reading its
            // date would throw.
            InitialiseContent();

            // Execution goes to ChangeSeriesStart and the availability check to
            // CanChangeSeriesStart; each receives the raw command parameter.
            ChangeSeriesCommand = new DelegateCommand(ChangeSeriesStart, CanChangeSeriesStart);

            // Last is the newest item only because InitialiseContent adds items in ascending date
            // order.
            AxisXMaximum = CoppockData.SeriesData.Last.Value.Date.AddDays(MaxDaysAdd);

            // Each start is a whole number of months before AxisXMaximum, so it also falls on the
            // first of a month. With the strict comparison in IncludeInSeries, the one-year start
            // admits exactly the 12 newest month-end items and the two-year start 24, and so on up
            // to as many items as the series holds.
            OneYearSeriesCommandParameter = AxisXMaximum.AddMonths(-12);
            TwoYearSeriesCommandParameter = AxisXMaximum.AddMonths(-24);
            FiveYearSeriesCommandParameter = AxisXMaximum.AddMonths(-60);
            TenYearSeriesCommandParameter = AxisXMaximum.AddMonths(-120);

            // Default to 10 years
            ChangeSeriesStart(TenYearSeriesCommandParameter);
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised at the end of every ChangeSeriesStart whose parameter parsed, carrying the new
        /// start date. The call made inside the constructor runs before outside code holds a
        /// reference to subscribe, so that first change reaches no handler.
        /// </summary>
        public event EventHandler<SeriesStartChangedEventArgs> SeriesChanged;
        #endregion

        #region Public Properties

        /// <summary>
        /// Set only by ChangeSeriesStart, so the title always matches the current range.
        /// </summary>
        public string ChartTitle
        {
            get { return chartTitle; }
            private set { chartTitle = value; NotifyPropertyChanged("ChartTitle");}
        }

        /// <summary>
        /// Exclusive lower bound for every computation that calls IncludeInSeries. It does not call
        /// NotifyPropertyChanged, so listeners learn of a new value through SeriesChanged.
        /// </summary>
        public DateTime SeriesStart { get; private set; }

        /// <summary>
        /// Set once in the constructor and not changed afterwards; its year is the end year shown
        /// in ChartTitle.
        /// </summary>
        public DateTime AxisXMaximum { get; private set; }

        /// <summary>
        /// Number of months between X axis labels, chosen by InitialiseAxisX.
        /// </summary>
        public int AxisXInterval 
        { 
            get { return axisXInterval; }
            private set { axisXInterval = value; NotifyPropertyChanged("AxisXInterval");}
        }

        public DateTimeIntervalType AxisXIntervalType
        {
            get { return axisXIntervalType; }
            private set { axisXIntervalType = value; NotifyPropertyChanged("AxisXIntervalType");}
        }

        /// <summary>
        /// Both Y bounds are multiples of 100 computed only from the items in the current range, so
        /// they shrink or grow when the range changes.
        /// </summary>
        public int AxisYMinimum 
        {
            get { return axisYMinimum; }
            private set { axisYMinimum = value; NotifyPropertyChanged("AxisYMinimum");}
        }

        public int AxisYMaximum
        {
            get { return axisYMaximum; }
            private set { axisYMaximum = value; NotifyPropertyChanged("AxisYMaximum"); }
        }

        public int AxisYInterval
        {
            get { return axisYInterval; }
            private set { axisYInterval = value; NotifyPropertyChanged("AxisYInterval"); }
        }

        /// <summary>
        /// Holds the whole series, including items outside the current range; every consumer in
        /// this class filters with IncludeInSeries.
        /// </summary>
        public Data CoppockData { get; private set; }

        /// <summary>
        /// Fixed after construction. InitialiseAxisX compares SeriesStart against these four dates
        /// by exact equality, so a start equal to none of them keeps the previous AxisXInterval.
        /// </summary>
        public DateTime OneYearSeriesCommandParameter { get; private set; }

        public DateTime TwoYearSeriesCommandParameter { get; private set; }

        public DateTime FiveYearSeriesCommandParameter { get; private set; }

        public DateTime TenYearSeriesCommandParameter { get; private set; }

        public ICommand ChangeSeriesCommand { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true if date is included in series, else false.
        /// </summary>
        public bool IncludeInSeries(DateTime date)
        {
            // Strict comparison, so an item dated exactly on SeriesStart is left out. Items sit on
            // month ends and the four stock starts sit on the first of a month, so for them the
            // split is never ambiguous.
            return date > this.SeriesStart;
        }

        /// <summary>
        /// Lazy iterator: nothing runs until the result is enumerated, and the SeriesStart read
        /// during enumeration is the one that applies. It yields each in-range item that is
        /// negative, higher than the item just before it, and the first such rise since the last
        /// value of zero or above.
        /// </summary>
        public IEnumerable<DataItem> GetSignalItems()
        {
            var node = CoppockData.SeriesData.First;

            // One signal is allowed while this is true. It starts true, so a negative run already
            // under way when the range begins can still signal.
            var considerIncreaseInValue = true;
            while(node != null)
            {
                var item = node.Value;
                // Items before SeriesStart are skipped without touching the flag, so they neither
                // arm nor disarm it.
                if(!IncludeInSeries(item.Date))
                {
                    node = node.Next;
                    continue;
                }

                // Any value of zero or above re-arms the flag, so the next negative run can
                // produce one new signal.
                if(item.Value >= 0)
                {
                    considerIncreaseInValue = true;
                }
                else
                {
                    // The neighbour is the previous node in the whole list, which may lie before
                    // SeriesStart. For the very first node the comparison value is Int32.MaxValue,
                    // which no int exceeds, so that node never signals.
                    var previousValue = (node.Previous == null) ? Int32.MaxValue : node.Previous.Value.Value;
                    // Traced through the data: a run reaching -124 and then -121 yields the -121
                    // item and disarms the flag. The later rises -112, -98 and -68 are not
                    // yielded, and the flag re-arms only at the following 15.
                    if(item.Value > previousValue && considerIncreaseInValue)
                    {
                        considerIncreaseInValue = false;
                        yield return item;
                    }
                }

                node = node.Next;
            }
        }

        #endregion

        #region Command Logic

        /// <summary>
        /// A parameter that parses to the current SeriesStart makes the command unavailable. Null,
        /// or text that does not parse as a date, leaves it available.
        /// </summary>
        private bool CanChangeSeriesStart(object param)
        {
            DateTime dt;

            // The parameter goes through its ToString text, so a DateTime and a date string are
            // treated alike, both subject to the current culture's date format.
            if (param != null && DateTime.TryParse(param.ToString(), out dt))
                return SeriesStart != dt;

            return true;
        }

        /// <summary>
        /// Text that fails to parse returns before anything changes, so the previous range, axes
        /// and title stay and no event fires.
        /// </summary>
        private void ChangeSeriesStart(object param)
        {
            DateTime dt;
            
            if (!DateTime.TryParse(param.ToString(), out dt))
                return;

            // Must be set before the axis steps below: the Y bounds filter through
            // IncludeInSeries, and the X spacing is chosen by comparing this value with the four
            // range parameters.
            this.SeriesStart = dt;

            InitialiseAxisY();
            InitialiseAxisX();

            // Uses only the years, so the ten-year range gives a title whose two years are ten
            // apart.
            ChartTitle = String.Format("ASX ({0} - {1})", SeriesStart.Year, AxisXMaximum.Year);

            // Raised last so that handlers see the new axes and title already in place; dt is the
            // same value just stored in SeriesStart.
            OnSeriesStartChanged(new SeriesStartChangedEventArgs(dt));
        }

        #endregion

        #region Initialisation

        /// <summary>
        /// Recomputed from the items in range on every range change.
        /// </summary>
        private void InitialiseAxisY()
        {
            AxisYMinimum = GetAxisYMinimum();
            AxisYMaximum = GetAxisYMaximum();
            // A step of 100 matches the rounding of both bounds to hundreds, so each bound falls
            // on a gridline. For the ten-year range, bounds of -500 and 300 give eight steps.
            AxisYInterval =  100;
        }

        /// <summary>
        /// Returns the largest in-range value rounded up to a multiple of 100. Over the ten-year
        /// range the peak is 275, Ceiling(2.75) is 3, and the result is 300. If no item is in
        /// range, the starting int.MinValue rounds to -2147483600.
        /// </summary>
        private int GetAxisYMaximum()
        {
            var maximum = int.MinValue;
            foreach (var item in this.CoppockData.SeriesData)
            {
                if (!IncludeInSeries(item.Date))
                    continue;

                if (item.Value > maximum)
                {
                    maximum = item.Value;
                }
            }

            // Dividing by 100.0 keeps the fraction; integer division would give 275 / 100 = 2 and
            // a bound of 200, below the peak.
            return (int) (Math.Ceiling(maximum/100.0)*100);
        }

        /// <summary>
        /// Returns the smallest in-range value rounded down: -419 gives Floor(-4.19) = -5, so -500.
        /// Integer division would truncate -419 / 100 to -4 and put the bound at -400, above the
        /// data. With no item in range the result is 2147483600.
        /// </summary>
        private int GetAxisYMinimum()
        {
            var minimum = Int32.MaxValue;
            foreach (DataItem item in this.CoppockData.SeriesData)
            {
                if (!IncludeInSeries(item.Date))
                    continue;

                if (item.Value < minimum)
                {
                    minimum = item.Value;
                }
            }

            return (int)(Math.Floor(minimum / 100.0) * 100);
        }

        /// <summary>
        /// Picks label spacing so each stock range shows ten to twelve labels: 120/12 = 10, 60/6 =
        /// 10, 24/2 = 12 and 12/1 = 12.
        /// </summary>
        private void InitialiseAxisX()
        {
            // 10 year series:
            if (SeriesStart == TenYearSeriesCommandParameter)
            {
                AxisXInterval = 12;
            }
            // 5 year series:
            else if (SeriesStart == FiveYearSeriesCommandParameter)
            {
                AxisXInterval = 6;
            }
            // 2 year series:
            else if (SeriesStart == TwoYearSeriesCommandParameter)
            {
                AxisXInterval = 2;
            }
            // 1 year series:
            else if (SeriesStart == OneYearSeriesCommandParameter)
            {
                AxisXInterval = 1;
            }

            // The unit is months in every case, including a start that matched no branch above.
            AxisXIntervalType = DateTimeIntervalType.Months;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The handler is read at call time; with no subscriber nothing is raised.
        /// </summary>
        private void OnSeriesStartChanged(SeriesStartChangedEventArgs args)
        {
            if (SeriesChanged != null)
            {
                SeriesChanged(this, args);
            }
        }

        /// <summary>
        /// Each item is dated on its month's last day via DateTime.DaysInMonth, which also gives
        /// February 29 days in a leap year. The list is in ascending date order, and the rest of
        /// the class relies on that: Last is taken as the newest point and node.Previous as the
        /// prior month.
        /// </summary>
        private void InitialiseContent()
        {
            List<DataItem> coppockData = new List<DataItem>
                                             {
                                                 new DataItem {Date = new DateTime(2001, 1, DateTime.DaysInMonth(2001, 1)), Value = 82 },
                                                 new DataItem {Date = new DateTime(2001, 2, DateTime.DaysInMonth(2001, 2)), Value = 75 },
                                                 new DataItem {Date = new DateTime(2001, 3, DateTime.DaysInMonth(2001, 3)), Value = 62 },
                                                 new DataItem {Date = new DateTime(2001, 4, DateTime.DaysInMonth(2001, 4)), Value = 60 },
                                                 new DataItem {Date = new DateTime(2001, 5, DateTime.DaysInMonth(2001, 5)), Value = 54 },
                                                 new DataItem {Date = new DateTime(2001, 6, DateTime.DaysInMonth(2001, 6)), Value = 59 },
                                                 new DataItem {Date = new DateTime(2001, 7, DateTime.DaysInMonth(2001, 7)), Value = 55 },
                                                 new DataItem {Date = new DateTime(2001, 8, DateTime.DaysInMonth(2001, 8)), Value = 43 },
                                                 new DataItem {Date = new DateTime(2001, 9, DateTime.DaysInMonth(2001, 9)), Value = 20 },
                                                 new DataItem {Date = new DateTime(2001, 10, DateTime.DaysInMonth(2001, 10)), Value = 10 },
                                                 new DataItem {Date = new DateTime(2001, 11, DateTime.DaysInMonth(2001, 11)), Value = 10 },
                                                 new DataItem {Date = new DateTime(2001, 12, DateTime.DaysInMonth(2001, 12)), Value = 13 },
                                                 new DataItem {Date = new DateTime(2002, 1, DateTime.DaysInMonth(2002, 1)), Value = 19 },
                                                 new DataItem {Date = new DateTime(2002, 2, DateTime.DaysInMonth(2002, 2)), Value = 29 },
                                                 new DataItem {Date = new DateTime(2002, 3, DateTime.DaysInMonth(2002, 3)), Value = 29 },
                                                 new DataItem {Date = new DateTime(2002, 4, DateTime.DaysInMonth(2002, 4)), Value = 25 },
                                                 new DataItem {Date = new DateTime(2002, 5, DateTime.DaysInMonth(2002, 5)), Value = 26 },
                                                 new DataItem {Date = new DateTime(2002, 6, DateTime.DaysInMonth(2002, 6)), Value = 17 },
                                                 new DataItem {Date = new DateTime(2002, 7, DateTime.DaysInMonth(2002, 7)), Value = 1 },
                                                 new DataItem {Date = new DateTime(2002, 8, DateTime.DaysInMonth(2002, 8)), Value = -9 },
                                                 new DataItem {Date = new DateTime(2002, 9, DateTime.DaysInMonth(2002, 9)), Value = -29 },
                                                 new DataItem {Date = new DateTime(2002, 10, DateTime.DaysInMonth(2002, 10)), Value = -44 },
                                                 new DataItem {Date = new DateTime(2002, 11, DateTime.DaysInMonth(2002, 11)), Value = -50 },
                                                 new DataItem {Date = new DateTime(2002, 12, DateTime.DaysInMonth(2002, 12)), Value = -65 },
                                                 new DataItem {Date = new DateTime(2003, 1, DateTime.DaysInMonth(2003, 1)), Value = -80 },
                                                 new DataItem {Date = new DateTime(2003, 2, DateTime.DaysInMonth(2003, 2)), Value = -104 },
                                                 new DataItem {Date = new DateTime(2003, 3, DateTime.DaysInMonth(2003, 3)), Value = -119 },
                                                 new DataItem {Date = new DateTime(2003, 4, DateTime.DaysInMonth(2003, 4)), Value = -124 },
                                                 new DataItem {Date = new DateTime(2003, 5, DateTime.DaysInMonth(2003, 5)), Value = -121 },
                                                 new DataItem {Date = new DateTime(2003, 6, DateTime.DaysInMonth(2003, 6)), Value = -112 },
                                                 new DataItem {Date = new DateTime(2003, 7, DateTime.DaysInMonth(2003, 7)), Value = -98 },
                                                 new DataItem {Date = new DateTime(2003, 8, DateTime.DaysInMonth(2003, 8)), Value = -68 },
                                                 new DataItem {Date = new DateTime(2003, 9, DateTime.DaysInMonth(2003, 9)), Value = -42 },
                                                 new DataItem {Date = new DateTime(2003, 10, DateTime.DaysInMonth(2003, 10)), Value = -12 },
                                                 new DataItem {Date = new DateTime(2003, 11, DateTime.DaysInMonth(2003, 11)), Value = 15 },
                                                 new DataItem {Date = new DateTime(2003, 12, DateTime.DaysInMonth(2003, 12)), Value = 45 },
                                                 new DataItem {Date = new DateTime(2004, 1, DateTime.DaysInMonth(2004, 1)), Value = 72 },
                                                 new DataItem {Date = new DateTime(2004, 2, DateTime.DaysInMonth(2004, 2)), Value = 99 },
                                                 new DataItem {Date = new DateTime(2004, 3, DateTime.DaysInMonth(2004, 3)), Value = 120 },
                                                 new DataItem {Date = new DateTime(2004, 4, DateTime.DaysInMonth(2004, 4)), Value = 142 },
                                                 new DataItem {Date = new DateTime(2004, 5, DateTime.DaysInMonth(2004, 5)), Value = 159 },
                                                 new DataItem {Date = new DateTime(2004, 6, DateTime.DaysInMonth(2004, 6)), Value = 168 },
                                                 new DataItem {Date = new DateTime(2004, 7, DateTime.DaysInMonth(2004, 7)), Value = 171 },
                                                 new DataItem {Date = new DateTime(2004, 8, DateTime.DaysInMonth(2004, 8)), Value = 174 },
                                                 new DataItem {Date = new DateTime(2004, 9, DateTime.DaysInMonth(2004, 9)), Value = 175 },
                                                 new DataItem {Date = new DateTime(2004, 10, DateTime.DaysInMonth(2004, 10)), Value = 180 },
                                                 new DataItem {Date = new DateTime(2004, 11, DateTime.DaysInMonth(2004, 11)), Value = 192 },
                                                 new DataItem {Date = new DateTime(2004, 12, DateTime.DaysInMonth(2004, 12)), Value = 204 },
                                                 new DataItem {Date = new DateTime(2005, 1, DateTime.DaysInMonth(2005, 1)), Value = 219 },
                                                 new DataItem {Date = new DateTime(2005, 2, DateTime.DaysInMonth(2005, 2)), Value = 229 },
                                                 new DataItem {Date = new DateTime(2005, 3, DateTime.DaysInMonth(2005, 3)), Value = 236 },
                                                 new DataItem {Date = new DateTime(2005, 4, DateTime.DaysInMonth(2005, 4)), Value = 228 },
                                                 new DataItem {Date = new DateTime(2005, 5, DateTime.DaysInMonth(2005, 5)), Value = 223 },
                                                 new DataItem {Date = new DateTime(2005, 6, DateTime.DaysInMonth(2005, 6)), Value = 227 },
                                                 new DataItem {Date = new DateTime(2005, 7, DateTime.DaysInMonth(2005, 7)), Value = 233 },
                                                 new DataItem {Date = new DateTime(2005, 8, DateTime.DaysInMonth(2005, 8)), Value = 236 },
                                                 new DataItem {Date = new DateTime(2005, 9, DateTime.DaysInMonth(2005, 9)), Value = 243 },
                                                 new DataItem {Date = new DateTime(2005, 10, DateTime.DaysInMonth(2005, 10)), Value = 235 },
                                                 new DataItem {Date = new DateTime(2005, 11, DateTime.DaysInMonth(2005, 11)), Value = 230 },
                                                 new DataItem {Date = new DateTime(2005, 12, DateTime.DaysInMonth(2005, 12)), Value = 227 },
                                                 new DataItem {Date = new DateTime(2006, 1, DateTime.DaysInMonth(2006, 1)), Value = 227 },
                                                 new DataItem {Date = new DateTime(2006, 2, DateTime.DaysInMonth(2006, 2)), Value = 225 },
                                                 new DataItem {Date = new DateTime(2006, 3, DateTime.DaysInMonth(2006, 3)), Value = 237 },
                                                 new DataItem {Date = new DateTime(2006, 4, DateTime.DaysInMonth(2006, 4)), Value = 247 },
                                                 new DataItem {Date = new DateTime(2006, 5, DateTime.DaysInMonth(2006, 5)), Value = 241 },
                                                 new DataItem {Date = new DateTime(2006, 6, DateTime.DaysInMonth(2006, 6)), Value = 241 },
                                                 new DataItem {Date = new DateTime(2006, 7, DateTime.DaysInMonth(2006, 7)), Value = 232 },
                                                 new DataItem {Date = new DateTime(2006, 8, DateTime.DaysInMonth(2006, 8)), Value = 221 },
                                                 new DataItem {Date = new DateTime(2006, 9, DateTime.DaysInMonth(2006, 9)), Value = 214 },
                                                 new DataItem {Date = new DateTime(2006, 10, DateTime.DaysInMonth(2006, 10)), Value = 211 },
                                                 new DataItem {Date = new DateTime(2006, 11, DateTime.DaysInMonth(2006, 11)), Value = 206 },
                                                 new DataItem {Date = new DateTime(2006, 12, DateTime.DaysInMonth(2006, 12)), Value = 209 },
                                                 new DataItem {Date = new DateTime(2007, 1, DateTime.DaysInMonth(2007, 1)), Value = 213 },
                                                 new DataItem {Date = new DateTime(2007, 2, DateTime.DaysInMonth(2007, 2)), Value = 211 },
                                                 new DataItem {Date = new DateTime(2007, 3, DateTime.DaysInMonth(2007, 3)), Value = 211 },
                                                 new DataItem {Date = new DateTime(2007, 4, DateTime.DaysInMonth(2007, 4)), Value = 223 },
                                                 new DataItem {Date = new DateTime(2007, 5, DateTime.DaysInMonth(2007, 5)), Value = 235 },
                                                 new DataItem {Date = new DateTime(2007, 6, DateTime.DaysInMonth(2007, 6)), Value = 244 },
                                                 new DataItem {Date = new DateTime(2007, 7, DateTime.DaysInMonth(2007, 7)), Value = 248 },
                                                 new DataItem {Date = new DateTime(2007, 8, DateTime.DaysInMonth(2007, 8)), Value = 251 },
                                                 new DataItem {Date = new DateTime(2007, 9, DateTime.DaysInMonth(2007, 9)), Value = 263 },
                                                 new DataItem {Date = new DateTime(2007, 10, DateTime.DaysInMonth(2007, 10)), Value = 275 },
                                                 new DataItem {Date = new DateTime(2007, 11, DateTime.DaysInMonth(2007, 11)), Value = 273 },
                                                 new DataItem {Date = new DateTime(2007, 12, DateTime.DaysInMonth(2007, 12)), Value = 257 },
                                                 new DataItem {Date = new DateTime(2008, 1, DateTime.DaysInMonth(2008, 1)), Value = 212 },
                                                 new DataItem {Date = new DateTime(2008, 2, DateTime.DaysInMonth(2008, 2)), Value = 164 },
                                                 new DataItem {Date = new DateTime(2008, 3, DateTime.DaysInMonth(2008, 3)), Value = 108 },
                                                 new DataItem {Date = new DateTime(2008, 4, DateTime.DaysInMonth(2008, 4)), Value = 63 },
                                                 new DataItem {Date = new DateTime(2008, 5, DateTime.DaysInMonth(2008, 5)), Value = 27 },
                                                 new DataItem {Date = new DateTime(2008, 6, DateTime.DaysInMonth(2008, 6)), Value = -20 },
                                                 new DataItem {Date = new DateTime(2008, 7, DateTime.DaysInMonth(2008, 7)), Value = -71 },
                                                 new DataItem {Date = new DateTime(2008, 8, DateTime.DaysInMonth(2008, 8)), Value = -111 },
                                                 new DataItem {Date = new DateTime(2008, 9, DateTime.DaysInMonth(2008, 9)), Value = -161 },
                                                 new DataItem {Date = new DateTime(2008, 10, DateTime.DaysInMonth(2008, 10)), Value = -219 },
                                                 new DataItem {Date = new DateTime(2008, 11, DateTime.DaysInMonth(2008, 11)), Value = -278 },
                                                 new DataItem {Date = new DateTime(2008, 12, DateTime.DaysInMonth(2008, 12)), Value = -322 },
                                                 new DataItem {Date = new DateTime(2009, 1, DateTime.DaysInMonth(2009, 1)), Value = -363 },
                                                 new DataItem {Date = new DateTime(2009, 2, DateTime.DaysInMonth(2009, 2)), Value = -399 },
                                                 new DataItem {Date = new DateTime(2009, 3, DateTime.DaysInMonth(2009, 3)), Value = -415 },
                                                 new DataItem {Date = new DateTime(2009, 4, DateTime.DaysInMonth(2009, 4)), Value = -419 },
                                                 new DataItem {Date = new DateTime(2009, 5, DateTime.DaysInMonth(2009, 5)), Value = -407 },
                                                 new DataItem {Date = new DateTime(2009, 6, DateTime.DaysInMonth(2009, 6)), Value = -388 },
                                                 new DataItem {Date = new DateTime(2009, 7, DateTime.DaysInMonth(2009, 7)), Value = -360 },
                                                 new DataItem {Date = new DateTime(2009, 8, DateTime.DaysInMonth(2009, 8)), Value = -307 },
                                                 new DataItem {Date = new DateTime(2009, 9, DateTime.DaysInMonth(2009, 9)), Value = -228 },
                                                 new DataItem {Date = new DateTime(2009, 10, DateTime.DaysInMonth(2009, 10)), Value = -156 },
                                                 new DataItem {Date = new DateTime(2009, 11, DateTime.DaysInMonth(2009, 11)), Value = -79 },
                                                 new DataItem {Date = new DateTime(2009, 12, DateTime.DaysInMonth(2009, 12)), Value = 19 },
                                                 new DataItem {Date = new DateTime(2010, 1, DateTime.DaysInMonth(2010, 1)), Value = 103 },
                                                 new DataItem {Date = new DateTime(2010, 2, DateTime.DaysInMonth(2010, 2)), Value = 167 },
                                             };

            // The LinkedList keeps the list's order, and its nodes give GetSignalItems the
            // Previous and Next links it walks.
            this.CoppockData = new Data("ASX", "Coppock Indicator for ASX All Ordinaries index")
                                                {
                                                    SeriesData = new LinkedList<DataItem>(coppockData)
                                                };
        }

        #endregion
    }
}
