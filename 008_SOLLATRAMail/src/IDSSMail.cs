/*
 * Declares what a mail back end offers: connecting with an EnumMailType and MailConnect, sending,
 * listing and fetching received mail, deleting, reading address books and disconnecting. Each of
 * these returns an EnumSOLLATRAMailResult code.
 */
namespace SOLLATRA.Mail
{
    public interface IDSSMail
    {
EnumSOLLATRAMailResult Connect(EnumMailType eType, MailConnect connectparam);

EnumSOLLATRAMailResult Disconnect();

EnumSOLLATRAMailResult Send(SendMailParams sendparam);

EnumSOLLATRAMailResult Recvlist(ref RecvMailParamses recvparam, System.DateTime lastDate);

EnumSOLLATRAMailResult Recvlist(string recvFolder, ref RecvMailParamses recvparam, System.DateTime lastDate);

EnumSOLLATRAMailResult Recvfile(RecvMailParams message, RecvMailFile file);

EnumSOLLATRAMailResult Deletemail(RecvMailParams recvparam);

EnumSOLLATRAMailResult Addrlist(ref MailAddresses addrlist);

EnumSOLLATRAMailResult Addrlist(AddressBook selectaddressbook, ref MailAddresses addrlist);

EnumSOLLATRAMailResult AddrBookList(ref AddressBook[] addrList);

EnumSOLLATRAMailResult SearchList(ref string[] listProfile);

int GetLatestLibErrorCode { get; }
string GetLatestLibErrorText { get; }

SOLLATRAMailException error();
    }
}
