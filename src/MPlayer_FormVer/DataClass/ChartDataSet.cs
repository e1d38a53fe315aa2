/*
 * Holds a list of ChartData entries together with a source path. The constructor taking a path and
 * a list copies the entries into a new list, so later changes to the passed list do not affect
 * this set. Clear and Dispose both empty the list and set Path to null.
 */
using MPlayer_FormVer.DataClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MPlayer_FormVer.DataClass
{
    public class ChartDataSet : IDisposable
    {
        public ChartDataSet()
        {
            Datas = new List<ChartData>();
        }
        public ChartDataSet(string path_,List<ChartData> datas_)
        {
            this.Path = path_;
            this.Datas = new List<ChartData>();
            // AddRange throws ArgumentNullException when datas_ is null.
            this.Datas.AddRange(datas_);
        }
        ~ChartDataSet()
        {
            // Runs only if Dispose was never called, because Dispose suppresses finalization.
            this.Datas.Clear();
        }
        public List<ChartData> Datas { get; set; }
        public string Path { get; set; }
        public DateTime Date
        {
            get
            {
                // The set's date is the first entry's date. First() throws
                // InvalidOperationException when Datas is empty.
                return Datas.First().Date;
            }
        }
        public void Add(ChartData data)
        {
            this.Datas.Add(data);
        }
        public void AddRange(List<ChartData> datas_)
        {
            this.Datas.AddRange(datas_);
        }
        public void Clear()
        {
            this.Datas.Clear();
            this.Path = null;
        }
        public void Dispose()
        {
            this.Dispose(true);
            // The list has already been cleared, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }
        public void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Datas.Clear();
                this.Path = null;
            }
        }
    }
}
