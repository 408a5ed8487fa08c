/*
 * Holds a numeric code and an optional untyped payload, both fixed at construction and read back
 * through a type-checked accessor or a one-line text summary.
 */
using System;

namespace Melvovex.Communicate
{
    /// <summary>
    /// 処理実行に対し送られるイベントメッセージを扱うクラスです(実験的機能).
    /// </summary>
    [Serializable]
    public sealed class EventMessage : IMessage
    {
        /// <summary>処理コード</summary>
        public long Code { get; private set; }
        /// <summary>パラメタデータ</summary>
        public object Data { get; private set; }
        
        /// <summary>
        /// インスタンスを生成します.
        /// </summary>
        /// <param name="code">処理コード</param>
        public EventMessage(long code) : this(code, null) { }
        /// <summary>
        /// インスタンスを生成します.
        /// </summary>
        /// <param name="code">処理コード</param>
        /// <param name="data">データ</param>
        public EventMessage(long code, object data)
        {
            this.Code = code;
            this.Data = data;
        }
        /// <summary>
        /// このメッセージのパラメタデータを指定の型で取得します.
        /// <para>パラメタデータは生のオブジェクトなので, 本クラスのコードを利用する場合はキャストが必要です</para>
        /// </summary>
        /// <typeparam name="T">メッセージのパラメタデータの型</typeparam>
        /// <returns>メッセージパラメタデータの型付きオブジェクト</returns>
        public T GetDataAs<T>()
            => (this.Data != null && this.Data is T) ? (T)this.Data : default;
        /// <summary>
        /// このメッセージを文字列化して出力します.
        /// </summary>
        /// <returns>メッセージメッセージ文字列</returns>
        public string Print()
        {
            // The code prints as eight uppercase hex digits, e.g. 255 gives [EVE]
            // code=[0x000000FF]; a negative code prints its full 64-bit two's complement, so
            // sixteen digits appear.
            var f = string.Format("[EVE] code=[0x{0:X8}]", this.Code);
            if (this.Data != null)
            {
                // The payload is rendered by its own ToString after a comma, e.g. [EVE]
                // code=[0x00000001],data=[abc].
                return string.Format("{0},data=[{1}]", f, this.Data);
            }
            return f;
        }
    }
}
