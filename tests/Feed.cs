/*
 * The tests reach the receiver only through static queues in DefineIc, so they run one at a time.
 * Run clears the packet queue first, and Login rebuilds the register map and monitor data for the
 * chosen login.
 */
using System.Collections.Generic;
using System.Threading;

using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UnitedUI.Tests
{
    /// <summary>
    /// Runs CRecvThread on a thread, as FormMain does, over the given text chunks and returns the
    /// packets that it queued.
    /// </summary>
    static class Feed
    {
        public static List<Packet> Run(params string[] chunks)
        {
            DefineIc.RpkQue.Clear();
            CRecvThread recv = new CRecvThread();
            Thread th = new Thread(recv.DoWork);
            th.Start();
            foreach (string s in chunks)
            {
                DefineIc.RecvDataQue.Enqueue(s);
            }
            // An empty input queue only means the last chunk was taken. Calling Stop and then Join
            // lets the receiver finish before RpkQue is drained.
            while (DefineIc.RecvDataQue.Count > 0)
            {
                Thread.Sleep(5);
            }
            recv.Stop();
            th.Join();

            List<Packet> pks = new List<Packet>();
            while (DefineIc.RpkQue.Count > 0)
            {
                pks.Add((Packet)DefineIc.RpkQue.Dequeue());
            }
            return pks;
        }

        public static void Login(Define.LoginIds id)
        {
            Define.LoginId = id;
            DefineIc.RegControl = new RegisterController();
            DefineIc.MonData = new MonitorData();
        }
    }
}
