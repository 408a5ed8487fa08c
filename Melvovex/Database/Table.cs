using System;
using System.Data.SQLite;

namespace Melvovex.Database
{
    /// <summary>
    /// 比較演算子
    /// </summary>
    public enum Comparison
    {
        /// <summary>
        /// 等しい
        /// </summary>
        EQ,
        /// <summary>
        /// 等しくない
        /// </summary>
        NE,
        /// <summary>
        /// より大きい
        /// </summary>
        GT,
        /// <summary>
        /// 以上
        /// </summary>
        GE,
        /// <summary>
        /// より小さい
        /// </summary>
        LT,
        /// <summary>
        /// 以下
        /// </summary>
        LE
    }

    /// <summary>
    /// SQLite stores only INTEGER, REAL, TEXT and BLOB values, so kinds like BOOLEAN, DATETIME and
    /// POINT3D must be written as one of those.
    /// </summary>
    public enum DbColumn
    {
        /// <summary>
        /// 整数
        /// </summary>
        INTEGER,
        /// <summary>
        /// テキスト
        /// </summary>
        TEXT,
        TEXT12,
        TEXT16,
        /// <summary>
        /// 実数型
        /// </summary>
        REAL,
        /// <summary>
        /// 真偽値型
        /// </summary>
        BOOLEAN,
        /// <summary>
        /// 日付時間型
        /// </summary>
        DATETIME,
        /// <summary>
        /// 列挙型
        /// </summary>
        ENUM,
        /// <summary>
        /// 座標型
        /// </summary>
        POINT3D,
        /// <summary>
        /// リスト型
        /// </summary>
        LIST
    }

    /// <summary>
    /// 抽出条件
    /// </summary>
    public interface IWhereSelector
    {
        /// <summary>
        /// SQL文
        /// </summary>
        string SQLCommand { get; }
    }

    /// <summary>
    /// Member names match the SQL ASC and DESC keywords.
    /// </summary>
    public enum OrderBy
    {
        /// <summary>
        /// 昇順
        /// </summary>
        ASC,

        /// <summary>
        /// 降順
        /// </summary>
        DESC
    }


}
