/*
 * Exposes the proxy settings under /Proxy/Proxy as properties: the group and fixed attributes, a
 * numeric Value, an Address string and a numeric Port. Every property goes straight through the
 * inherited getValue, getUintValue and setValue calls, and GetApplyItems lists four of the
 * properties paired with control names for the base merge.
 */
using System.Collections;
using System.Xml;


namespace OptionManagement
{
    /// <summary>
    /// Proxy settings parser
    /// </summary>
    public class CfgMfProxy : CfgElementBase
    {
        #region XMLƒ^ƒO
        /// <summary>
        /// group and fixed are attributes of the inner Proxy element; Value, Address and Port are
        /// its child elements.
        /// </summary>
        private const string strProxyGroupXPath            = "/Proxy/Proxy/@group";
        private const string strProxyUserXPath             = "/Proxy/Proxy/@fixed";
        private const string strProxyValueXPath    = "/Proxy/Proxy/Value";

        private const string strProxyAddressXPath        = "/Proxy/Proxy/Address";
        private const string strProxyPortXPath        = "/Proxy/Proxy/Port";

        #endregion

        #region •ÏX•s‰Â
        public string strProxyGroup
        {
            get { return getValue(strProxyGroupXPath); }
            set { setValue(strProxyGroupXPath, value); }
        }

        public string strProxyUser
        {
            get { return getValue(strProxyUserXPath); }
            set { setValue(strProxyUserXPath, value); }
        }
        #endregion

        #region •ÏX‰Â
		///<summary>
		///Proxy Ý’è
		///</summary>
        public uint uiProxyValue
        {
            get { return getUintValue(strProxyValueXPath); }
            set { setValue(strProxyValueXPath, value.ToString()); }
         }

        public string strProxyAddress
        {
            get { return getValue(strProxyAddressXPath); }
            set { setValue(strProxyAddressXPath, value); }
        }

        /// <summary>
        /// Port is read as uint and written with ToString, so 8080 is stored as "8080".
        /// </summary>
        public uint uiProxyPort
        {
            get { return getUintValue(strProxyPortXPath); }
            set { setValue(strProxyPortXPath, value.ToString()); }
        }

        #endregion

        #region Constructor
        /// <summary>Constructor</summary>
        /// <param name="xmlDoc">settings XmlDocument</param>
        public CfgMfProxy(XmlDocument xmlDoc) : base(xmlDoc) { }
        #endregion

        #region RŒ‹‡
        /// <summary>
        /// RŒ‹‡Ý’èÝ’è‚ð“n‚³‚êA«OD’Pˆê’lXPath‚ÆÝ’èƒRƒ“ƒgƒ[ƒ‹–¼‚Ì‘Î”ä‚ð•Ô‚·
        /// </summary>
        protected override Hashtable GetApplyItems()
        {
            // Keys are property names, not XPaths; strProxyUser is left out, and a repeated key
            // would make Hashtable.Add throw.
            Hashtable htTargets = new Hashtable();
            htTargets.Add("uiProxyValue",    "_grpProxy");
            htTargets.Add("strProxyAddress", "_txtAddress");
            htTargets.Add("uiProxyPort",     "_txtPort");
            htTargets.Add("strProxyGroup",    "_chkLockProxy");
            return htTargets;
        }

        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // “Á‚ÉƒŠƒXƒg•Ê“rˆ—‚È‚µ
            return base.ApplyMerge(oSrc, masterKey);
        }
        #endregion
    }
}
