/*
 * Carries the details of one options change: the kind of operation, the kind of data, and the
 * objects before and after the change.
 */
using System;

namespace OptionManagement
{
    /// <summary>
    /// Summary description for OptionManagerEventArgs.
    /// </summary>
    public class OptionManagerEventArgs : System.EventArgs
    {
        /// <summary>
        /// Values start at 1 and run in sequence; the class stores them as a raw uint, so callers
        /// cast to and from these enums.
        /// </summary>
        public enum ChangeDataType
        {
            CfgFdFolder = 0x0001,
            CfgMfEmailProfile = 0x0002,
            CfgMfFTPProfile = 0x0003,
            CfgMfSendReceive = 0x0004,
            CfgWfGeneral = 0x0005,
        }
        /// <summary>
        /// The same codes 1 to 3 are stored in uiOperation as a uint.
        /// </summary>
        public enum ChangeOperation
        {
            opeChange = 0x0001,				//For only change
            opeAdd = 0x0002,				//For only add
            opeRemove = 0x0003,				//For only remove
        }
        /// <summary>
        /// Plain uint with no range check, so values outside ChangeOperation are stored unchanged.
        /// </summary>
        private uint _uiOperation;			//0x0001:Change,0x0002:Add,0x0003:Remove..
        public uint uiOperation
        {
            get { return _uiOperation; }
            set { _uiOperation = value; }
        }
        private uint _uiDataType;
        public uint uiDataType
        {
            get { return _uiDataType; }
            set { _uiDataType = value; }
        }
        /// <summary>
        /// Held as object; callers cast it back to the type that uiDataType indicates.
        /// </summary>
        private object _clsPreObj;
        public object clsPreObj
        {
            get { return _clsPreObj; }
            set { _clsPreObj = value; }
        }
        /// <summary>
        /// Object after the change; pairs with clsPreObj.
        /// </summary>
        private object _clsPostObj;
        public object clsPostObj
        {
            get { return _clsPostObj; }
            set { _clsPostObj = value; }
        }
    }
}
