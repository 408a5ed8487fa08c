/*
 * Answers a request by copying its code, payload and internal sender field, and adds a status
 * code; all are fixed once built and read through a type-checked accessor or a one-line summary in
 * the same style as the event message.
 */
using System;

namespace Melvovex.Communicate
{
    /// <summary>
    /// クライアント・サーバ間受け渡しを担うメッセージクラスです.
    /// <para>クライアント・サーバ間では本クラスのオブジェクトを送受信するように設計してください</para>
    /// </summary>
    [Serializable]
    public sealed class ResponseMessage : IMessage
    {
        /// <summary>処理コード</summary>
        public long Code { get; private set; }
        /// <summary>パラメタデータ</summary>
        public object Data { get; private set; }
        /// <summary>ステータスコード</summary>
        public long Status { get; private set; }

        /// <summary>
        /// Taken verbatim from the request's field of the same name; being internal, only code in
        /// this assembly reads or sets it.
        /// </summary>
        internal string _requestedBy = string.Empty;
        /// <summary>
        /// インスタンスを生成します.
        /// </summary>
        /// <param name="requestMessage">リクエストメッセージ</param>
        /// <param name="status">ステータスコード</param>
        public ResponseMessage(RequestMessage requestMessage, long status)
        {
            // A null request throws here, before any property is set.
            this.Code = requestMessage.Code;
            this.Data = requestMessage.Data;
            this.Status = status;
            this._requestedBy = requestMessage._requestedBy;
        }

        /// <summary>
        /// このメッセージのパラメタデータを指定の型で取得します.
        /// <para>パラメタデータは生のオブジェクトなので, 本クラスのコードを利用する場合はキャストが必要です</para>
        /// </summary>
        /// <typeparam name="T">メッセージのパラメタデータの型</typeparam>
        /// <returns>メッセージパラメタデータの型付きオブジェクト</returns>
        public T GetDataAs<T>()
        {
            // Returns the type's default (null for references, zero for numbers) when the payload
            // is absent or of another type, rather than throwing.
            if (this.Data != null && this.Data is T)
            {
                return (T)this.Data;
            }
            else
            {
                return default;
            }
        }

        /// <summary>
        /// このメッセージを文字列化して出力します.
        /// </summary>
        /// <returns>メッセージメッセージ文字列</returns>
        public string Print()
        {
            // Status prints in decimal and code in hex, e.g. code 16 with status 0 gives [RES]
            // code=[0x00000010],status=[0].
            string res = string.Format("[RES] code=[0x{0:X8}],status=[{1}]", this.Code, this.Status);
            if (this.Data != null)
            {
                return string.Format("{0},data=[{1}]", res, this.Data);
            }
            else
            {
                return res;
            }
        }
    }
}
