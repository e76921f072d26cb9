namespace Mix.Tool.ModelEditor.Project
{
    /// <summary>
    /// BackgroundWorker で処理するタスクです。
    /// </summary>
    public interface IBackgroundTask
    {
        /// <summary>
        /// 処理用スレッドで呼び出されます。
        /// </summary>
        void OnExecute();

        /// <summary>
        /// 処理完了後、Poll を呼び出した同期スレッドで呼び出されます。
        /// </summary>
        void OnFinish();
    }
}
