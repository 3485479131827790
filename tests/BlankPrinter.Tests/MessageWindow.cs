using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TALTEVIO.Tests
{
    static class MessageWindow
    {
        const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic;

        // Disposes a message window and waits until its worker's pass has ended. ThFlg is static:
        // a worker still asleep when the next window starts would run on beside it. IsBusy is no
        // sign of the end here: Mono posts the completion to its first WinForms thread.
        public static void Close(Form alert)
        {
            var worker = (BackgroundWorker)typeof(Frm_Alert).GetField("backgroundWorker1", Own).GetValue(alert);
            alert.Dispose();                    // stops the watchdog timer first
            Frm_Alert.ThFlg = false;            // then the worker
            object pass = typeof(BackgroundWorker).GetField("_asyncOperation", Own).GetValue(worker);
            if (pass == null)
                return;                         // never started
            FieldInfo ended = pass.GetType().GetField("_alreadyCompleted", Own);
            Stopwatch w = Stopwatch.StartNew();
            while (!(bool)ended.GetValue(pass) && w.ElapsedMilliseconds < 10000)
                Thread.Sleep(10);
            Assert.True((bool)ended.GetValue(pass), "the message window's worker did not end");
        }
    }
}
