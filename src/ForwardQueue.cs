/*
 * Runs queued transfer actions one at a time on the thread pool. Run starts an action at once when
 * idle and otherwise enqueues it. Each finished action's continuation takes the next one under the
 * same lock. When the queue is empty it clears active and forces a full garbage collection.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TelneZo
{
    /// <summary>
    /// 録音データ転送キュー
    /// </summary>
    public class ForwardQueue
    {
        private bool active;
        private FormRecordList ownerForm;
        private readonly Queue<Action> tasks = new Queue<Action>();

        public ForwardQueue(FormRecordList owner) => ownerForm = owner;

        /// <summary>
        /// キューに録音転送処理が滞留しているかどうか取得
        /// </summary>
        public bool Active => active;

        /// <summary>
        /// キューに録音転送処理を追加
        /// </summary>
        /// <param name="action">録音転送処理</param>
        public void Run(Action action)
        {
            lock (tasks)
            {
                if (active)
                {
                    tasks.Enqueue(action);
                }
                else
                {
                    active = true;
                    // ContinueWith fires whether the action finished or threw, so a failing
                    // transfer does not stall the queue.
                    Task.Run(action).ContinueWith(_ => runTaskRecursive());
                }
            }
        }

        /// <summary>
        /// 録音転送処理を実行   処理終了後、次の処理を取出し再帰的に実行する
        /// </summary>
        private void runTaskRecursive()
        {
            lock (tasks)
            {
                if (tasks.Count == 0)
                {
                    // Active stays true from the first Run until this point, covering both running
                    // and waiting actions.
                    active = false;

                    // 録音転送で滞留したメモリを解放
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }
                else
                {
                    Task.Run(tasks.Dequeue()).ContinueWith(_ => runTaskRecursive());
                }
            }
        }
    }
}
