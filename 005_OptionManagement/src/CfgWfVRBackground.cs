/*
 * Exposes the Background section of an XML options document as typed properties: group and fixed
 * attributes for the Queuing and Others blocks, plus unsigned flags for the recognition queue and
 * noise cancellation. Each accessor reads or writes a fixed absolute XPath through the base class
 * helpers. GetApplyItems pairs property names with name strings for the base class, and ApplyMerge
 * adds nothing to the base merge.
 */
using System.Xml;
using System.Text;			//for StringBuilder

namespace OptionManagement
{
	/// <summary>
	/// CfgWfVRBackground の概要の説明です。
	/// </summary>
    public class CfgWfVRBackground : CfgElementBase
    {
        //XML path
        private const string strQueingGroupXPath = "/Background/Queuing/@group";
        private const string strQueingUserXPath = "/Background/Queuing/@fixed";
        private const string strAddToRecogQueXPath = "/Background/Queuing/AddToRecognitionQueue";
        private const string strStartRecogQueXPath = "/Background/Queuing/StartRecognitionQueue";
        /// <summary>
        /// Backs uiAddToRecogQueEmailFtp: the element name ends in "2" while the property name says
        /// EmailFtp.
        /// </summary>
        private const string strAddToRecogQue2XPath = "/Background/Queuing/AddToRecognitionQueue2";
        /// <summary>
        /// The Others block has its own group and fixed attributes, separate from the Queuing
        /// block.
        /// </summary>
        private const string strOtherGroupXPath = "/Background/Others/@group";
        private const string strOtherUserXPath = "/Background/Others/@fixed";
        private const string strEnableNoiceCancelXPath = "/Background/Others/EnableNoiseCancellation";

        public string strQueingGroup
        {
            get
            {
                return getValue(strQueingGroupXPath);
            }
            set
            {
                setValue(strQueingGroupXPath, value);
            }
        }
        public string strQueingUser
        {
            get
            {
                return getValue(strQueingUserXPath);
            }
            set
            {
                setValue(strQueingUserXPath, value);
            }
        }
        /// <summary>
        /// Stored as decimal text and parsed back by getUintValue; a value such as 1 is written as
        /// "1".
        /// </summary>
        public uint uiAddToRecogQue
        {
            get
            {
                return getUintValue(strAddToRecogQueXPath);
            }
            set
            {
                setValue(strAddToRecogQueXPath, value.ToString());
            }
        }

        /// <summary>
        /// Reads and writes the AddToRecognitionQueue2 element, not AddToRecognitionQueue.
        /// </summary>
        public uint uiAddToRecogQueEmailFtp
        {
            get
            {
                return getUintValue(strAddToRecogQue2XPath);
            }
            set
            {
                setValue(strAddToRecogQue2XPath, value.ToString());
            }
        }


        public uint uiStartRecogQue
        {
            get
            {
                return getUintValue(strStartRecogQueXPath);
            }
            set
            {
                setValue(strStartRecogQueXPath, value.ToString());
            }
        }
        public string strOtherGroup
        {
            get
            {
                return getValue(strOtherGroupXPath);
            }
            set
            {
                setValue(strOtherGroupXPath, value);
            }
        }
        public string strOtherUser
        {
            get
            {
                return getValue(strOtherUserXPath);
            }
            set
            {
                setValue(strOtherUserXPath, value);
            }
        }
        public uint uiEnableNoiceCancel
        {
            get
            {
                return getUintValue(strEnableNoiceCancelXPath);
            }
            set
            {
                setValue(strEnableNoiceCancelXPath, value.ToString());
            }
        }

        //
        // Constructor
        //
        public CfgWfVRBackground(XmlDocument xmlDoc) : base(xmlDoc)
        {
        }
        //
        //  Override function
        //
        protected override System.Collections.Hashtable GetApplyItems()
        {
            // A new table is built on every call, so changes made by callers do not carry over.
            System.Collections.Hashtable hashApply = new System.Collections.Hashtable();
            hashApply.Add("uiAddToRecogQue", "chkAddToR");
            hashApply.Add("uiAddToRecogQueEmailFtp", "chkAddToEmailFtp");
            hashApply.Add("uiStartRecogQue", "chkStartR");
            // The group property of each block is paired with a lock name string, the Queuing
            // group with "chkLockQueuingControl" and the Others group with "chkLockOthers"; the
            // fixed properties have no entries.
            hashApply.Add("strQueingGroup", "chkLockQueuingControl");
            hashApply.Add("uiEnableNoiceCancel", "chkUseNCancel");
            hashApply.Add("strOtherGroup", "chkLockOthers");
            return hashApply;
        }
        /// <summary>
        /// Passes straight through to the base merge with no list merge of its own.
        /// </summary>
        public override bool ApplyMerge(CfgElementBase oSrc, System.Collections.Hashtable masterKey)
        {
            return base.ApplyMerge (oSrc,  masterKey);
        }
    }
}
