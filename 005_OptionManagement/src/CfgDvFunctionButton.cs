namespace OptionManagement
{
    public class CfgDvFunctionButton
    {
        /// <summary>
        /// function button
        /// </summary>
        public enum FuncBtn
        {
            /// <summary>
            /// F1
            /// </summary>
            F1 = 0x01,
            /// <summary>
            /// F2
            /// </summary>
            F2 = 0x02,
            /// <summary>
            /// F3
            /// </summary>
            F3 = 0x03,
        }
        
        private FuncBtn _emButton;
        private uint _uiNew;
        private uint _uiStop;
        private uint _uiRec;
        private uint _uiPlay;
        private uint _uiNewTransferValue;
        private uint _uiStopTransferValue;
        private uint _uiRecTransferValue;
        private uint _uiPlayTransferValue;
        /// <summary>
        /// Button
        /// </summary>
        public FuncBtn emButton { get { return _emButton; } }
        /// <summary>
        /// New ID
        /// </summary>
        public uint uiNew
        {
            get { return _uiNew; }
            set { _uiNew = value; }
        }
        /// <summary>
        /// New Transfer Command Kind
        /// </summary>
        public uint uiNewTransferValue
        {
            get { return _uiNewTransferValue; }
            set { _uiNewTransferValue = value; }
        }
        /// <summary>
        /// Stop ID
        /// </summary>
        public uint uiStop
        {
            get { return _uiStop; }
            set { _uiStop = value; }
        }
        /// <summary>
        /// Stop Transfer Command Kind
        /// </summary>
        public uint uiStopTransferValue
        {
            get { return _uiStopTransferValue; }
            set { _uiStopTransferValue = value; }
        }
        /// <summary>
        /// REC ID
        /// </summary>
        public uint uiRec
        {
            get { return _uiRec; }
            set { _uiRec = value; }
        }
        /// <summary>
        /// Rec Transfer Command Kind
        /// </summary>
        public uint uiRecTransferValue
        {
            get { return _uiRecTransferValue; }
            set { _uiRecTransferValue = value; }
        }
        /// <summary>
        /// Play ID
        /// </summary>
        public uint uiPlay
        {
            get { return _uiPlay; }
            set { _uiPlay = value; }
        }
        /// <summary>
        /// Play Transfer Command Kind
        /// </summary>
        public uint uiPlayTransferValue
        {
            get { return _uiPlayTransferValue; }
            set { _uiPlayTransferValue = value; }
        }
        /// <summary>
        /// set button
        /// </summary>
        /// <param name="emButton">button</param>
        public CfgDvFunctionButton(FuncBtn emButton)
        {
            _emButton = emButton;
        }
    }
}
