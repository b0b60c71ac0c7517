/*
 * Maps the pedal customization section of an XML options document onto properties. There is a
 * group and a fixed attribute for the whole section. Each of the four pedal positions, Top, Left,
 * Right and Center, has a select value plus speedControl and noiseCancel attributes. Select is
 * handled as an unsigned integer and the other two as plain strings, all through the inherited
 * getValue, getUintValue and setValue with absolute XPaths. GetApplyItems pairs thirteen of these
 * properties with control-style names, and ApplyMerge passes straight through to the base merge.
 */
using System.Xml;

namespace OptionManagement
{
    public class CfgDvElmtPedalCustomForRS31 : CfgDvElement
    {
        /// <summary>
        /// These are section-wide attributes on PedalCustomize. The property named User reads and
        /// writes the fixed attribute.
        /// </summary>
        private const string PedalCustomGroupXPath =  "/Element/PedalCustomize/@group";
        private const string PedalCustomUserXPath =  "/Element/PedalCustomize/@fixed";

        /// <summary>
        /// Each position has three attributes on its own element: select, speedControl and
        /// noiseCancel. The same triple repeats below for Left, Right and Center, with only the
        /// element name changing.
        /// </summary>
        private const string PedalCustomTopXPath =  "/Element/PedalCustomize/Top/@select";
        private const string PedalCustomTopSpeedControlXPath =  "/Element/PedalCustomize/Top/@speedControl";
        private const string PedalCustomTopNoiseCancelXPath =  "/Element/PedalCustomize/Top/@noiseCancel";
        
        private const string PedalCustomLeftXPath =  "/Element/PedalCustomize/Left/@select";
        private const string PedalCustomLeftSpeedControlXPath =  "/Element/PedalCustomize/Left/@speedControl";
        private const string PedalCustomLeftNoiseCancelXPath =  "/Element/PedalCustomize/Left/@noiseCancel";
        
        private const string PedalCustomRightXPath = "/Element/PedalCustomize/Right/@select";
        private const string PedalCustomRightSpeedControlXPath = "/Element/PedalCustomize/Right/@speedControl";
        private const string PedalCustomRightNoiseCancelXPath = "/Element/PedalCustomize/Right/@noiseCancel";
        
        private const string PedalCustomCenterXPath = "/Element/PedalCustomize/Center/@select";
        private const string PedalCustomCenterSpeedControlXPath = "/Element/PedalCustomize/Center/@speedControl";
        private const string PedalCustomCenterNoiseCancelXPath = "/Element/PedalCustomize/Center/@noiseCancel";




        /// <summary>
        /// Pedal customize group
        /// </summary>
        public string PedalCustomizeGroup
        {
            get { return this.getValue(PedalCustomGroupXPath); }
            set {this.setValue(PedalCustomGroupXPath,value);}
        }


        /// <summary>
        /// Pedal customize user
        /// </summary>
        public string PedalCustomizeUser
        {
            get { return this.getValue(PedalCustomUserXPath); }
            set { this.setValue(PedalCustomUserXPath, value); }
        }


        /// <summary>
        /// PedalCustomizeTop
        /// </summary>
        public uint PedalCustomizeTop
        {
            // Numeric select value for the top pedal. The setter stores its decimal text, so 2 is
            // written as "2", and the getter reads it back through getUintValue.
            get { return this.getUintValue(PedalCustomTopXPath); }
            set { this.setValue(PedalCustomTopXPath, value.ToString()); }
        }


        /// <summary>
        /// PedalCustom Top SpeedControl
        /// </summary>
        public string PedalCustomTopSpeedControl
        {
            get
            {
                // No parsing is done here. The attribute text is handed over as getValue returns
                // it, unlike the select value, which goes through getUintValue.
                return this.getValue(PedalCustomTopSpeedControlXPath);
            }
            set
            {
                // The value is stored as given, with no check against a list of allowed entries.
                this.setValue(PedalCustomTopSpeedControlXPath, value);
            }
        }


        /// <summary>
        /// PedalCustom Top Noisecancel
        /// </summary>
        public string PedalCustomTopNoiseCancel
        {
            get
            {
                return this.getValue(PedalCustomTopNoiseCancelXPath);
            }
            set
            {
                this.setValue(PedalCustomTopNoiseCancelXPath, value);
            }
        }



        /// <summary>
        /// PedalCustomize Left
        /// </summary>
        public uint PedalCustomizeLeft
        {
            // Follows the same uint pattern as PedalCustomizeTop, on the Left element's select
            // attribute.
            get { return this.getUintValue(PedalCustomLeftXPath); }
            set { this.setValue(PedalCustomLeftXPath, value.ToString()); }
        }


        /// <summary>
        /// Pedalcustom Left SpeedControl
        /// </summary>
        public string PedalCustomLeftSpeedControl
        {
            get
            {
                // Left-pedal string attribute, read and written without conversion like its Top
                // counterpart.
                return this.getValue(PedalCustomLeftSpeedControlXPath);
            }
            set
            {
                this.setValue(PedalCustomLeftSpeedControlXPath, value);
            }
        }


        /// <summary>
        /// Pedalcustom Left Noisecancel
        /// </summary>
        public string PedalCustomLeftNoiseCancel
        {
            get
            {
                return this.getValue(PedalCustomLeftNoiseCancelXPath);
            }
            set
            {
                this.setValue(PedalCustomLeftNoiseCancelXPath, value);
            }
        }



        /// <summary>
        /// PedalCustomize Right
        /// </summary>
        public uint PedalCustomizeRight
        {
            // Follows the same uint pattern as PedalCustomizeTop, on the Right element's select
            // attribute.
            get { return this.getUintValue(PedalCustomRightXPath); }
            set { this.setValue(PedalCustomRightXPath, value.ToString()); }
        }


        /// <summary>
        /// PedalCustom Right SpeedControl
        /// </summary>
        public string PedalCustomRightSpeedControl
        {
            get
            {
                // Right-pedal string attribute, read and written without conversion like its Top
                // counterpart.
                return this.getValue(PedalCustomRightSpeedControlXPath);
            }
            set
            {
                this.setValue(PedalCustomRightSpeedControlXPath, value);
            }
        }


        /// <summary>
        /// PedalCustom Right NoiseCancel
        /// </summary>
        public string PedalCustomRightNoiseCancel
        {
            get
            {
                return this.getValue(PedalCustomRightNoiseCancelXPath);
            }
            set
            {
                this.setValue(PedalCustomRightNoiseCancelXPath, value);
            }
        }



        /// <summary>
        /// PedalCustomize Center
        /// </summary>
        public uint PedalCustomizeCenter
        {
            // Follows the same uint pattern as PedalCustomizeTop, on the Center element's select
            // attribute.
            get { return this.getUintValue(PedalCustomCenterXPath); }
            set { this.setValue(PedalCustomCenterXPath, value.ToString()); }
        }


        /// <summary>
        /// PedalCustom Center SpeedControl
        /// </summary>
        public string PedalCustomCenterSpeedControl
        {
            get
            {
                // Center-pedal string attribute, read and written without conversion like its Top
                // counterpart.
                return this.getValue(PedalCustomCenterSpeedControlXPath);
            }
            set
            {
                this.setValue(PedalCustomCenterSpeedControlXPath, value);
            }
        }


        /// <summary>
        /// PedalCustom Center Noise
        /// </summary>
        public string PedalCustomCenterNoiseCancel
        {
            get
            {
                return this.getValue(PedalCustomCenterNoiseCancelXPath);
            }
            set
            {
                this.setValue(PedalCustomCenterNoiseCancelXPath, value);
            }
        }




        /// <summary>
        /// Only passes the document to CfgDvElement, and all the XPaths above are resolved against
        /// it.
        /// </summary>
        public CfgDvElmtPedalCustomForRS31(XmlDocument xmlDoc):base(xmlDoc){}


        protected override System.Collections.Hashtable GetApplyItems()
        {
            // The keys are exact property names of this class, so renaming a property means
            // changing its string here too, since nothing links the two at compile time.
            // Hashtable.Add throws ArgumentException on a repeated key, so each property can
            // appear only once.
            System.Collections.Hashtable hash = new System.Collections.Hashtable();
            hash.Add("PedalCustomizeTop","cboTop");
            hash.Add("PedalCustomTopSpeedControl", "cboTopSpeedControl");
            hash.Add("PedalCustomTopNoiseCancel", "cboTopNoiseCancel");
            
            hash.Add("PedalCustomizeLeft", "cboLeft");
            hash.Add("PedalCustomLeftSpeedControl","cboLeftSpeedControl");
            hash.Add("PedalCustomLeftNoiseCancel","cboLeftNoiseCancel");
            
            hash.Add("PedalCustomizeRight", "cboRight");
            hash.Add("PedalCustomRightSpeedControl","cboRightSpeedControl");
            hash.Add("PedalCustomRightNoiseCancel","cboRightNoiseCancel");
            
            hash.Add("PedalCustomizeCenter", "cboCenter");
            hash.Add("PedalCustomCenterSpeedControl", "cboCenterSpeedControl");
            hash.Add("PedalCustomCenterNoiseCancel","cboCenterNoiseCancel");
            
            // Only the group side of the lock is paired, with chkPedalCustomLock.
            // PedalCustomizeUser has no entry in this table.
            hash.Add("PedalCustomizeGroup","chkPedalCustomLock");

            return hash;
        }

        public override bool ApplyMerge(CfgElementBase oSrc, System.Collections.Hashtable masterKey)
        {
            // Forwards to the base merge and returns its result unchanged.
            return base.ApplyMerge(oSrc, masterKey);
        }
    }
}
