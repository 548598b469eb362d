/*
 * Small helpers: a fixed-width text parser that slices each line into fields by start position and
 * length, and a stopwatch that records wall-clock marks from DateTime.Now.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public class utlFixedLengthField
    {
        public int Index { get; private set; }
        public int Loc { get; private set; }
        public int Len { get; private set; }
        public utlFixedLengthField(int Loc, int Len)
        {
            this.Loc = Loc;
            this.Len = Len;
        }
    }

    public class utlFixedLengthFileIterator
    {
        private readonly IList<utlFixedLengthField> fields;
        private readonly int n;
        private IList<string> lines;
        public utlFixedLengthFileIterator(IList<string> lines, IList<utlFixedLengthField> fields)
        {
            this.lines = lines;
            this.fields = fields;
            this.n = this.fields.Count;
        }

        /// <summary>
        /// An empty line yields null instead of an array; a line shorter than any field's Loc+Len
        /// makes Substring throw.
        /// </summary>
        public IList<string> ParseLine(int index)
        {
            var line = lines[index];
            if (line.Length == 0)
                return null;
            var values = new string[n];
            for (int i = 0; i < n; ++i)
                values[i] = line.Substring(fields[i].Loc, fields[i].Len);
            return values;
        }

        /// <summary>
        /// Visits the lines in order and passes the null from an empty line to the action
        /// unchanged.
        /// </summary>
        public void ForEachLine (Action<int, IList<string>> action)
        {
            for (int i = 0; i < lines.Count; ++i)
            {
                action(i, ParseLine(i));
            }
        }
    }

    public class utlStopWatch
    {
        private DateTime start;
        public DateTime StartTime { get { return start; } }
        private DateTime stop0;
        public DateTime SplitTime { get { return stop0; } }
        private DateTime stop1;

        public utlStopWatch()
        {
            Start();
        }

        public DateTime Start()
        {
            // All three marks are set to the same instant, so the first Split measures from here.
            return stop1 = stop0 = start = DateTime.Now;
        }

        /// <summary>
        /// Reading this property moves the marks forward: it returns the time since the previous
        /// Split or Start, and afterwards SplitTime holds the start of that interval.
        /// </summary>
        public TimeSpan Split
        {
            get
            {
                stop0 = stop1;
                stop1 = DateTime.Now;
                return stop1.Subtract(stop0);
            }
        }

        public TimeSpan StartDuration
        {
            get { return DateTime.Now.Subtract(start); }
        }
    }
}
