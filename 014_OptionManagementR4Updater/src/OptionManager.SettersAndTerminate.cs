/*
 * Saves option changes made through the base class and the user window settings, writes system
 * info to the registry, reconciles the local profile with a repository copy at shutdown, and
 * converts between folder aliases and real paths. The profile setters share one sequence: call the
 * base method, write the whole odProfileData document to strProfileName_, then, for adds and
 * removes, build OptionManagerEventArgs and pass them to b when it is set. The user window setters
 * instead replace one node in odAppliData and save that document to strUserFileName. Terminate
 * releases the four data documents in a finally block, so they are null after it returns.
 * Initialize sets the module type and profile path before delegating to its overload.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using System.Diagnostics;
using System.Text.RegularExpressions;
using SOLLATRA.DSSLogger;

using OptionXMLR5;

namespace OptionManagementR4Updater
{
    public partial class OptionManager : IOptionManager
    {
#region R4 Move

/// <summary>
/// Adds an FTP profile through the base class, then saves and notifies. Only retError stops the
/// method here. Any other code from the base call is treated as success, and the profile file is
/// still written.
/// </summary>
public Return AddCfgMfFTPProfile(CfgMfFTPProfile clsObj)
{
  iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameAddCfgMfFTPProfile , cstrInfoMethodStart);
  Return emReturn = base.AddCfgMfFTPProfile(clsObj);
    if (emReturn == Return.retError)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameAddCfgMfFTPProfile , cstrErrorFailedAddCfgMfFTPProfile);
      return Return.retError;
    }

    // The whole in-memory profile document is written back, not only the new entry. If this save
    // fails, the base call's change is not undone here, so memory and file can differ until the
    // next successful save.
    OptionXml odProfileOptionXml = new OptionXml(strProfileName_);

    if (odProfileOptionXml.FileSave(odProfileData.XML) == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameAddCfgMfFTPProfile , cstrErrorFailedFileSave);
      return Return.retError;
    }

    // Notification follows a successful save, so an add that failed to persist is never reported.
    // For an add, the pre-object is null and the post-object is the caller's instance.
    if (b != null)
    {
      OptionManagerEventArgs eventArgs = new OptionManagerEventArgs();
      // プロファイル情報
      eventArgs.uiOperation = (int)Operation.opAdd;
      eventArgs.uiDataType = (int)DataType.dcftpMfFTP_Profile;
      eventArgs.clsPreObj = null;
      eventArgs.clsPostObj = clsObj;
      // ユーザーに通知
      b(this, eventArgs);
    }

    iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameAddCfgMfFTPProfile , cstrInfoMethodEnd);
    return Return.retSuccess;
}

/// <summary>
/// Removes a folder entry. Unlike the add above, any result other than retSuccess aborts. That
/// exact code is returned, so callers can tell the base class's failure kinds apart.
/// </summary>
public Return RemoveCfgFdFolder(CfgFdFolder clsObj)
{
  iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameRemoveCfgFdFolder , cstrInfoMethodStart);
  Return emReturn = base.RemoveCfgFdFolder(clsObj);
    if (emReturn != Return.retSuccess)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameRemoveCfgFdFolder , cstrErrorFailedRemoveCfgFdFolder);
      return emReturn;
    }

    OptionXml odProfileOptionXml = new OptionXml(strProfileName_);

    if (odProfileOptionXml.FileSave(odProfileData.XML) == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameRemoveCfgFdFolder , cstrErrorFailedFileSave);
      return Return.retError;
    }

    if (b != null)
    {
      OptionManagerEventArgs eventArgs = new OptionManagerEventArgs();
      // プロファイルの聞き取り一覧情報
      eventArgs.uiOperation = (int)Operation.opRemove;
      eventArgs.uiDataType = (int)DataType.dcfdFolder_Description;
      // For a removal, the argument itself is reported as the pre-object and the post-object is
      // null.
      eventArgs.clsPreObj = clsObj;
      eventArgs.clsPostObj = null;
      // ユーザーに通知
      b(this, eventArgs);
    }

    iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameRemoveCfgFdFolder , cstrInfoMethodEnd);
    return Return.retSuccess;
}

/// <summary>
/// Removes an e-mail profile by id. The profile is fetched before the base removal so it can be
/// reported to listeners as the pre-object. Only retError from either call aborts.
/// </summary>
public Return RemoveCfgMfEmailProfile(uint uiId)
{
  iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameRemoveCfgMfEmailProfile , cstrInfoMethodStart);
  CfgMfEmailProfile postObj = null;
  Return emReturn = GetCfgMfEmailProfile(uiId , out postObj);
  if (emReturn == Return.retError)
  {
    iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameRemoveCfgMfEmailProfile , cstrErrorFailedGetCfgMfEmailProfile);
    return Return.retError;
  }

  emReturn = base.RemoveCfgMfEmailProfile(uiId);
  if (emReturn == Return.retError)
  {
    iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameRemoveCfgMfEmailProfile , cstrErrorFailedRemoveCfgMfEmailProfile);
    return Return.retError;
  }

  OptionXml odProfileOptionXml = new OptionXml(strProfileName_);

  if (odProfileOptionXml.FileSave(odProfileData.XML) == false)
  {
    iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameRemoveCfgMfEmailProfile , cstrErrorFailedFileSave);
    return Return.retError;
  }

  if (b != null)
  {
    OptionManagerEventArgs eventArgs = new OptionManagerEventArgs();
    // プロファイルの聞き取り一覧情報
    eventArgs.uiOperation = (int)Operation.opRemove;
    eventArgs.uiDataType = (int)DataType.dcmfMfEmail_Profile;
    eventArgs.clsPreObj = postObj;
    eventArgs.clsPostObj = null;
    // ユーザーに通知
    b(this, eventArgs);
  }

  iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameRemoveCfgMfEmailProfile , cstrInfoMethodEnd);
  return Return.retSuccess;
}

/// <summary>
/// Same removal sequence as the e-mail profile, but the lookup check is stricter. Any non-success
/// result stops before anything is removed and is returned unchanged.
/// </summary>
public Return RemoveCfgMfFTPProfile(uint uiId)
{
  iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameRemoveCfgMfFTPProfile , cstrInfoMethodStart);

  CfgMfFTPProfile postObj = null;
  Return emReturn = GetCfgMfFTPProfile(uiId , out postObj);
  if (emReturn != Return.retSuccess)
  {
    iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameRemoveCfgMfFTPProfile , cstrErrorFailedGetCfgMfFTPProfile);
    return emReturn;
  }

    // Here only retError aborts, so any other code from the base removal is saved and notified as
    // a success.
    emReturn = base.RemoveCfgMfFTPProfile(uiId);
    if (emReturn == Return.retError)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameRemoveCfgMfFTPProfile , cstrErrorFailedRemoveCfgMfFTPProfile);
      return Return.retError;
    }

    OptionXml odProfileOptionXml = new OptionXml(strProfileName_);

    if (odProfileOptionXml.FileSave(odProfileData.XML) == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameRemoveCfgMfFTPProfile , cstrErrorFailedFileSave);
      return Return.retError;
    }

    if (b != null)
    {
      OptionManagerEventArgs eventArgs = new OptionManagerEventArgs();
      // プロファイルの聞き取り一覧情報
      eventArgs.uiOperation = (int)Operation.opRemove;
      eventArgs.uiDataType = (int)DataType.dcftpMfFTP_Profile;
      eventArgs.clsPreObj = postObj;
      eventArgs.clsPostObj = null;
      // ユーザーに通知
      b(this , eventArgs);
    }

    iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameRemoveCfgMfFTPProfile , cstrInfoMethodEnd);
    return Return.retSuccess;
}

/// <summary>
/// Stores application status through the base class and saves the profile. No change notification
/// is raised for this data.
/// </summary>
public Return SetCfgApplicationStatus(CfgApplicationStatus clsObj)
{
  iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameSetCfgApplicationStatus , cstrInfoMethodStart);

  Return emReturn = base.SetCfgApplicationStatus(clsObj);
    if (emReturn == Return.retError)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetCfgApplicationStatus , cstrErrorFailedSetCfgMnLogging);
      return Return.retError;
    }

    OptionXml odProfileOptionXml = new OptionXml(strProfileName_);

    if (odProfileOptionXml.FileSave(odProfileData.XML) == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetCfgApplicationStatus , cstrErrorFailedFileSave);
      return Return.retError;
    }

    iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameSetCfgApplicationStatus , cstrInfoMethodEnd);
    return Return.retSuccess;
}

/// <summary>
/// Clears the application status and saves the profile. Log entries use literal method names, and,
/// as in the setter above, nothing is notified.
/// </summary>
public Return ClearCfgApplicationStatus()
{
  iDssLog_.Debug(cstrClassNameOptionManager , "ClearCfgApplicationStatus" , cstrInfoMethodStart);

  Return emReturn = base.ClearCfgApplicationStatus();
  if (emReturn == Return.retError)
  {
    iDssLog_.Error(cstrClassNameOptionManager , "ClearCfgApplicationStatus" , "ClearCfgApplicationStatus is failed");
    return Return.retError;
  }

  OptionXml odProfileOptionXml = new OptionXml(strProfileName_);

  if (odProfileOptionXml.FileSave(odProfileData.XML) == false)
  {
    iDssLog_.Error(cstrClassNameOptionManager , "ClearCfgApplicationStatus" , cstrErrorFailedFileSave);
    return Return.retError;
  }

  iDssLog_.Debug(cstrClassNameOptionManager , "ClearCfgApplicationStatus" , cstrInfoMethodEnd);
  return Return.retSuccess;
}

/// <summary>
/// Replaces the main window node in the application data and saves that document to strUserFileName
/// rather than to the profile file. odAppliData must already be loaded; when it is null, nothing is
/// changed and retError is returned.
/// </summary>
public Return SetUsrWcMainWindow(UsrWcMainWindow clsObj)
{
  iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameSetUsrWcMainWindow , cstrInfoMethodStart);
  if(odAppliData == null)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrWcMainWindow , cstrErrorNullodAppliData);
      return Return.retError;
    }

    // The XPath template takes one index: 1 when uiModelType is 1, and 2 for every other value.
    // For example, uiModelType 0 and 3 both select index 2.
    string strXPath = new StringBuilder().AppendFormat(strUsrMainWindowXPath , uiModelType == 1 ? 1 : 2).ToString();

    // The element is created by odAppliData's own document so that it can be inserted into that
    // document. A node owned by clsObj's document could not be placed there directly.
    XmlElement xmlElement = odAppliData.XML.CreateElement("main_window");
    // Only the children of the caller's first node are copied. Its root element name is dropped,
    // and the stored node is always named main_window.
    xmlElement.InnerXml = clsObj.XML.FirstChild.InnerXml;

    // The in-memory document is modified before the save below. If saving fails, memory keeps the
    // new node while the file keeps the old one.
    bool bResult = odAppliData.replaceXmlNode(strXPath , xmlElement);
    if (bResult == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrWcMainWindow , cstrErrorFailedreplaceXmlNode);
      return Return.retError;
    }

    OptionXml odProfileOptionXml = new OptionXml(strUserFileName);

    if (odProfileOptionXml.FileSave(odAppliData.XML) == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrWcMainWindow , cstrErrorFailedFileSave);
      return Return.retError;
    }

    iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameSetUsrWcMainWindow , cstrInfoMethodEnd);
    return Return.retSuccess;
}

/// <summary>
/// Same replace-and-save sequence as SetUsrWcMainWindow, for the transcribe_bar node.
/// </summary>
public Return SetUsrWcTranscribeBar(UsrWcTranscribeBar clsObj)
{
  iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameSetUsrWcTranscribeBar , cstrInfoMethodStart);
  if (odAppliData == null)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrWcTranscribeBar , cstrErrorNullodAppliData);
      return Return.retError;
    }

    string strXPath = new StringBuilder().AppendFormat(strUsrTranscribeBarXPath , uiModelType == 1 ? 1 : 2).ToString();

    XmlElement xmlElement = odAppliData.XML.CreateElement("transcribe_bar");
    xmlElement.InnerXml = clsObj.XML.FirstChild.InnerXml;

    bool bResult = odAppliData.replaceXmlNode(strXPath , xmlElement);
    if (bResult == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrWcTranscribeBar , cstrErrorFailedreplaceXmlNode);
      return Return.retError;
    }

    OptionXml odProfileOptionXml = new OptionXml(strUserFileName);

    if (odProfileOptionXml.FileSave(odAppliData.XML) == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrWcTranscribeBar , cstrErrorFailedFileSave);

      return Return.retError;
    }

    iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameSetUsrWcTranscribeBar , cstrInfoMethodEnd);
    return Return.retSuccess;
}

/// <summary>
/// Same replace-and-save sequence, for the playback_control_window node in the user file.
/// </summary>
public Return SetUsrWcPlaybackControlWindow(UsrWcPlaybackControlWindow clsObj)
{
  iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameSetUsrWcPlaybackControlWindow , cstrInfoMethodStart);
  if (odAppliData == null)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrWcPlaybackControlWindow , cstrErrorNullodAppliData);
      return Return.retError;
    }

    string strXPath = new StringBuilder().AppendFormat(strUsrPlaybackControlWindowXPath , uiModelType == 1 ? 1 : 2).ToString();

    XmlElement xmlElement = odAppliData.XML.CreateElement("playback_control_window");
    xmlElement.InnerXml = clsObj.XML.FirstChild.InnerXml;

    bool bResult = odAppliData.replaceXmlNode(strXPath , xmlElement);
    if (bResult == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrWcPlaybackControlWindow , cstrErrorFailedreplaceXmlNode);
      return Return.retError;
    }

    OptionXml odProfileOptionXml = new OptionXml(strUserFileName);

    if (odProfileOptionXml.FileSave(odAppliData.XML) == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrWcPlaybackControlWindow , cstrErrorFailedFileSave);
      return Return.retError;
    }

    iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameSetUsrWcPlaybackControlWindow , cstrInfoMethodEnd);
    return Return.retSuccess;
}

/// <summary>
/// Same replace-and-save sequence, for the directrecording_window node.
/// </summary>
public Return SetUsrWcDirectrecordingWindow(UsrWcDirectrecordingWindow clsObj)
{
  iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameSetUsrWcDirectrecordingWindow , cstrInfoMethodStart);
  if (odAppliData == null)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrWcDirectrecordingWindow , cstrErrorNullodAppliData);
      return Return.retError;
    }

    string strXPath = new StringBuilder().AppendFormat(strUsrDirectrecordingWindowXPath , uiModelType == 1 ? 1 : 2).ToString();

    XmlElement xmlElement = odAppliData.XML.CreateElement("directrecording_window");
    xmlElement.InnerXml = clsObj.XML.FirstChild.InnerXml;

    bool bResult = odAppliData.replaceXmlNode(strXPath , xmlElement);
    if (bResult == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrWcDirectrecordingWindow , cstrErrorFailedreplaceXmlNode);
      return Return.retError;
    }

    OptionXml odProfileOptionXml = new OptionXml(strUserFileName);

    if (odProfileOptionXml.FileSave(odAppliData.XML) == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrWcDirectrecordingWindow , cstrErrorFailedFileSave);
      return Return.retError;
    }

    iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameSetUsrWcDirectrecordingWindow , cstrInfoMethodEnd);
    return Return.retSuccess;
}

/// <summary>
/// Same replace-and-save sequence, for the other_settings node. A false result from replaceXmlNode
/// aborts before any file is written.
/// </summary>
public Return SetUsrOtherSettings(UsrOtherSettings clsObj)
{
  iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameSetUsrOtherSettings , cstrInfoMethodStart);
  if (odAppliData == null)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrOtherSettings , cstrErrorNullodAppliData);
      return Return.retError;
    }

    string strXPath = new StringBuilder().AppendFormat(strUsrOtherSettingsXPath , uiModelType == 1 ? 1 : 2).ToString();

    XmlElement xmlElement = odAppliData.XML.CreateElement("other_settings");
    xmlElement.InnerXml = clsObj.XML.FirstChild.InnerXml;

    bool bResult = odAppliData.replaceXmlNode(strXPath , xmlElement);
    if (bResult == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrOtherSettings , cstrErrorFailedreplaceXmlNode);
      return Return.retError;
    }

    OptionXml odProfileOptionXml = new OptionXml(strUserFileName);

    if (odProfileOptionXml.FileSave(odAppliData.XML) == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameSetUsrOtherSettings , cstrErrorFailedFileSave);
      return Return.retError;
    }

    iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameSetUsrOtherSettings , cstrInfoMethodEnd);
    return Return.retSuccess;
}

/// <summary>
/// Records the system info and writes parts of it to the registry. Module type typeMT uses one key;
/// every other type uses two different keys.
/// </summary>
public Return SetSystemInfo(OdSystemInfo clsObj)
{
  iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameSetSystemInfo , cstrInfoMethodStart);

  // The field is assigned before any registry work, so it holds the new value even when this
  // method returns retError.
  _odSystemInfo = clsObj;
  try
    {
      // 縦ばしり筐体でのみレジストリを設定する
      if (emSysMode_ == ModuleType.typeMT)
      {
        // 縦走り筐体のレジストリ情報を取得
        if (_strSCPRepositoryKey == null)
            return  Return.retError;
        // The key is opened writable. A missing key gives null and retError, while lacking write
        // rights raises an exception that the catch below turns into retError.
        RegistryKey regKeyRepository = Registry.LocalMachine.OpenSubKey(_strSCPRepositoryKey, true);
        if (regKeyRepository == null)
            return Return.retError;

        // Only the repository path is written on this branch; uiOLE is not used here.
        regKeyRepository.SetValue(cstrRegValPath, clsObj.strRepository);
        regKeyRepository.Close();
      }
      else
      {
          // エディタ等の横走り筐体の場合は、DSS Playerのレジストリを変更
          RegistryKey hklm_RegDSSPlayerProInstallRepository = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerProInstallRepository, true);
          // This HKEY_LOCAL_MACHINE key is optional. When it cannot be opened, the repository path
          // is not written there and processing goes on to the per-user key.
          if(hklm_RegDSSPlayerProInstallRepository != null)
          {
            hklm_RegDSSPlayerProInstallRepository.SetValue(cstrRegValPath, clsObj.strRepository);
            hklm_RegDSSPlayerProInstallRepository.Close();
          }

          // エディタ等の横走り筐体の場合は、DSSOLEのレジストリを変更
          RegistryKey hkcu_RegKeyDSSOLE = Registry.CurrentUser.OpenSubKey(cstrRegKeyDSSOLE, true);
          // The per-user OLE key is required. If it is missing, retError is returned, even though
          // the repository path above may already have been written.
          if (hkcu_RegKeyDSSOLE == null)
          {
              return Return.retError;
          }
          // The value is stored explicitly as a DWORD, so it gets a 32-bit integer registry type.
          hkcu_RegKeyDSSOLE.SetValue(cstrRegValOLEType, clsObj.uiOLE, RegistryValueKind.DWord);
          hkcu_RegKeyDSSOLE.Close();
      }

      iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetSystemInfo, cstrInfoMethodEnd);
      return Return.retSuccess;
    }
    catch (Exception)
    {
      // Any exception from the registry calls is logged as fatal and returned as retError instead
      // of propagating.
      iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSetSystemInfo , cstrFatalSetSystemInfo);
      return Return.retError;
    }
}

/// <summary>
/// At shutdown, reconciles the local profile with the repository file for workgroup systems, then
/// releases the loaded data documents. Three files take part: the repository file at strGetPath,
/// the local profile strProfileName_, and a base copy at strProfileName_ plus cstrExtRepo. The base
/// copy is refreshed from the repository file after each sync path and is passed to the merge.
/// </summary>
public Return Terminate()
{
    string strGetPath;
  iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrInfoMethodStart);

  try
    {
      // All three conditions must hold. Otherwise the try body does nothing, only the finally
      // block runs, and the method returns retSuccess.
      if (
        // 縦走り筐体の場合は、行わない
        (emSysMode_ != ModuleType.typeMT) && 
        // データセットされたが、通知がされていない場合は、処理しない（設定はされるが、リポジトリの変更は通知されない）
        (_bNotification == false) &&
        // スタンドアロンの場合は、処理しない
        (_emSystemManagementType == SystemManagementType.WorkgroupSystem)
        )
        {
          // 初期化状態・OK
          _emInitializeState = Return.retSuccess;

          // A false result leads to the copy branches below, chosen by _emInitializeState. A true
          // result leads to the three-way merge in the else branch.
          if (GetRepositoryConfigFilePath(Environment.UserName, out strGetPath) == false)
          {
            // XMLファイルが存在しない場合は、初期化
            // ProfileName:Local Profileを上書き
            // ProfileNameRepo:Local Profileを上書き
            if ((_emInitializeState == Return.retNoFile) && (string.IsNullOrEmpty(strGetPath) == false))
            {
              try
              {
                // The two-argument File.Copy does not overwrite, so an existing file at the
                // repository path makes it throw and the method return retError. The second copy
                // refreshes the base file and does overwrite.
                File.Copy(strProfileName_ , strGetPath);
                File.Copy(strGetPath , strProfileName_ + cstrExtRepo , true);
                iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrInfoMethodEnd);
                return Return.retSuccess;
              }
              catch(Exception)
              {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrFatalFileCopy);
                return Return.retError;
              }
            }
            // リポジトリ情報が不正、かつXMLファイルリポジトリ情報存在の場合
            // ProfileName:Visual Profileを上書き
            // LOC:氏名は、Local Profileの値
            // MAIL:アドレスは、Local Profileの値
            // ProfileNameRepo:Local Profileを上書き
            else if ((_emInitializeState == Return.retErrParam) && (string.IsNullOrEmpty(strGetPath) == false))
            {
              // The repository file and the local profile are both loaded. A failure to load
              // either one stops the method before any node is copied.
              XmlDocument xmlLoadDocument = new XmlDocument();
              XmlDocument xmlSaveDocument = new XmlDocument();
              OptionXml OdLoadOptionXml = new OptionXml(strGetPath);
              OptionXml odSaveOptionXml = new OptionXml(strProfileName_);

              if ((OdLoadOptionXml.FileLoad(out xmlLoadDocument) == false) ||
                (odSaveOptionXml.FileLoad(out xmlSaveDocument) == false))
              {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileLoad);
                return Return.retError;
              }

              string strAuthorXPath;
              string strInfoXPath;

              // EditorSettingは、DMとTM
              if (emSysMode_ == ModuleType.typeDM)
              {
                // DM modules copy the author ID and author information. Every other module type,
                // TM included, uses the transcriptionist paths.
                strAuthorXPath = "/Profile/IdInformation/Property/Author";
                strInfoXPath = "/Profile/AuthorInformation";
              }
              else
              {
                strAuthorXPath = "/Profile/IdInformation/Property/Transcriptionist";
                strInfoXPath = "/Profile/TranscriptionInformation";
              }

              // 必須項目
              if (CopyConfigData(strAuthorXPath, ref xmlLoadDocument, ref xmlSaveDocument) == false)
              {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileLoad);
                return Return.retError;
              }

              // 以下直下
              if (CopyConfigData(strInfoXPath, ref xmlLoadDocument, ref xmlSaveDocument) == false)
              {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileLoad);
                return Return.retError;
              }
              // 保存
              if (OdLoadOptionXml.FileSave(xmlLoadDocument) == false)
              {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileLoad);
                return Return.retError;
              }

              // Only xmlLoadDocument was written back, to strGetPath; xmlSaveDocument is never
              // saved on this path. A failure to refresh the base copy is only logged as fatal,
              // and the method still returns retSuccess.
              try
              {
                File.Copy(strGetPath , strProfileName_ + cstrExtRepo , true);
              }
              catch(Exception)
              {
                   iDssLog_.Fatal(cstrClassNameOptionManager,cstrMethodNameTerminate, cstrFatalFileCopy);
              }
              iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrInfoMethodEnd);
              // _odSystemInfo is cleared here because this return skips the statements after the
              // finally block.
              _odSystemInfo = null;
              return Return.retSuccess;
            }
            else
            {
              // Reached when GetRepositoryConfigFilePath failed and either the path is empty or
              // the initialize state matches neither case. Nothing is copied.
              iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedGetRepositoryConfigFilePath);
              return Return.retError;
            }
          }
          // XMLファイルが存在する場合は、マージ
          else
          {
            // Three documents are loaded for MergeTerminateProfile: the repository file, the local
            // profile and the base copy. All three must load, or the method returns before
            // merging.
            XmlDocument xmlLoadDocument = new XmlDocument();
            XmlDocument xmlMergedTargetDocument = new XmlDocument();
            XmlDocument xmlBaseDocument = new XmlDocument();
            OptionXml odLoadOptionXml = new OptionXml(strGetPath);
            OptionXml odMergedTargetOptionXml = new OptionXml(strProfileName_);
            OptionXml odBaseOptionXml = new OptionXml(strProfileName_ + cstrExtRepo);


            bool bLoad = odLoadOptionXml.FileLoad(out  xmlLoadDocument);
            bool bMergedTarget = odMergedTargetOptionXml.FileLoad(out xmlMergedTargetDocument);
            bool bBase = odBaseOptionXml.FileLoad(out xmlBaseDocument);

            if (
              (bLoad == false) ||
              (bMergedTarget == false) ||
              (bBase == false))
            {
              iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileLoad);
              return Return.retError;
            }

            // マージ処理
            bool bSave = false;
            try
            {
              // bSave reports whether anything needs writing. Exceptions thrown inside the merge
              // are caught just below, logged with the exception, and turned into retError.
              if (MergeTerminateProfile(ref xmlMergedTargetDocument, ref xmlLoadDocument , ref xmlBaseDocument, out bSave) == false)
              {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedMergeTerminateProfile);
                return Return.retError;
              }
            }
            catch (Exception ex)
            {
              iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameTerminate , "XMLの終了時マージに失敗した",ex);
              return Return.retError;
            }
            // 必要に応じて、保存
            if (bSave == true)
            {
              // xmlLoadDocument is written to the repository file and then to the local profile,
              // so after success both files hold the same content. The base copy is then refreshed
              // from the repository file, and a failed copy is only logged.
              if (odLoadOptionXml.FileSave(xmlLoadDocument) == false)
              {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileSave);
                _odSystemInfo = null;
                return Return.retError;
              }
              if (odMergedTargetOptionXml.FileSave(xmlLoadDocument) == false)
              {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileSave);
                _odSystemInfo = null;
                return Return.retError;
              }

              try
              {
                File.Copy(strGetPath , strProfileName_ + cstrExtRepo , true);
              }
              catch (Exception)
              {
                iDssLog_.Fatal(cstrClassNameOptionManager , cstrMethodNameTerminate , cstrFatalFileCopy);
              }
            }
          }
        }
      }
      finally
        {
        // Runs on every exit from the try, including early returns and exceptions, so all four
        // data documents are released. After this, the user window setters find odAppliData null
        // and return retError.
        odProfileData  = null;
        odAppliData    = null;
        odDefaultData  = null;
        odRepoLocalData= null;
        }
      iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrInfoMethodEnd);
      // Reached on the skipped path and after the merge path, whether or not anything was saved.
      _odSystemInfo = null;

    return Return.retSuccess;
}

/// <summary>
/// Turns an alias path into a real folder path using _hstAliasToFolder, whose keys are aliases and
/// whose values are folders. Returns false with an empty result when the table is null or no key
/// matches.
/// </summary>
public bool Alias2Dir(string strAliasPath , out string strDirPath)
{
  iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameAlias2Dir, cstrInfoMethodStart);
  strDirPath = string.Empty;

  if (_hstAliasToFolder == null)
    {
      return false;
    }

  string strConvertTarget = string.Empty;

  foreach (DictionaryEntry item in _hstAliasToFolder)
    {
      // Contains matches the key anywhere in the path, and Hashtable enumeration order is not
      // defined. When several keys occur in the path, which one is chosen depends on that order.
      if (strAliasPath.Contains(item.Key.ToString()))
      {
        strConvertTarget = item.Key.ToString();
        strDirPath = item.Value.ToString();
        break;
      }
    }

    // A matching key whose folder value is empty also ends up here and returns false.
    if (strDirPath == string.Empty)
    {
      return false;
    }

    // The remainder is taken right after the key's length, which assumes the alias sits at the
    // start. Example: key [Docs] maps to D:\Work and the input is [Docs]\Sub. The remainder \Sub
    // loses its leading backslashes, a separator is added, and the result is D:\Work\Sub.
    if (strAliasPath.Length > strConvertTarget.Length)
    {
      if (!strDirPath.EndsWith("\\"))
      {
        strDirPath = strDirPath + (char)0x5c;
      }
      strDirPath = strDirPath + Regex.Replace(strAliasPath.Substring(strConvertTarget.Length), @"^\\+", string.Empty);
    }

    iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameAlias2Dir , cstrInfoMethodEnd);
    return true;
}

/// <summary>
/// Reverses Alias2Dir: finds a folder value contained in the path and replaces it with its alias
/// key. Returns false when the table is null or nothing matches.
/// </summary>
public bool Dir2Alias(string strDirPath, out string strAliasPath)
{
  iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameDir2Alias , cstrInfoMethodStart);
  strAliasPath = string.Empty;

  if (_hstAliasToFolder == null)
    {
      return false;
    }

  string strConvertTarget = string.Empty;
  int iMatchCount = 0;

  foreach (DictionaryEntry clsItem in _hstAliasToFolder)
    {
      // The longest matching folder wins, so a nested folder is preferred over its parent. On
      // equal lengths, the entry enumerated first stays, because the comparison is strict.
      if (strDirPath.Contains(clsItem.Value.ToString()) && (iMatchCount < clsItem.Value.ToString().Length))
      {
        iMatchCount = clsItem.Value.ToString().Length;
        strConvertTarget = clsItem.Value.ToString();
        strAliasPath = clsItem.Key.ToString();
      }
    }

    if (strAliasPath == string.Empty)
    {
      return false;
    }

    // In an all-user standalone system, the [CommonAppDataFolder] alias is reported as
    // [AppDataFolder].
    if ((_emSystemManagementType == SystemManagementType.StandaloneSystemAllUser) &&
      (strAliasPath.CompareTo("[CommonAppDataFolder]") == 0))
    {
      strAliasPath ="[AppDataFolder]";
    }

    // No separator is inserted between alias and remainder. Example: D:\Work\Sub with folder
    // D:\Work under [Docs] gives remainder \Sub, stripped to Sub, so the result is [Docs]Sub.
    // Alias2Dir adds the backslash back when converting in the other direction.
    if (strDirPath.Length > strConvertTarget.Length)
    {
      char cConvertChar = (char)0x5c;
      string strPath = strDirPath.Substring(strConvertTarget.Length);
      while (strPath.Length > 0 && strPath[0] == cConvertChar)
      {
        strPath = strPath.Substring(1);
      }
      strAliasPath = strAliasPath + strPath;
    }

    iDssLog_.Debug(cstrClassNameOptionManager , cstrMethodNameDir2Alias , cstrInfoMethodEnd);
    return true;
}

/// <summary>
/// Checks that no routing-rule mail address contains a comma. Only TM modules are checked; every
/// other module type returns true at once.
/// </summary>
public bool AppropriateRoutingRuleMailAddress()
{
  if (emSysMode_ != ModuleType.typeTM)
    {
      return true;
    }

    CfgWfAuthorRule authorRule = null;

    // The return code is ignored. Only a null rule or a null rule list counts as failure, and both
    // return false.
    GetCfgWfAuthorRule(out authorRule);

    if (authorRule == null || authorRule.cntAuthorRuleList == null)
    {
      return false;
    }

    foreach (CfgWfAuthorRuleDetail ruleDetail in authorRule.cntAuthorRuleList)
    {
      // && binds tighter than ||, so each list is checked only when it is present. One address
      // with a comma in any To, Cc or Bcc list fails the whole check.
      if (
        (ruleDetail.arrMailToReceiver != null) && (CheckMailAddressInfoList(ruleDetail.arrMailToReceiver) == false) ||
        (ruleDetail.arrMailCcReceiver != null) && (CheckMailAddressInfoList(ruleDetail.arrMailCcReceiver) == false) ||
        (ruleDetail.arrMailBccReceiver != null) && (CheckMailAddressInfoList(ruleDetail.arrMailBccReceiver) == false))
      {
        return false;
      }
    }

    return true;
}

/// <summary>
/// Returns false as soon as one entry's address contains a comma. A null or empty list passes.
/// </summary>
private bool CheckMailAddressInfoList(ArrayList arrMailAddressInfo)
{
    if (arrMailAddressInfo == null)
    {
      return true;
    }

    foreach (CfgWfMailAddressInfo clsInfo in arrMailAddressInfo)
    {
      if (clsInfo.strEmailAddress.IndexOf(",") != -1)
      {
        return false;
      }
    }
    return true;
}

/// <summary>
/// Entry overload: fixes the module type to typeMT and the profile kind to Existing, prepares the
/// system info, then delegates to the overload that takes a uint user type.
/// </summary>
public Return Initialize(UserManagementCategory emUserCategory , UserType emUserType , string strProfileName)
{
  iDssLog_.Info(cstrClassNameOptionManager , cstrMethodNameInitialize , cstrInfoMethodStart);
  _emProfileKind = ProfileKind.Existing;
    emSysMode_ = ModuleType.typeMT;

    // リポジトリキーの生成
    bool bCreateResut = CreateOdSystemInfo();
    // If the system info cannot be created, the method stops before any profile path is resolved.
    if (bCreateResut == false)
    {
      iDssLog_.Error(cstrClassNameOptionManager , cstrMethodNameInitialize , cstrErrorFailedCreateOdSystemInfo);
      return Return.retError;
    }

    // 引数strProfileNameが、空文字のとき
    if (string.Compare(strProfileName, string.Empty) == 0)
    {
      // AppData上の設定XMLのパスを取得
      strProfileName = GetDefaultConfigFilePath();
    }

    // string.Compare with the empty string is zero only for an empty name. A null name is passed
    // through unchanged, while an empty one was replaced by the default path above.
    iDssLog_.Info(cstrClassNameOptionManager , cstrMethodNameInitialize , cstrInfoMethodEnd);
    return Initialize(emUserCategory, (uint)emUserType, strProfileName);
}
#endregion
}
}
