/*
 * Names the mail back-end kinds that are passed to Connect, plus ENoUse.
 */
namespace SOLLATRA.Mail
{
    public enum EnumMailType
    {
        ESMTP,

        EPOP,

        EIMAP,

        ENotes,

        EMAPI,

        EOutlook,

        EGroupWise,

        ENoUse,
    }
}
