using System;
using System.Diagnostics;

/// <summary>
/// Message buffer shared by the UI thread (timer1_Tick reads it) and the worker thread (the jobs
/// write to it); every text access takes the lock.
/// </summary>
class t_Messager
{
    private readonly object lck = new object();
    private string mes = "", mesM = "", memo = "";

    public bool is_running, printMstatus, callTV;
    public t_Performance performance = new t_Performance();

    /// <summary>main log</summary>
    public void add_mes(string s) { lock (lck) { mes += s; } }
    /// <summary>mesh log</summary>
    public void add_mesM(string s) { lock (lck) { mesM += s; } }

    public string status_memo
    {
        get { lock (lck) { return memo; } }
        set { lock (lck) { memo = value; } }
    }

    /// <summary>
    /// Hands over both logs and the status text; the logs are emptied, the status stays.
    /// </summary>
    public void readMsgMem(ref string _mes, ref string _memo, ref string _mesM)
    {
        lock (lck)
        {
            _mes = mes; _memo = memo; _mesM = mesM;
            mes = ""; mesM = "";
        }
    }

    /// <summary>target of the placeholder thread that is never started</summary>
    public void dummyMethod() { }

    public class t_Performance
    {
        private Stopwatch[] sw = new Stopwatch[4];

        public void startTimeMeasurement() { startTimeMeasurement(0); }
        public void startTimeMeasurement(int i) { sw[i] = Stopwatch.StartNew(); }

        /// <summary>
        /// Milliseconds since measurement i started; restart begins it anew.
        /// </summary>
        public double getTime_ms(int i, bool restart)
        {
            if (sw[i] == null) sw[i] = Stopwatch.StartNew();
            double t = sw[i].Elapsed.TotalMilliseconds;
            if (restart) sw[i].Restart();
            return t;
        }
    }
}
