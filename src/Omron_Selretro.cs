namespace CalnoLia
{
    /// <summary>
    /// Events that drive the Modbus master state machine. kEventNone = 0 means the queue is empty.
    /// </summary>
    public enum MasterEvent
    {
        kEventNone = 0,           //キュー　空
        kRequestSentToSlave,      //Write、Read 送信
        kRequestSentInBroadcastMode,
        kReplyReception,          //スレーブからの返事 受信
        kUnexpectedSlaveId,       //スレーブからの返事のidが異常
        kResponseTimeoutExpiration, //応答待ち時間　満了
        kEndOfReplyProcessing,    //返事処理　終了
        kFrameError,              //フレーム異常
        kEndOfErrorProcessing,    //エラー処理　終了
        kTurnaroundDelayExpired,  //ターンアラウンド処理中　満了
        kCommunicationStopped,    //通信　停止（通信終了時）

    }
    /// <summary>
    /// States of the Modbus master; after a request it waits for a reply, then goes through
    /// processing and the turnaround delay before it is idle again.
    /// </summary>
    public enum MasterState //ステータス
    {
        kIdle,                    //キュー　待ち／空
        kWaitingForReply,         //Write、Read 送信
        kProcessingReply,         //スレーブからの返事 受信
        kProcessingError,         //エラー　処理中
        kWaitingTurnaroundDelay   //ターンアラウンド処理中
    }
}
