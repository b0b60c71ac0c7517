/*
 * Exposes the notification settings held in an XmlDocument as typed properties, each bound to a
 * fixed XPath under /Notification/Notification and forwarded to the base class's getValue,
 * getUintValue and setValue. Unsigned properties are written back as the ToString() text of the
 * number, and string properties are written as given. The display-column order values get a second
 * layer of Get/Set methods. These translate between positions as shown, with the "comment" column
 * inserted among the others, and positions as stored, with that column kept out of the sequence.
 * GetApplyItems maps each property name to the control that edits it, and ApplyMerge defers
 * entirely to the base merge.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;

namespace OptionManagement
{
	/// <summary>
	/// Declares no instance fields of its own; every property reads and writes through the base
	/// class using the XPath constants below, so its state is whatever the base keeps for the
	/// document given to the constructor.
	/// </summary>
	public class CfgWfNotification : CfgElementBase
	{
        //通知
        private const string strNotificationGroupXPath = "/Notification/Notification/@group";
        private const string strNotificationUserXPath = "/Notification/Notification/@fixed";
        /// <summary>
        /// These eight paths select element text directly under /Notification/Notification; all of
        /// them except SoundFile are read back as unsigned numbers.
        /// </summary>
        private const string strNotificationNotifyNewDictationXPath = "/Notification/Notification/NotifyNewDictation";
        private const string strNotificationIntervalXPath = "/Notification/Notification/Interval";
        private const string strNotificationRemaindDictationXPath = "/Notification/Notification/RemaindDictation";
        private const string strNotificationHighPriorityDictationXPath = "/Notification/Notification/HighPriorityDictation";
        private const string strNotificationDialogNotificationXPath = "/Notification/Notification/DialogNotification";
        private const string strNotificationSoundNotificationXPath = "/Notification/Notification/SoundNotification";
        private const string strNotificationSoundFileXPath = "/Notification/Notification/SoundFile";
        private const string strNotificationClosingXPath = "/Notification/Notification/Closing";

        /// <summary>
        /// Each display column comes as a pair: the element text holds the column's own value, and
        /// its order attribute holds the stored position, which the Adjust methods below convert to
        /// and from the displayed position.
        /// </summary>
        private const string strDispItemsPriorityLevelXPath = "/Notification/Notification/DisplayItems/PriorityLevel";
        private const string strDispItemsPriorityLevelOrderXPath = "/Notification/Notification/DisplayItems/PriorityLevel/@order";
        private const string strDispItemsFileNameXPath = "/Notification/Notification/DisplayItems/FileName";
        private const string strDispItemsFileNameOrderXPath = "/Notification/Notification/DisplayItems/FileName/@order";
        private const string strDispItemsAuthorIDXPath = "/Notification/Notification/DisplayItems/AuthorID";
        private const string strDispItemsAuthorIDOrderXPath = "/Notification/Notification/DisplayItems/AuthorID/@order";
        private const string strDispItemsWorkTypeIDXPath = "/Notification/Notification/DisplayItems/WorkTypeID";
        private const string strDispItemsWorkTypeIDOrderXPath = "/Notification/Notification/DisplayItems/WorkTypeID/@order";
        private const string strDispItemsFolderXPath = "/Notification/Notification/DisplayItems/Folder";
        private const string strDispItemsFolderOrderXPath = "/Notification/Notification/DisplayItems/Folder/@order";
        private const string strDispItemsReceivedXPath = "/Notification/Notification/DisplayItems/Received";
        private const string strDispItemsReceivedOrderXPath = "/Notification/Notification/DisplayItems/Received/@order";
        private const string strDispItemsSenderXPath = "/Notification/Notification/DisplayItems/Sender";
        private const string strDispItemsSenderOrderXPath = "/Notification/Notification/DisplayItems/Sender/@order";
        private const string strDispItemsOptionItem1XPath = "/Notification/Notification/DisplayItems/OptionItem1";
        private const string strDispItemsOptionItem1OrderXPath = "/Notification/Notification/DisplayItems/OptionItem1/@order";
        private const string strDispItemsOptionItem2XPath = "/Notification/Notification/DisplayItems/OptionItem2";
        private const string strDispItemsOptionItem2OrderXPath = "/Notification/Notification/DisplayItems/OptionItem2/@order";
        private const string strDispItemsOptionItem3XPath = "/Notification/Notification/DisplayItems/OptionItem3";
        private const string strDispItemsOptionItem3OrderXPath = "/Notification/Notification/DisplayItems/OptionItem3/@order";
        private const string strDispItemsOptionItem4XPath = "/Notification/Notification/DisplayItems/OptionItem4";
        private const string strDispItemsOptionItem4OrderXPath = "/Notification/Notification/DisplayItems/OptionItem4/@order";
        private const string strDispItemsOptionItem5XPath = "/Notification/Notification/DisplayItems/OptionItem5";
        private const string strDispItemsOptionItem5OrderXPath = "/Notification/Notification/DisplayItems/OptionItem5/@order";
        private const string strDispItemsOptionItem6XPath = "/Notification/Notification/DisplayItems/OptionItem6";
        private const string strDispItemsOptionItem6OrderXPath = "/Notification/Notification/DisplayItems/OptionItem6/@order";
		private const string strDispItemsOptionItem7XPath = "/Notification/Notification/DisplayItems/OptionItem7";
		private const string strDispItemsOptionItem7OrderXPath = "/Notification/Notification/DisplayItems/OptionItem7/@order";
		private const string strDispItemsOptionItem8XPath = "/Notification/Notification/DisplayItems/OptionItem8";
		private const string strDispItemsOptionItem8OrderXPath = "/Notification/Notification/DisplayItems/OptionItem8/@order";
		private const string strDispItemsOptionItem9XPath = "/Notification/Notification/DisplayItems/OptionItem9";
		private const string strDispItemsOptionItem9OrderXPath = "/Notification/Notification/DisplayItems/OptionItem9/@order";
		private const string strDispItemsOptionItem10XPath = "/Notification/Notification/DisplayItems/OptionItem10";
		private const string strDispItemsOptionItem10OrderXPath = "/Notification/Notification/DisplayItems/OptionItem10/@order";
        /// <summary>
        /// AutoClosing and ClosingTime sit under DisplayItems but have no order attribute, so they
        /// take no part in the column reordering.
        /// </summary>
        private const string strDispItemsAutoClosingXPath = "/Notification/Notification/DisplayItems/AutoClosing";
        private const string strDispItemsClosingTimeXPath = "/Notification/Notification/DisplayItems/ClosingTime";
        /// <summary>
        /// Unlike the other columns, the comment column keeps both its display value and its order
        /// as attributes of an AdditionalItems/Comment element. Its order is stored without the
        /// comment offset, as SetNotificationCommentOrder shows.
        /// </summary>
        private const string strDispItemsCommentDisplayXPath = "/Notification/Notification/DisplayItems/AdditionalItems/Comment/@display";
        private const string strDispItemsCommentOrderXPath = "/Notification/Notification/DisplayItems/AdditionalItems/Comment/@order";
		

        public string strNotificationGroup
        {
            get { return getValue(strNotificationGroupXPath); }
            set { setValue(strNotificationGroupXPath, value); }
        }
        public string strNotificationUser
        {
            get { return getValue(strNotificationUserXPath); }
            set { setValue(strNotificationUserXPath, value); }
        }
        /// <summary>
        /// Each unsigned property reads through getUintValue and writes the number's ToString()
        /// text through setValue, so the XML receives a plain decimal string such as "30".
        /// </summary>
        public UInt32 uiNotificationNotifyNewDictation
        {
            get { return getUintValue(strNotificationNotifyNewDictationXPath); }
            set { setValue(strNotificationNotifyNewDictationXPath, value.ToString()); }
        }
        public UInt32 uiNotificationInterval
        {
            get { return getUintValue(strNotificationIntervalXPath); }
            set { setValue(strNotificationIntervalXPath, value.ToString()); }
        }
        public UInt32 uiNotificationRemaindDictation
        {
            get { return getUintValue(strNotificationRemaindDictationXPath); }
            set { setValue(strNotificationRemaindDictationXPath, value.ToString()); }
        }
        public UInt32 uiNotificationHighPriorityDictation
        {
            get { return getUintValue(strNotificationHighPriorityDictationXPath); }
            set { setValue(strNotificationHighPriorityDictationXPath, value.ToString()); }
        }
        public UInt32 uiNotificationDialogNotification
        {
            get { return getUintValue(strNotificationDialogNotificationXPath); }
            set { setValue(strNotificationDialogNotificationXPath, value.ToString()); }
        }
        public UInt32 uiNotificationSoundNotification
        {
            get { return getUintValue(strNotificationSoundNotificationXPath); }
            set { setValue(strNotificationSoundNotificationXPath, value.ToString()); }
        }
        /// <summary>
        /// String value passed through unchanged, unlike its numeric neighbours.
        /// </summary>
        public string strNotificationSoundFile
        {
            get { return getValue(strNotificationSoundFileXPath); }
            set { setValue(strNotificationSoundFileXPath, value); }
        }
        public UInt32 uiNotificationClosing
        {
            get { return getUintValue(strNotificationClosingXPath); }
            set { setValue(strNotificationClosingXPath, value.ToString()); }
        }
       
        //表示する項目の設定
        public UInt32 uiNotificationPriorityLevel
        {
            // Reads the text of the PriorityLevel element itself, not its order attribute, which
            // has a separate property below.
            get { return getUintValue(strDispItemsPriorityLevelXPath); }
            set { setValue(strDispItemsPriorityLevelXPath, value.ToString()); }
        }
        /// <summary>
        /// Holds the stored position, not the one shown with the comment column inserted. Code
        /// working in displayed positions should go through GetNotificationPriorityLevelOrder and
        /// SetNotificationPriorityLevelOrder instead of this property.
        /// </summary>
        public UInt32 uiNotificationPriorityLevelOrder
        {
            get { return getUintValue(strDispItemsPriorityLevelOrderXPath); }
            set { setValue(strDispItemsPriorityLevelOrderXPath, value.ToString()); }
        }
        /// <summary>
        /// Each column below repeats the same value/order pair; every ...Order property has
        /// matching Get/Set wrappers further down that apply the comment offset.
        /// </summary>
        public UInt32 uiNotificationFileName
        {
            get { return getUintValue(strDispItemsFileNameXPath); }
            set { setValue(strDispItemsFileNameXPath, value.ToString()); }
        }
        public UInt32 uiNotificationFileNameOrder
        {
            get { return getUintValue(strDispItemsFileNameOrderXPath); }
            set { setValue(strDispItemsFileNameOrderXPath, value.ToString()); }
        }
        public UInt32 uiNotificationAuthorID
        {
            get { return getUintValue(strDispItemsAuthorIDXPath); }
            set { setValue(strDispItemsAuthorIDXPath, value.ToString()); }
        }
        public UInt32 uiNotificationAuthorIDOrder
        {
            get { return getUintValue(strDispItemsAuthorIDOrderXPath); }
            set { setValue(strDispItemsAuthorIDOrderXPath, value.ToString()); }
        }
        public UInt32 uiNotificationWorkTypeID
        {
            get { return getUintValue(strDispItemsWorkTypeIDXPath); }
            set { setValue(strDispItemsWorkTypeIDXPath, value.ToString()); }
        }
        public UInt32 uiNotificationWorkTypeIDOrder
        {
            get { return getUintValue(strDispItemsWorkTypeIDOrderXPath); }
            set { setValue(strDispItemsWorkTypeIDOrderXPath, value.ToString()); }
        }
        public UInt32 uiNotificationFolder
        {
            get { return getUintValue(strDispItemsFolderXPath); }
            set { setValue(strDispItemsFolderXPath, value.ToString()); }
        }
        public UInt32 uiNotificationFolderOrder
        {
            get { return getUintValue(strDispItemsFolderOrderXPath); }
            set { setValue(strDispItemsFolderOrderXPath, value.ToString()); }
        }
        public UInt32 uiNotificationReceived
        {
            get { return getUintValue(strDispItemsReceivedXPath); }
            set { setValue(strDispItemsReceivedXPath, value.ToString()); }
        }
        public UInt32 uiNotificationReceivedOrder
        {
            get { return getUintValue(strDispItemsReceivedOrderXPath); }
            set { setValue(strDispItemsReceivedOrderXPath, value.ToString()); }
        }
        public UInt32 uiNotificationSender
        {
            get { return getUintValue(strDispItemsSenderXPath); }
            set { setValue(strDispItemsSenderXPath, value.ToString()); }
        }
        public UInt32 uiNotificationSenderOrder
        {
            get { return getUintValue(strDispItemsSenderOrderXPath); }
            set { setValue(strDispItemsSenderOrderXPath, value.ToString()); }
        }
        /// <summary>
        /// Option items 1 to 10 repeat the column pattern, each with a value property and an order
        /// property.
        /// </summary>
        public UInt32 uiNotificationOptionItem1
        {
            get { return getUintValue(strDispItemsOptionItem1XPath); }
            set { setValue(strDispItemsOptionItem1XPath, value.ToString()); }
        }
        public UInt32 uiNotificationOptionItem1Order
        {
            get { return getUintValue(strDispItemsOptionItem1OrderXPath); }
            set { setValue(strDispItemsOptionItem1OrderXPath, value.ToString()); }
        }
        public UInt32 uiNotificationOptionItem2
        {
            get { return getUintValue(strDispItemsOptionItem2XPath); }
            set { setValue(strDispItemsOptionItem2XPath, value.ToString()); }
        }
        public UInt32 uiNotificationOptionItem2Order
        {
            get { return getUintValue(strDispItemsOptionItem2OrderXPath); }
            set { setValue(strDispItemsOptionItem2OrderXPath, value.ToString()); }
        }
        public UInt32 uiNotificationOptionItem3
        {
            get { return getUintValue(strDispItemsOptionItem3XPath); }
            set { setValue(strDispItemsOptionItem3XPath, value.ToString()); }
        }
        public UInt32 uiNotificationOptionItem3Order
        {
            get { return getUintValue(strDispItemsOptionItem3OrderXPath); }
            set { setValue(strDispItemsOptionItem3OrderXPath, value.ToString()); }
        }
        public UInt32 uiNotificationOptionItem4
        {
            get { return getUintValue(strDispItemsOptionItem4XPath); }
            set { setValue(strDispItemsOptionItem4XPath, value.ToString()); }
        }
        public UInt32 uiNotificationOptionItem4Order
        {
            get { return getUintValue(strDispItemsOptionItem4OrderXPath); }
            set { setValue(strDispItemsOptionItem4OrderXPath, value.ToString()); }
        }
        public UInt32 uiNotificationOptionItem5
        {
            get { return getUintValue(strDispItemsOptionItem5XPath); }
            set { setValue(strDispItemsOptionItem5XPath, value.ToString()); }
        }
        public UInt32 uiNotificationOptionItem5Order
        {
            get { return getUintValue(strDispItemsOptionItem5OrderXPath); }
            set { setValue(strDispItemsOptionItem5OrderXPath, value.ToString()); }
        }
        public UInt32 uiNotificationOptionItem6
        {
            get { return getUintValue(strDispItemsOptionItem6XPath); }
            set { setValue(strDispItemsOptionItem6XPath, value.ToString()); }
        }
        public UInt32 uiNotificationOptionItem6Order
        {
            get { return getUintValue(strDispItemsOptionItem6OrderXPath); }
            set { setValue(strDispItemsOptionItem6OrderXPath, value.ToString()); }
        }
		public UInt32 uiNotificationOptionItem7
		{
			get { return getUintValue(strDispItemsOptionItem7XPath); }
			set { setValue(strDispItemsOptionItem7XPath, value.ToString()); }
		}
		public UInt32 uiNotificationOptionItem7Order
		{
			get { return getUintValue(strDispItemsOptionItem7OrderXPath); }
			set { setValue(strDispItemsOptionItem7OrderXPath, value.ToString()); }
		}
		public UInt32 uiNotificationOptionItem8
		{
			get { return getUintValue(strDispItemsOptionItem8XPath); }
			set { setValue(strDispItemsOptionItem8XPath, value.ToString()); }
		}
		public UInt32 uiNotificationOptionItem8Order
		{
			get { return getUintValue(strDispItemsOptionItem8OrderXPath); }
			set { setValue(strDispItemsOptionItem8OrderXPath, value.ToString()); }
		}
		public UInt32 uiNotificationOptionItem9
		{
			get { return getUintValue(strDispItemsOptionItem9XPath); }
			set { setValue(strDispItemsOptionItem9XPath, value.ToString()); }
		}
		public UInt32 uiNotificationOptionItem9Order
		{
			get { return getUintValue(strDispItemsOptionItem9OrderXPath); }
			set { setValue(strDispItemsOptionItem9OrderXPath, value.ToString()); }
		}
		public UInt32 uiNotificationOptionItem10
		{
			get { return getUintValue(strDispItemsOptionItem10XPath); }
			set { setValue(strDispItemsOptionItem10XPath, value.ToString()); }
		}
		public UInt32 uiNotificationOptionItem10Order
		{
			get { return getUintValue(strDispItemsOptionItem10OrderXPath); }
			set { setValue(strDispItemsOptionItem10OrderXPath, value.ToString()); }
		}
        public UInt32 uiNotificationCommentDisplay
        {
            get { return getUintValue(strDispItemsCommentDisplayXPath); }
            set { setValue(strDispItemsCommentDisplayXPath, value.ToString()); }
        }
        /// <summary>
        /// Stored and returned unconverted by SetNotificationCommentOrder and
        /// GetNotificationCommentOrder, because this position is the reference point the other
        /// order wrappers compare against.
        /// </summary>
        public UInt32 uiNotificationCommentOrder
        {
            get { return getUintValue(strDispItemsCommentOrderXPath); }
            set { setValue(strDispItemsCommentOrderXPath, value.ToString()); }
        }
        /// <summary>
        /// Like ClosingTime, this is mapped to btnCustomizeDisplay in GetApplyItems even though it
        /// has no order.
        /// </summary>
        public UInt32 uiNotificationAutoClosing
        {
            get { return getUintValue(strDispItemsAutoClosingXPath); }
            set { setValue(strDispItemsAutoClosingXPath, value.ToString()); }
        }
        public UInt32 uiNotificationClosingTime
        {
            get { return getUintValue(strDispItemsClosingTimeXPath); }
            set { setValue(strDispItemsClosingTimeXPath, value.ToString()); }
        }
        
        //コンストラクター
        public CfgWfNotification(XmlDocument xmlDoc) : base(xmlDoc)
        {
        }

        #region "コメント"挿入位置に対応したSetメソッド
        /// <summary>
        /// Converts a displayed position into the stored one by lowering every position at or after
        /// commentOrder by one. Example with commentOrder 6: displayed 3 stays 3, displayed 7
        /// becomes 6, and displayed 11 becomes 10, so the ten columns again occupy 1 to 10. A
        /// displayed value equal to commentOrder is also lowered, because the test is &gt;=.
        /// </summary>
        private UInt32 AdjustOrderInWritting(UInt32 order, UInt32 commentOrder)
        {
            //UIは　[1][2][3][4][5][C][6][7][8][9][10]のように"コメント"が挟まっている

            //おおもとのXMLの定義値
            //[1][2][3][4][5][6][7][8][9][10]　　11:コメント

            //"コメント"位置以降の項目は、1つ詰めてXMLへ書き込む
            UInt32 ret = order;
            if (ret >= commentOrder)
            {
                // Positions are 1-based, as in the layout above, so commentOrder should be at
                // least 1. With that rule, ret is at least 1 when this branch runs, and the
                // unsigned subtraction stays in range.
                ret = (ret - 1);
            }
            return ret;
        }

        /// <summary>
        /// Each Set...Order wrapper takes a displayed position and the current comment position,
        /// then stores the converted value. The commentOrder passed must match the one used when
        /// reading, or columns after the comment land one slot off. For example, a column read as 7
        /// with commentOrder 6 but written back with commentOrder 8 is stored as 7 instead of 6.
        /// </summary>
        public void SetNotificationPriorityLevelOrder(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationPriorityLevelOrder = new_order;
        }
        public void SetNotificationFileNameOrder(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationFileNameOrder = new_order;
        }
        public void SetNotificationAuthorIDOrder(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationAuthorIDOrder = new_order;
        }
        public void SetNotificationWorktypeIDOrder(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationWorkTypeIDOrder = new_order;
        }
        public void SetNotificationFolderOrder(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationFolderOrder = new_order;
        }
        public void SetNotificationReceivedOrder(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationReceivedOrder = new_order;
        }
        public void SetNotificationSenderOrder(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationSenderOrder = new_order;
        }
        /// <summary>
        /// The option-item wrappers repeat the same conversion; only the target property differs.
        /// </summary>
        public void SetNotificationOptionItem1Order(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationOptionItem1Order = new_order;
        }
        public void SetNotificationOptionItem2Order(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationOptionItem2Order = new_order;
        }
        public void SetNotificationOptionItem3Order(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationOptionItem3Order = new_order;
        }
        public void SetNotificationOptionItem4Order(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationOptionItem4Order = new_order;
        }
        public void SetNotificationOptionItem5Order(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationOptionItem5Order = new_order;
        }
        public void SetNotificationOptionItem6Order(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationOptionItem6Order = new_order;
        }
        public void SetNotificationOptionItem7Order(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationOptionItem7Order = new_order;
        }
        public void SetNotificationOptionItem8Order(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationOptionItem8Order = new_order;
        }
        public void SetNotificationOptionItem9Order(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationOptionItem9Order = new_order;
        }
        public void SetNotificationOptionItem10Order(UInt32 order, UInt32 commentOrder)
        {
            UInt32 new_order = this.AdjustOrderInWritting(order, commentOrder);
            this.uiNotificationOptionItem10Order = new_order;
        }
        /// <summary>
        /// Unlike every other Set wrapper, no conversion is applied, since this value defines where
        /// the shift happens for all the others.
        /// </summary>
        public void SetNotificationCommentOrder(UInt32 order)
        {
            //引数の値をそのまま利用する
            this.uiNotificationCommentOrder = order;
        }

        #endregion "コメント"挿入位置に対応したSetメソッド

        #region "コメント"挿入位置に対応したGetメソッド
        /// <summary>
        /// Inverse of AdjustOrderInWritting: stored positions at or after commentOrder move up one
        /// to leave a gap for the comment column. Example with commentOrder 6: stored 5 stays 5,
        /// stored 6 becomes 7, and stored 10 becomes 11, so no column reads as 6. Round trip:
        /// displayed 7 is written as 6 and read back as 7 when both calls use the same
        /// commentOrder.
        /// </summary>
        private UInt32 AdjustOrderInReading(UInt32 order, UInt32 commentOrder)
        {
            //おおもとのXMLの定義値
            //[1][2][3][4][5][6][7][8][9][10]　　11:コメント

            //UIは　[1][2][3][4][5][C][6][7][8][9][10]のように"コメント"が挟まっている

            //"コメント"位置以降の項目は、1つずらしてUIへ伝達する
            UInt32 ret = order;
            if (ret >= commentOrder)
            {
                // With commentOrder 1, every stored value from 1 up shifts, so the columns read as
                // 2 to 11 and position 1 is left for the comment.
                ret = (ret + 1);
            }
            return ret;
        }
        /// <summary>
        /// Each Get...Order wrapper reads the stored position and converts it for display. Nothing
        /// is written, so these may be called in any order and any number of times.
        /// </summary>
        public UInt32 GetNotificationPriorityLevelOrder(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationPriorityLevelOrder;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationFileNameOrder(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationFileNameOrder;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationAuthorIDOrder(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationAuthorIDOrder;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationWorktypeIDOrder(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationWorkTypeIDOrder;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationFolderOrder(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationFolderOrder;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationReceivedOrder(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationReceivedOrder;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationSenderOrder(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationSenderOrder;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        /// <summary>
        /// Option-item getters repeat the same read-then-shift step with their own stored order
        /// property.
        /// </summary>
        public UInt32 GetNotificationOptionItem1Order(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationOptionItem1Order;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationOptionItem2Order(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationOptionItem2Order;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationOptionItem3Order(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationOptionItem3Order;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationOptionItem4Order(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationOptionItem4Order;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationOptionItem5Order(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationOptionItem5Order;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationOptionItem6Order(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationOptionItem6Order;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationOptionItem7Order(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationOptionItem7Order;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationOptionItem8Order(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationOptionItem8Order;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationOptionItem9Order(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationOptionItem9Order;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        public UInt32 GetNotificationOptionItem10Order(UInt32 commentOrder)
        {
            UInt32 order = this.uiNotificationOptionItem10Order;
            UInt32 new_order = this.AdjustOrderInReading(order, commentOrder);
            return new_order;
        }
        /// <summary>
        /// Returns the stored comment position unconverted, matching SetNotificationCommentOrder,
        /// so a value set here reads back identically.
        /// </summary>
        public UInt32 GetNotificationCommentOrder()
        {
            UInt32 order = this.uiNotificationCommentOrder;
            return order;
        }
        #endregion "コメント"挿入位置に対応したGetメソッド

        /// <summary>
        /// 編集対象のコントロールと、対応する項目のマップ
        /// ApplyとMergeで使用されます
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetApplyItems()
        {
            // Keys are this class's property names and values are control names. Hashtable.Add
            // throws ArgumentException on a repeated key, so each property may appear only once,
            // even though many share one control. A fresh table is built on every call.
            Hashtable ht = new Hashtable();
            
            //通知関係
            ht.Add("uiNotificationNotifyNewDictation", "chkSpecifiedInterval");
            // The interval value is paired with an up-down control, while the flag above it goes
            // to chkSpecifiedInterval.
            ht.Add("uiNotificationInterval", "updwnInterval");

            //リマインダ通知
            ht.Add("uiNotificationRemaindDictation", "chkRemainDictation");

			//優先度高用通知
			ht.Add("uiNotificationHighPriorityDictation", "chkNotifyHighPriority");

			//ダイアログ
			ht.Add("uiNotificationDialogNotification", "chkDialogNotification");

            //表示列
            ht.Add("uiNotificationPriorityLevel", "btnCustomizeDisplay");
            // Every display-column value and order property maps to the single btnCustomizeDisplay
            // control, including PriorityLevelOrder, which is listed here among the display
            // values.
            ht.Add("uiNotificationPriorityLevelOrder", "btnCustomizeDisplay");
            ht.Add("uiNotificationFileName", "btnCustomizeDisplay");
            ht.Add("uiNotificationAuthorID", "btnCustomizeDisplay");
            ht.Add("uiNotificationWorkTypeID", "btnCustomizeDisplay");
            ht.Add("uiNotificationFolder", "btnCustomizeDisplay");
            ht.Add("uiNotificationReceived", "btnCustomizeDisplay");
            ht.Add("uiNotificationSender", "btnCustomizeDisplay");
            ht.Add("uiNotificationOptionItem1", "btnCustomizeDisplay");
            ht.Add("uiNotificationOptionItem2", "btnCustomizeDisplay");
            ht.Add("uiNotificationOptionItem3", "btnCustomizeDisplay");
            ht.Add("uiNotificationOptionItem4", "btnCustomizeDisplay");
            ht.Add("uiNotificationOptionItem5", "btnCustomizeDisplay");
			ht.Add("uiNotificationOptionItem6", "btnCustomizeDisplay");
			ht.Add("uiNotificationOptionItem7", "btnCustomizeDisplay");
			ht.Add("uiNotificationOptionItem8", "btnCustomizeDisplay");
			ht.Add("uiNotificationOptionItem9", "btnCustomizeDisplay");
			ht.Add("uiNotificationOptionItem10", "btnCustomizeDisplay");
            ht.Add("uiNotificationCommentDisplay", "btnCustomizeDisplay");

            // The remaining order entries follow. The order of Add calls has no effect, because a
            // Hashtable keeps no insertion order.
            ht.Add("uiNotificationFileNameOrder", "btnCustomizeDisplay");
            ht.Add("uiNotificationAuthorIDOrder", "btnCustomizeDisplay");
            ht.Add("uiNotificationWorkTypeIDOrder", "btnCustomizeDisplay");
            ht.Add("uiNotificationFolderOrder", "btnCustomizeDisplay");
            ht.Add("uiNotificationReceivedOrder", "btnCustomizeDisplay");
            ht.Add("uiNotificationSenderOrder", "btnCustomizeDisplay");
            ht.Add("uiNotificationOptionItem1Order", "btnCustomizeDisplay");
            ht.Add("uiNotificationOptionItem2Order", "btnCustomizeDisplay");
            ht.Add("uiNotificationOptionItem3Order", "btnCustomizeDisplay");
            ht.Add("uiNotificationOptionItem4Order", "btnCustomizeDisplay");
            ht.Add("uiNotificationOptionItem5Order", "btnCustomizeDisplay");
			ht.Add("uiNotificationOptionItem6Order", "btnCustomizeDisplay");
			ht.Add("uiNotificationOptionItem7Order", "btnCustomizeDisplay");
			ht.Add("uiNotificationOptionItem8Order", "btnCustomizeDisplay");
			ht.Add("uiNotificationOptionItem9Order", "btnCustomizeDisplay");
			ht.Add("uiNotificationOptionItem10Order", "btnCustomizeDisplay");
            // The comment order is mapped here too, even though its value is stored unconverted.
            ht.Add("uiNotificationCommentOrder", "btnCustomizeDisplay");
            //自動終了
            ht.Add("uiNotificationAutoClosing", "btnCustomizeDisplay");
            // The closing entries also go to btnCustomizeDisplay, although they are not part of
            // the column ordering.
            ht.Add("uiNotificationClosingTime", "btnCustomizeDisplay");

            //通知関係
            ht.Add("uiNotificationSoundNotification", "chkSoundNotification");
            // The keys are spelled exactly as the string property names, strNotificationSoundFile
            // and strNotificationGroup, and not with the ui prefix of the numeric properties.
            ht.Add("strNotificationSoundFile", "cmbSoundNotification");
            // uiNotificationClosing is paired with chkNotifyNewDictation, while the
            // uiNotificationNotifyNewDictation property maps to chkSpecifiedInterval above.
            ht.Add("uiNotificationClosing", "chkNotifyNewDictation");
            ht.Add("strNotificationGroup", "chkNotificationLock");

            return ht;
        }
        /// <summary>
        /// Adds no behaviour of its own; merging is done entirely by CfgElementBase.ApplyMerge with
        /// the same arguments, and its result is returned.
        /// </summary>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            return base.ApplyMerge(oSrc, masterKey);
        }
	}
}
