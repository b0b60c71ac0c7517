/*
 * Wraps an XmlNode through XmlRefData and adds no members of its own.
 */
using System.Xml;

namespace OptionManagement
{
    public class UsrWcVREditorDeviceButtonsToolBar : XmlRefData
    {
        public UsrWcVREditorDeviceButtonsToolBar(XmlNode xmlNode)
            : base(xmlNode)
        {
        }
    }
}
