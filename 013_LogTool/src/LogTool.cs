/*
 * Keeps an on/off trace flag for each named component, builds a fixed list of fifteen such
 * entries, and turns a mail parameter object into an Outlook message. LogMailer.Send logs on to
 * the default MAPI profile and adds the to, cc and bcc recipients, then resolves them. It sets the
 * subject, body and attachments and shows the message modally, so the user sends it. Logoff runs
 * in the finally block even when a step throws.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;


namespace LogTool
{
  public class GridData
  {
    string componentName;
    bool traceStatus;

    /// <summary>
    /// Leaves componentName null and traceStatus false.
    /// </summary>
    public GridData()
    {
    }

    public GridData(string component, bool trace)
    {
      componentName = component;
      traceStatus = trace;
    }

    public string ComponentName
    {
      get
      {
        return componentName;
      }

      set
      {
        componentName = value;
      }
    }

    public bool TraceStatus
    {
      get
      {
        return traceStatus;
      }

      set
      {
        traceStatus = value;
      }
    }
  }

  public class GridDataList : System.Collections.CollectionBase
  {
    /// <summary>
    /// Index order follows add order, so "Dictation Module" is at 0 and "OAC Client" at 14. Every
    /// entry starts with tracing off.
    /// </summary>
    public GridDataList()
    {
      GridData newGridData = null;

      newGridData = new GridData("Dictation Module", false);
      Add(newGridData);

      newGridData = new GridData("Transcription Module", false);
      Add(newGridData);

      newGridData = new GridData("Device Detector 4", false);
      Add(newGridData);

      newGridData = new GridData("Direct Recording Window", false);
      Add(newGridData);

      newGridData = new GridData("Playback Control Window", false);
      Add(newGridData);

      newGridData = new GridData("Transcribe Bar", false);
      Add(newGridData);

      newGridData = new GridData("Device Manager", false);
      Add(newGridData);

      newGridData = new GridData("Audio Procedure", false);
      Add(newGridData);

      newGridData = new GridData("Option Manager", false);
      Add(newGridData);

      newGridData = new GridData("Notification Manager", false);
      Add(newGridData);

      newGridData = new GridData("Email/FTP", false);
      Add(newGridData);

      newGridData = new GridData("Licensing", false);
      Add(newGridData);

      newGridData = new GridData("Update Manager", false);
      Add(newGridData);

      newGridData = new GridData("Voice Recognition", false);
      Add(newGridData);

      newGridData = new GridData("OAC Client", false);
      Add(newGridData);
    }

    /// <summary>
    /// Returns the position the item landed at, so the first Add on an empty list returns 0.
    /// </summary>
    public int Add(GridData gridData)
    {
      return (List.Add(gridData));
    }

    /// <summary>
    /// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException from the underlying list.
    /// </summary>
    public GridData this[int index]
    {
      get
      {
        return ((GridData)List[index]);
      }

      set
      {
        List[index] = value;
      }
    }
  }

  public class LogMailParam
  {
    /// <summary>
    /// 수신자
    /// </summary>
    public List<string>to = new List<string>();
    /// <summary>
    /// 참조
    /// </summary>
    public List<string>cc = new List<string>();
    /// <summary>
    /// 숨은 참조
    /// </summary>
    public List<string>bcc = new List<string>();
    public string subject;
    public string bodyText;
    public List<string>attachFileList = new List<string>();//첨부 파일 경로
  }//public class LogMailParam

  public class LogMailer
  {
    public void Send(LogMailParam mailParam)
    {
      NameSpace nameSpace = null;
      // nameSpace is declared outside the try block so the finally block can reach it. If creating
      // the Application or getting the namespace fails, it stays null and Logoff is skipped.
      try
      {
        Microsoft.Office.Interop.Outlook.Application app = new Microsoft.Office.Interop.Outlook.Application();

        //  MAPI 레벨에서 로그인 하기
        nameSpace = (NameSpace)app.GetNamespace("MAPI");
        // Uses the default profile name and leaves the remaining optional arguments unset with
        // Type.Missing.
        nameSpace.Logon(app.DefaultProfileName, Type.Missing, Type.Missing, Type.Missing);

        //  메일 아이템 만들기
        MailItem newMail = app.CreateItem(OlItemType.olMailItem) as MailItem;

        //  수신자 추가
        foreach (string recipient in mailParam.to)
        {
          // Each address is added as its own recipient. The Type set right after decides whether
          // it goes in To, CC or BCC.
          Recipient r = newMail.Recipients.Add(recipient);
          r.Type = (int)OlMailRecipientType.olTo;
        }
        foreach (string recipient in mailParam.cc)
        {
          Recipient r = newMail.Recipients.Add(recipient);
          r.Type = (int)OlMailRecipientType.olCC;
        }
        foreach (string recipient in mailParam.bcc)
        {
          Recipient r = newMail.Recipients.Add(recipient);
          r.Type = (int)OlMailRecipientType.olBCC;
        }

        //  주소록 확인
        newMail.Recipients.ResolveAll();

        //  메일 제목 작성
        newMail.Subject = mailParam.subject;

        //  본문 텍스트 작성
        newMail.Body = mailParam.bodyText;

        //  첨부 파일 
        foreach (string path in mailParam.attachFileList )
          newMail.Attachments.Add(path, Type.Missing, Type.Missing, Type.Missing);

        //  메일을 서버에 보내지 않고 화면에 띄우기
        newMail.Display(true);
      }
      finally
      {
        //  마무리 작업
        if (nameSpace != null) nameSpace.Logoff();
      }
    }
  }

  /// <summary>
  /// A parameterless delegate type with no return value.
  /// </summary>
  public delegate void SendLogAsync();
}
