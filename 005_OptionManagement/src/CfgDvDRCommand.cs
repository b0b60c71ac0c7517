/*
 * Holds two fields, a command string and a uint type, each exposed unchanged through a matching
 * property.
 */
namespace OptionManagement
{
    public class CfgDvDRCommand
    {
        private string _strCommand;
        private uint _uiType;

        public string strCommand { get { return _strCommand; } set { _strCommand = value; } }
        public uint uiType { get { return _uiType; } set { _uiType = value; } }
    }
}
