/*
 * Exposes two permission settings of a configuration XML document, Permission and DeviceUpdate, as
 * typed properties; each setting has a group attribute, a fixed attribute and an Enabled element,
 * all reached through absolute XPaths passed to the CfgElementBase helpers.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{

    public class CfgMnPermission : CfgElementBase
    {

        /// <summary>
        /// The Permission entry sits under a root that is also named Permission, so these paths
        /// address /Permission/Permission; the DeviceUpdate paths below use the same group, fixed
        /// and Enabled layout.
        /// </summary>
        private const string cstrPermissionGroupXPath
                = @"/Permission/Permission/@group";
        private const string cstrPermissionUserXPath
                = @"/Permission/Permission/@fixed";
        private const string cstrPermissionEnabledXPath
                = @"/Permission/Permission/Enabled";
        private const string cstrDeviceUpdateGroupXPath
                = @"/Permission/DeviceUpdate/@group";
        private const string cstrDeviceUpdateUserXPath
                = @"/Permission/DeviceUpdate/@fixed";
        private const string cstrDeviceUpdateEnabledXPath
                = @"/Permission/DeviceUpdate/Enabled";

        public string strPermissionGroup
        {
            get { return getValue(cstrPermissionGroupXPath); }
            set { setValue(cstrPermissionGroupXPath, value); }
        }
        public string strPermissionUser
        {
            get { return getValue(cstrPermissionUserXPath); }
            set { setValue(cstrPermissionUserXPath, value); }
        }
        /// <summary>
        /// The value is stored as the decimal text of the uint, so 1 is written as "1", and the
        /// getter parses that text back through getUintValue.
        /// </summary>
        public uint uiPermissionEnabled
        {
            get { return getUintValue(cstrPermissionEnabledXPath); }
            set { setValue(cstrPermissionEnabledXPath, value.ToString()); }
        }

        public string strDeviceUpdateGroup
        {
            get { return getValue(cstrDeviceUpdateGroupXPath); }
            set { setValue(cstrDeviceUpdateGroupXPath, value); }
        }
        public string strDeviceUpdateUser
        {
            get { return getValue(cstrDeviceUpdateUserXPath); }
            set { setValue(cstrDeviceUpdateUserXPath, value); }
        }
        public uint uiDeviceUpdateEnabled
        {
            get { return getUintValue(cstrDeviceUpdateEnabledXPath); }
            set { setValue(cstrDeviceUpdateEnabledXPath, value.ToString()); }
        }

        public CfgMnPermission(XmlDocument xmlDoc)
            : base(xmlDoc)
        {
        }

        /// <summary>
        /// Each call builds a new table that pairs only the two Enabled property names with
        /// chkPermission and chkDeviceUpdate; the group and fixed properties have no entry.
        /// </summary>
        protected override Hashtable GetApplyItems()
        {
            Hashtable items = new Hashtable();
            items.Add("uiPermissionEnabled", "chkPermission");
            items.Add("uiDeviceUpdateEnabled", "chkDeviceUpdate");
            return items;
        }

        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            return base.ApplyMerge(oSrc, masterKey);
        }

    }

}
