using System;
using System.Collections;
using System.Xml;

namespace OptionManagement
{
	public class CfgWfFootPedalRS31 : CfgElementBase
	{
		private const string FootPedalXPath = @"/FootPedal";		

		/// <xref cref="Model" />
		private const string FootPedalModelXPath = @"/FootPedal/@model";
		/// <xref cref="PedalOperationXPath" />
		private const string PedalOperationXPath = @"/FootPedal/PedalOperation";

		private const string TopXPath = @"/FootPedal/Top";

		private const string TopContinuousXPath = @"/FootPedal/Top/@continuous";
		private const string TopShortXPath = @"/FootPedal/Top/@short";

		private const string LeftXPath = @"/FootPedal/Left";

		private const string LeftContinuousXPath = @"/FootPedal/Left/@continuous";
		private const string LeftShortXPath = @"/FootPedal/Left/@short";

		private const string RightXPath = @"/FootPedal/Right";

		private const string RightContinuousXPath = @"/FootPedal/Right/@continuous";
		private const string RightShortXPath = @"/FootPedal/Right/@short";

		private const string CenterXPath = @"/FootPedal/Center";

		private const string CenterContinuousXPath = @"/FootPedal/Center/@continuous";
		private const string CenterShortXPath = @"/FootPedal/Center/@short";

		/// <summary>
		/// Model Name
		/// </summary>
		public string Model
		{
			get
			{
				return this.getValue(FootPedalModelXPath);
			}
		}

		/// <summary>
		/// Pedal Operation Set
		/// </summary>
		public UInt32 PedalOperation
		{
			get
			{
				return this.getUintValue(PedalOperationXPath);
			}
			set
			{
				this.setValue(PedalOperationXPath, value.ToString());
			}
		}

		/// <summary>
		/// An operation mode in which a user presses and holds the top pedal.
		/// </summary>
		public UInt32 TopContinuous
		{
			get
			{
				return this.getUintValue(TopContinuousXPath);
			}
			set
			{
				this.setValue(TopContinuousXPath, value.ToString());
			}
		}

		/// <summary>
		/// An operation mode in which a user presses the top pedal briefly.
		/// </summary>
		public UInt32 TopShort
		{
			get
			{
				return this.getUintValue(TopShortXPath);
			}
			set
			{
				this.setValue(TopShortXPath, value.ToString());
			}
		}

		/// <summary>
		/// An operation mode in which a user presses and holds the left pedal.
		/// </summary>
		public UInt32 LeftContinuous
		{
			get
			{
				return this.getUintValue(LeftContinuousXPath);
			}
			set
			{
				this.setValue(LeftContinuousXPath, value.ToString());
			}
		}

		/// <summary>
		/// An operation mode in which a user presses the left pedal briefly.
		/// </summary>
		public UInt32 LeftShort
		{
			get
			{
				return this.getUintValue(LeftShortXPath);
			}
			set
			{
				this.setValue(LeftShortXPath, value.ToString());
			}
		}

		/// <summary>
		/// An operation mode in which a user presses and holds the right pedal.
		/// </summary>
		public UInt32 RightContinuous
		{
			get
			{
				return this.getUintValue(RightContinuousXPath);
			}
			set
			{
				this.setValue(RightContinuousXPath, value.ToString());
			}
		}

		/// <summary>
		/// An operation mode in which a user presses the right pedal briefly.
		/// </summary>
		public UInt32 RightShort
		{
			get
			{
				return this.getUintValue(RightShortXPath);
			}
			set
			{
				this.setValue(RightShortXPath, value.ToString());
			}
		}

		/// <summary>
		/// An operation mode in which a user presses and holds the center pedal.
		/// </summary>
		public UInt32 CenterContinuous
		{
			get
			{
				return this.getUintValue(CenterContinuousXPath);
			}
			set
			{
				this.setValue(CenterContinuousXPath, value.ToString());
			}
		}

		/// <summary>
		/// An operation mode in which a user presses the center pedal briefly.
		/// </summary>
		public UInt32 CenterShort
		{
			get
			{
				return this.getUintValue(CenterShortXPath);
			}
			set
			{
				this.setValue(CenterShortXPath, value.ToString());
			}
		}		

        /// <summary>
        /// Initializes the <see cref="CfgWfFootPedalRS31" /> class
        /// from the specified XML document.
        /// </summary>		
		public CfgWfFootPedalRS31(XmlDocument xmlDoc) : base(xmlDoc)
		{

		}

		protected override Hashtable GetApplyItems()
		{
			Hashtable swElement = new Hashtable();
			swElement.Add("PedalOperation", "cboPedalOperation");
			swElement.Add("TopContinuous", "cboTopContinuous");
			swElement.Add("TopShort", "cboTopShort");
			swElement.Add("LeftContinuous", "cboLeftContinuous");
			swElement.Add("LeftShort", "cboLeftShort");
			swElement.Add("RightContinuous", "cboRightContinuous");
			swElement.Add("RightShort", "cboRightShort");
			swElement.Add("CenterContinuous", "cboCenterContinuous");
			swElement.Add("CenterShort", "cboCenterShort");

			return swElement;
		}

        /// <summary>
        /// Calls the base class
        /// </summary>
        /// <param name="oSrc"></param>
        /// <param name="masterKey"></param>
        /// <returns>
        /// true : When it succeeds
        /// false : When it fails
        /// </returns>
		public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
		{
			return base.ApplyMerge(oSrc, masterKey);
		}
        		
	}
}
