/*
 * Keeps the in-memory list of recording GUIDs that were already announced, and stores it in a
 * binary file for each mode under the shared profile folder. The constructor picks the file. Load
 * replaces the list from disk, Add and AlreadyNotified query and grow the list, and Save writes it
 * back; nothing reaches disk until Save is called. The file holds a 32-bit count followed by 16
 * bytes per GUID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using OptionManagement;

namespace Notification
{
    class NotifiedData
    {
        /// <summary>
        /// Add keeps duplicates out; lookups are a linear Contains scan.
        /// </summary>
        private List<Guid> notifiedDataList = new List<Guid>();

        private const string dataFileNameTM = "Notification.dat";
        private const string dataFileNameDM = "NotificationAuthor.dat";
        private string dataFilePath = null;

        internal NotifiedData(Mode mode)
        {
            // オプション(.cfg)ファイルの共通フォルダのパスを取得
            string basePath = OptionManager.GetMinozaProfileBasePath("ODMSR6" + Path.DirectorySeparatorChar + "DMTM");

            //フォルダの作成(ODMSR6\DMTM)
            try
            {
                if (!Directory.Exists(basePath))
                {
                    Directory.CreateDirectory(basePath);
                }
            }
            catch (Exception ex)
            {
                // The failure is only logged and construction continues; later Load or Save calls
                // then fail and log in their own catch blocks.
                OutLog.Error(MethodBase.GetCurrentMethod(), "通知済みデータ保存パスの作成に失敗", ex);
            }

            // A mode other than TM or DM leaves dataFilePath null, which makes Load return false.
            switch (mode)
            {
                case Mode.TM:
                    dataFilePath = Path.Combine(basePath, dataFileNameTM);
                    break;

                case Mode.DM:
                    dataFilePath = Path.Combine(basePath, dataFileNameDM);
                    break;
            }
        }

        internal bool AlreadyNotified(Guid dictation)
        {
            bool existData = false;
            if (notifiedDataList.Contains(dictation))
            {
                existData = true;
            }
            return existData;
        }

        internal void Clear()
        {
            notifiedDataList.Clear();
        }

        internal bool Add(Guid dictation)
        {
            // Guidは通知対象のフォルダからドキュメントを特定し、そのIDを取得することが可能なためGuidのみで管理
            bool isSuccess = false;
            // Returns true only when the GUID was new; a repeat leaves the list unchanged and
            // returns false.
            if (!notifiedDataList.Contains(dictation))
            {
                notifiedDataList.Add(dictation);
                isSuccess = true;
            }
            return isSuccess;
        }

        internal bool Add(Guid[] dictations)
        {
            // Guidは通知対象のフォルダからドキュメントを特定し、そのIDを取得することが可能なためGuidのみで管理
            if (dictations == null)
            {
                return false;
            }

            // The result is true when at least one GUID was added. A GUID repeated inside the
            // array is added once, because its second copy is already in the list.
            bool isSuccess = false;
            foreach (Guid dictation in dictations)
            {
                if (!notifiedDataList.Contains(dictation))
                {
                    notifiedDataList.Add(dictation);
                    isSuccess = true;
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// 保存した通知済みデータをロードする
        /// </summary>
        /// <returns>ロード操作の成否(成功:true,それ以外:false)</returns>
        internal bool Load()
        {
            if (dataFilePath == null)
            {
                return false;
            }

            OutLog.Debug(MethodBase.GetCurrentMethod(), string.Empty);

            Guid[] datas = null;
            bool isSuccess = false;
            try
            {
                //ファイルを開く
                FileStream fs = new FileStream(dataFilePath, FileMode.Open);

                //読み込み用のリーダーを作成
                BinaryReader reader = new BinaryReader(fs);
                try
                {
                    //読み込む
                    try
                    {
                        int count = reader.ReadInt32();
                        // Rejects a file whose size doesn't match its count before allocating. For
                        // example, count 3 needs exactly 4 + 3 × 16 = 52 bytes. The long cast
                        // keeps the product from overflowing int.
                        if (count < 0 || fs.Length != sizeof(int) + (long)count * 16)
                        {
                            throw new InvalidDataException(dataFilePath);
                        }
                        datas = new Guid[count];
                        for (int i = 0; i < count; i++)
                        {
                            datas[i] = new Guid(reader.ReadBytes(16));
                        }

                        if (datas != null && datas.Length > 0)
                        {
                            // The list is replaced only after every GUID was read, so a read error
                            // leaves the previous list intact.
                            notifiedDataList = new List<Guid>(datas);
                        }
                        else
                        {
                            notifiedDataList = new List<Guid>();
                        }
                        isSuccess = true;
                    }
                    catch (Exception ex)
                    {
                        OutLog.Error(MethodBase.GetCurrentMethod(), string.Empty, ex);
                    }
                }
                finally
                {
                    //閉じる
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                OutLog.Error(MethodBase.GetCurrentMethod(), string.Empty, ex);
            }

            return isSuccess;
        }

        /// <summary>
        /// 通知済みデータを保存する
        /// Guidは通知対象のフォルダからドキュメントを特定し、そのIDを取得することが可能なためGuidのみで管理
        /// </summary>
        /// <returns>保存操作の成否(成功:true,それ以外:false)</returns>
        internal bool Save()
        {
            Guid[] datas = notifiedDataList.ToArray();

            bool isSuccess = false;
            OutLog.Debug(MethodBase.GetCurrentMethod(), string.Empty);
            try
            {
                //ファイルを開く
                FileStream fs = new FileStream(dataFilePath, FileMode.Create);

                //書き込み用のライターを作成
                BinaryWriter writer = new BinaryWriter(fs);
                try
                {
                    //書き込む
                    try
                    {
                        // The count goes first so Load can check the file length. ToByteArray
                        // gives the 16-byte form that new Guid(byte[]) turns back into the same
                        // value.
                        writer.Write(datas.Length);
                        foreach (Guid data in datas)
                        {
                            writer.Write(data.ToByteArray());
                        }
                        writer.Flush();
                        isSuccess = true;
                    }
                    catch (Exception ex)
                    {
                        OutLog.Error(MethodBase.GetCurrentMethod(), string.Empty, ex);
                    }
                }
                finally
                {
                    //閉じる
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                OutLog.Error(MethodBase.GetCurrentMethod(), string.Empty, ex);
            }
            return isSuccess;
        }
    }
}
