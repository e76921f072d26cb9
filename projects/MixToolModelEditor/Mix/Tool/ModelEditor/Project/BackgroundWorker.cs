/*
 * Runs queued background tasks one at a time on a dedicated thread, and hands each finished task
 * back to whichever thread calls Poll. AddTask wraps a task and its completion handler in an
 * InnerTask and puts it on a bounded queue. The worker thread takes tasks in order, runs
 * OnExecute, and moves each to an unbounded finished queue. Poll takes one finished task and runs
 * OnFinish and the handler on the calling thread. Dispose sends a null sentinel through the same
 * queue, waits for the thread to end, then drains the finished queue with Poll.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Mix.Tool.ModelEditor.Project
{
    public class BackgroundWorker : IDisposable
    {
        /// <summary>
        /// 処理用スレッドキューです。
        /// </summary>
        TaskQueue executeQueue;

        /// <summary>
        /// バックグラウンドで処理完了したキューです。
        /// </summary>
        TaskQueueNoWait finishQueue;

        /// <summary>
        /// 処理用スレッドです。
        /// </summary>
        Thread thread;

        /// <summary>
        /// 処理終了シグナルです。
        /// </summary>
        EventWaitHandle joinEvent;

        /// <summary>
        /// すでに開放されているかどうかのフラグです。
        /// </summary>
        bool isDisposed;

        /// <summary>
        /// すでに開放されているかどうかのフラグを取得します。
        /// </summary>
        public bool IsDispoed { get { return isDisposed; } }

        /// <summary>
        /// BackgroundWorker クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="maxTask">処理しきれないタスクがたまった場合の最大値</param>
        public BackgroundWorker(int maxTask)
        {
            if (maxTask <= 0) { throw new ArgumentOutOfRangeException("maxTask は 1 以上でなければなりません"); }
            // The queue is bounded by maxTask. With maxTask 2, two tasks can wait while a third is
            // being executed, and a further AddTask blocks until the worker takes one.
            executeQueue = new TaskQueue(maxTask);
            finishQueue = new TaskQueueNoWait();
            joinEvent = new EventWaitHandle(false, EventResetMode.ManualReset);
            thread = new Thread(ExecuteThread);
            // The thread starts at once and blocks in Dequeue until a task or the sentinel
            // arrives.
            thread.Start(this);
        }

        /// <summary>
        /// リソースを開放します。
        /// </summary>
        public void Dispose()
        {
            if (isDisposed) { throw new InvalidOperationException(); }
            // Null is the stop sentinel. Because it goes through the same FIFO queue, every task
            // added earlier is executed before the thread ends. This call can block while the
            // queue is full.
            executeQueue.Enqueue(null);
            // 終了まで待つ
            joinEvent.WaitOne();

            // 全ての完了後処理をスレッド終了前に完了させる
            while (!finishQueue.IsEmpty)
            {
                // The worker thread has ended, so nothing more enters finishQueue, and this loop
                // stops once every pending Finish has run on this thread.
                Poll();
                Thread.Sleep(0);
            }

            isDisposed = true;
        }

        /// <summary>
        /// タスクをキューに追加し、順次処理をおこないます。
        /// </summary>
        /// <param name="task">追加タスク</param>
        /// <param name="finishedEvent">完了後に同期スレッドで呼び出される完了後処理</param>
        public void AddTask(IBackgroundTask task, EventHandler finishedEvent)
        {
            if (isDisposed) { throw new InvalidOperationException(); }
            // A null task would make Finish throw in Poll, since OnFinish is called on it without
            // a check.
            if (task == null) { throw new ArgumentNullException("task"); }
            var itask = new InnerTask();
            itask.Task = task;
            itask.Finished = finishedEvent;
            executeQueue.Enqueue(itask);
        }

        /// <summary>
        /// BackgroundWorker監視処理です。同期スレッドから呼び出す必要があります
        /// </summary>
        public void Poll()
        {
            // 完了後タスクが残っているならば実行
            var task = finishQueue.Dequeue();
            // Each call handles at most one finished task, so a backlog needs repeated calls; null
            // means nothing has finished yet.
            if (task != null)
            {
                task.Finish();
            }
        }

        #region privateメンバ

        /// <summary>
        /// スレッド実行メソッドです。
        /// </summary>
        /// <param name="obj">スレッド用パラメータ</param>
        private void ExecuteThread(object obj)
        {
            InnerTask task = null;
            do
            {
                // Blocks until a task or the null sentinel is queued.
                task = executeQueue.Dequeue();
                // One thread executes tasks from a FIFO queue, so they complete, and reach
                // finishQueue, in the order they were added.
                if (task != null)
                {
                    // 処理実行
                    task.Execute();

                    // 実行完了キューに登録
                    finishQueue.Enqueue(task);
                }
            } while (task != null);

            // 完了
            joinEvent.Set();
        }

        /// <summary>
        /// 内部的に使うTaskクラスです。
        /// </summary>
        class InnerTask
        {
            IBackgroundTask task;
            public EventHandler Finished;

            /// <summary>
            /// セッターのみ実装します。フィールドをインスタンス作成後に作成することも考慮に入れてます。
            /// </summary>
            public IBackgroundTask Task { set { task = value; } }

            /// <summary>
            /// An exception from OnExecute is caught, so the worker thread keeps running and the
            /// task still reaches its finish step.
            /// </summary>
            public virtual void Execute() { try { task.OnExecute(); } catch (Exception) { } }
            public virtual void Finish()
            {
                task.OnFinish();
                // The handler receives the IBackgroundTask as sender, not the worker; an exception
                // from OnFinish or the handler is not caught here and reaches Poll's caller.
                if (Finished != null) { Finished(task, new EventArgs()); }
            }
        }

        /// <summary>
        /// 生産者 - 消費者パターンを実装したスレッドセーフなキューです。
        /// </summary>
        class TaskQueue
        {
            /// <summary>
            /// キューが空かどうかを取得します。
            /// </summary>
            public bool IsEmpty { get { lock (queue) { return queue.Count == 0; } } }

            public TaskQueue(int maxTask)
            {
                if (maxTask <= 0) { throw new ArgumentOutOfRangeException("maxTask は 1 以上でなければなりません"); }

                // セマフォ（カウンタ型信号）の初期化
                emptySema = new Semaphore(maxTask, maxTask);
                // countSema counts queued items and starts at 0; emptySema counts free slots and
                // starts at maxTask.
                countSema = new Semaphore(0, maxTask);
            }

            /// <summary>
            /// タスクをキューに追加します
            /// </summary>
            /// <param name="task">タスク</param>
            public void Enqueue(InnerTask task)
            {
                // Waits for a free slot first, and signals an item only after it is in the queue,
                // so a Dequeue that passes its wait always finds an item.
                emptySema.WaitOne();
                lock (queue)
                {
                    queue.Enqueue(task);
                }
                countSema.Release();
            }

            /// <summary>
            /// タスクを取得します。
            /// </summary>
            /// <returns>タスク</returns>
            public InnerTask Dequeue()
            {
                InnerTask task = null;
                countSema.WaitOne();
                lock (queue)
                {
                    task = queue.Dequeue();
                }
                // Frees the slot only after removal, waking a producer blocked in Enqueue.
                emptySema.Release();

                return task;
            }

            /// <summary>
            /// タスクを取得します。
            /// </summary>
            /// <returns>タスク（なければ null）</returns>
            public InnerTask DequeueNoWait()
            {
                InnerTask task = null;
                // A zero timeout makes this return null at once when no item is queued, instead of
                // blocking.
                if (countSema.WaitOne(0))
                {
                    lock (queue)
                    {
                        task = queue.Dequeue();
                    }
                    emptySema.Release();
                }

                return task;
            }

            #region privateフィールド

            /// <summary>
            /// 使用するタスクキューです。
            /// </summary>
            Queue<InnerTask> queue = new Queue<InnerTask>();

            /// <summary>
            /// 空セマフォです。
            /// </summary>
            Semaphore emptySema;

            /// <summary>
            /// キューの個数セマフォです。
            /// </summary>
            Semaphore countSema;
            #endregion
        }

        /// <summary>
        /// 生産者 - 消費者パターンを実装したスレッドセーフなキューです。
        /// </summary>
        class TaskQueueNoWait
        {
            /// <summary>
            /// キューが空かどうかを取得します。
            /// </summary>
            public bool IsEmpty { get { lock (queue) { return queue.Count == 0; } } }

            /// <summary>
            /// タスクをキューに追加します
            /// </summary>
            /// <param name="task">タスク</param>
            public void Enqueue(InnerTask task)
            {
                lock (queue)
                {
                    queue.Enqueue(task);
                }
            }

            /// <summary>
            /// タスクを取得します。
            /// </summary>
            /// <returns>タスク（なければnull）</returns>
            public InnerTask Dequeue()
            {
                lock (queue)
                {
                    // The check and the removal share one lock, so two callers cannot both take
                    // one item; null can mean empty because ExecuteThread enqueues only non-null
                    // tasks here.
                    if (queue.Count > 0)
                    {
                        return queue.Dequeue();
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            #region privateフィールド

            /// <summary>
            /// 使用するタスクキューです。
            /// </summary>
            Queue<InnerTask> queue = new Queue<InnerTask>();
            #endregion
        }

        #endregion
    }
}
