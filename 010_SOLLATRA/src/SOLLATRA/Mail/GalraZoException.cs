using System;
using System.Runtime.Serialization;

namespace SOLLATRA.Mail
{
    /// <summary>
    /// Outlook向けのMail用例外クラス
    /// </summary>
    [Serializable]
    public class GalraZoException : SOLLATRAMailException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GalraZoException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public GalraZoException(String message) : base(message)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="innerException">内部例外</param>
        public GalraZoException(String message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eErr">エラーメッセージ</param>
        public GalraZoException(EnumSOLLATRAMailResult eErr) : base(eErr)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eErr">エラーメッセージ</param>
        /// <param name="innerException">内部例外</param>
        public GalraZoException(EnumSOLLATRAMailResult eErr, Exception innerException)
            : base(eErr, innerException)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eErr">エラーメッセージ</param>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="innerException">内部例外</param>
        public GalraZoException(EnumSOLLATRAMailResult eErr, String message, Exception innerException) : base(eErr, message, innerException)
        {
        }

        /// <summary>
        /// ステータスを指定して初期化
        /// </summary>
        /// <param name="eErr">エラー値</param>
        /// <param name="message">メッセージ</param>
        public GalraZoException(EnumSOLLATRAMailResult eErr, String message) : base(eErr, message, null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="info">シリアライズ情報</param>
        /// <param name="context">コンテキスト情報</param>
        protected GalraZoException(
            SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
        }
    }
}//ns SOLLATRA.Mail
