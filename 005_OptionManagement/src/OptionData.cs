/*
 * Root type that XmlData and XmlRefData derive from; it holds one protected uint field.
 */
namespace OptionManagement
{
    public class OptionData
    {
        protected uint uiDataType;

        public OptionData()
        {
        }
    }
}
