/*
 * Holds one job's index, title, URL and maximum depth as plain read-write properties with no
 * validation. The four-argument constructor assigns each value through its property. The empty
 * constructor leaves Index and MaxDepth at zero and Title and URL null.
 */
using System;

namespace noSyClasses
{
    public class Job
    {
        private int _Index;
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        private string _Title;
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        private string _URL;
        public string URL
        {
            get { return _URL; }
            set { _URL = value; }
        }

        private int _MaxDepth;
        public int MaxDepth
        {
            get { return _MaxDepth; }
            set { _MaxDepth = value; }
        }
        public Job(int index, string title, string url, int maxDepth)
        {
            this.Index = index;
            this.Title = title;
            this.URL = url;
            this.MaxDepth = maxDepth;
        }

        public Job()
        {

        }

    }
}
