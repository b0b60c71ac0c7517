/*
 * Loads and saves one XML file whose path is fixed at construction. Before saving, it copies the
 * current file to a backup beside it and then writes the document; if either step throws, it
 * writes the document's XML to the error file and returns false. Loading never throws: any failure
 * gives false with a null document.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace OptionXML
{
    /// <summary>
    /// オプションXMLファイルの読込み・保存
    /// 保存時は前回のファイルをバックアップ(.bak)として残し、
    /// 保存に失敗した場合はエラーファイル(.err)を残す。
    /// </summary>
    public class OptionXml
    {
        #region Public Member Variable
        /// <summary>対象ファイルパス</summary>
        public string strFilePath;
        /// <summary>バックアップファイルの拡張子</summary>
        public string strBackupExtension = ".bak";
        /// <summary>保存失敗時のエラーファイルの拡張子</summary>
        public string strErrorExtension = ".err";
        /// <summary>読込み失敗時に退避するファイルの拡張子</summary>
        public string strErrorExtension2 = ".err2";
        /// <summary>保存失敗時のエラーファイルパス</summary>
        public string strErrorFilePath;
        /// <summary>エラーを通知済みのエラーファイルパス</summary>
        public string strErrorFilePathMesDone;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strPath">対象ファイルパス</param>
        public OptionXml(string strPath)
        {
            strFilePath = strPath;
            // Derived once here, so changing strErrorExtension afterwards does not move the error
            // file; for opt.xml this gives opt.xml.err and then opt.xml.err.done.
            strErrorFilePath = strPath + strErrorExtension;
            strErrorFilePathMesDone = strErrorFilePath + ".done";
        }

        /// <summary>
        /// ファイル読込み
        /// </summary>
        /// <param name="xmlDoc">読込んだドキュメント(失敗時 null)</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool FileLoad(out XmlDocument xmlDoc)
        {
            xmlDoc = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(strFilePath);
                // A document that loads but has no root element still counts as a failure.
                if (doc.DocumentElement == null)
                {
                    return false;
                }
                xmlDoc = doc;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// ファイル保存
        /// </summary>
        /// <param name="xmlDoc">保存するドキュメント</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool FileSave(XmlDocument xmlDoc)
        {
            try
            {
                // 前回のファイルをバックアップ
                if (File.Exists(strFilePath))
                {
                    // Overwrite is allowed, so only the copy taken before the last save is kept.
                    File.Copy(strFilePath, strFilePath + strBackupExtension, true);
                }
                xmlDoc.Save(strFilePath);
                return true;
            }
            catch (Exception)
            {
                // 保存できなかった内容をエラーファイルとして残す
                try
                {
                    // A null document gets here through the exception from Save and leaves an
                    // empty error file. If writing this file fails, the error is swallowed and the
                    // caller only sees false.
                    File.WriteAllText(strErrorFilePath, xmlDoc == null ? string.Empty : xmlDoc.OuterXml, Encoding.UTF8);
                }
                catch (Exception)
                {
                }
                return false;
            }
        }
    }
}
