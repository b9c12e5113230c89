/*
 * Starts the application as a single instance. A named mutex built from the program name and
 * version is tested without waiting. A second copy shows an error and exits, while the first runs
 * the main form and releases the mutex when the form closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace AFTransfer
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            String MutexName = Constants.SOFT_NAME + " ver." + Constants.SOFT_VERSION;        //Mutex名
            Mutex mutex = new Mutex(false, MutexName);
            bool hasHandle = false;                             //入口Mutex検査
            try
            {
                try
                {
                    // A zero timeout makes this an immediate test rather than a wait for another
                    // instance to exit.
                    hasHandle = mutex.WaitOne(0, false);
                }
                catch (AbandonedMutexException)
                {
                    // An abandoned mutex still passes ownership to this thread, so the start goes
                    // ahead.
                    hasHandle = true;
                }

                if (hasHandle == false)
                {
                    MessageBox.Show("既にプログラムが実行されています。",
                                Constants.SOFT_NAME,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                                );
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmMain());
            }
            finally
            {
                //終了処理1：入口Mutex開放
                if (hasHandle == true)
                {
                    // Release is skipped when the mutex was not taken, because releasing a mutex
                    // this thread does not own throws.
                    mutex.ReleaseMutex();
                }
                mutex.Close();
            }
        }
    }
}
