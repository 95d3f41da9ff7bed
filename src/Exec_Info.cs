/*
 * Tracks one running job at a time: SetKind claims the slot under a mutex and records its kind,
 * Clear frees it again, and the job's BackgroundWorker can be stored and fetched in between.
 */
using System.ComponentModel;
using System.Threading;

namespace FileNameConverter
{
    public class Exec_Info
    {
        public enum kind
        {
            non = 0,
            manual = 1,
            auto = 2,
            auto_regularly = 3,
            back_all = 4,
            back_single = 5,
            file_del = 6,
        }
        /// <summary>
        /// Seven labels in the same order as the kind values 0 to 6, so kind_str[exec_kind] gives
        /// the label for the current run.
        /// </summary>
        public string[] kind_str = { "未実行","手動変換", "自動修正", "定期自動実行", "戻すボタン", "戻す操作","ファイル削除"};

        private Mutex mut = new Mutex();

        /// <summary>
        /// Checks and sets exec_flg under the mutex, so of two callers only the first gets true
        /// until Clear runs; the finally releases the mutex even if the body throws.
        /// </summary>
        public bool SetKind(int kind)
        {
            bool return_flg = false;
            mut.WaitOne();
            try
            {
                if (this.exec_flg == false)
                {
                    this.exec_kind = kind;
                    this.exec_flg = true;
                    return_flg = true;
                }
            }
            finally
            {
                mut.ReleaseMutex();
            }
            return return_flg;
        }
        private BackgroundWorker bgWorker;
        public void SetBgWorker(BackgroundWorker bgWorker)
        {
            this.bgWorker = bgWorker;
        }
        public BackgroundWorker GetBgWorker()
        {
            return bgWorker;
        }

        /// <summary>
        /// Resets the kind to non (0) and drops the stored worker, so the next SetKind can succeed.
        /// </summary>
        public void Clear()
        {
            mut.WaitOne();
            this.exec_flg = false;
            this.exec_kind = 0;
            this.bgWorker = null;
            mut.ReleaseMutex();
        }
        public bool exec_flg = false;
        public int exec_kind = 0;
    }
}
