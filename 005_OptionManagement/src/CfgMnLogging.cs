/*
 * Exposes the Logging section of an XML options document as typed properties, one for each fixed
 * XPath. Each getter and setter goes straight through the CfgElementBase helpers getValue,
 * getUintValue and setValue, so the class keeps no copy of the values and every read reflects the
 * document as it is now. Numeric settings are stored as decimal text. GetApplyItems pairs a subset
 * of the properties with form control names, and ApplyMerge leaves merging entirely to the base
 * class.
 */
using System;
using System.Xml;
using System.Collections;

namespace OptionManagement
{
	//=====================================================================================
	/// <summary>
	/// オプションチェック(Loggin)：詳細情報格納クラス
	/// </summary>
	//=====================================================================================
	public class CfgMnLogging : CfgElementBase
	{
		#region Member Constant

		private const string strUserOperationXPath = "/Logging/UserOperation/OperationLogging";
		private const string strUserOperationGroupXPath = "/Logging/UserOperation/@group";
		private const string strUserOperationUserXPath = "/Logging/UserOperation/@fixed";
		private const string strLocationXPath = "/Logging/UserOperation/LogFileLocation";
		private const string strFileNamePrefixXPath = "/Logging/UserOperation/LogFileNamePrefix";
		private const string strFileNameSuffixXPath = "/Logging/UserOperation/LogFileNameSuffix";
		private const string strEncryptionGroupXPath = "/Logging/Encryption/@group";
		private const string strEncryptionUserXPath = "/Logging/Encryption/@fixed";
		private const string strEncryptionXPath = "/Logging/Encryption/EncryptionLogging";
		private const string strEncryptionLogFileXPath = "/Logging/Encryption/EncryptionLogFile";

		#endregion Member Constant

		#region Member

		public string strUserOperationGroup
		{
			get { return getValue( strUserOperationGroupXPath ); }
			set{ setValue( strUserOperationGroupXPath, value ); }
		}

		public string strUserOperationUser
		{
			get { return getValue( strUserOperationUserXPath ); }
			set{ setValue( strUserOperationUserXPath, value ); }
		}

		/// <summary>
		/// Stored as decimal text: assigning 1 writes "1", and the getter parses it back through
		/// getUintValue.
		/// </summary>
		public UInt32 uiUserOperation
		{
			get { return getUintValue( strUserOperationXPath ); }
			set{ setValue( strUserOperationXPath, value.ToString() ); }
		}

		public string strLocation
		{
			get { return getValue( strLocationXPath ); }
			set{ setValue( strLocationXPath, value ); }
		}

		public string strFileNamePrefix
		{
			get { return getValue( strFileNamePrefixXPath ); }
			set{ setValue( strFileNamePrefixXPath, value ); }
		}

		public string strFileNameSuffix
		{
			get { return getValue( strFileNameSuffixXPath ); }
			set{ setValue( strFileNameSuffixXPath, value ); }
		}

		public string strEncryptionGroup
		{
			get { return getValue( strEncryptionGroupXPath ); }
			set{ setValue( strEncryptionGroupXPath, value ); }
		}

		public string strEncryptionUser
		{
			get { return getValue( strEncryptionUserXPath ); }
			set{ setValue( strEncryptionUserXPath, value ); }
		}

		public UInt32 uiEncryption
		{
			get { return getUintValue( strEncryptionXPath ); }
			set{ setValue( strEncryptionXPath, value.ToString() ); }
		}

		public string strLogFile
		{
			get { return getValue( strEncryptionLogFileXPath ); }
			set{ setValue( strEncryptionLogFileXPath, value ); }
		}

		#endregion Member

		#region Constructor / Destructor
		/// <summary>
		/// All state lives in xmlDoc, held by the base class, so two instances built on the same
		/// document see each other's writes.
		/// </summary>
		public CfgMnLogging( XmlDocument xmlDoc ) : base( xmlDoc )
		{
		}

		#endregion Constructor / Destructor
		
		#region Method

		/// <summary>
		/// 本クラスの内部データを、親フォームのオプションテーブルにセットする。
		/// </summary>
		protected override Hashtable GetApplyItems()
		{
			// Keys are property names of this class and values are control names. Only the two
			// encryption settings are listed, so the user-operation properties and
			// strEncryptionGroup/strEncryptionUser are left out of whatever the base does with
			// this table.
			Hashtable apply = new Hashtable();
			
			apply.Add( "uiEncryption", "chkEnableEncryption" );
			apply.Add( "strLogFile", "txtLogFileName" );

			return ( apply );
		}

		/// <summary>
		/// 本クラスの内部データを、親クラスのオプションテーブルにセットする。
		/// </summary>
		/// <param name="oSrc">セット元のデータ</param>
		/// <param name="masterKey">処理対象のオブジェクトHashTable</param>
		/// <returns>True:処理完了</returns>
		public override bool ApplyMerge( CfgElementBase oSrc, Hashtable masterKey )
		{
			// No step specific to this class; the result is whatever CfgElementBase.ApplyMerge
			// returns.
			return ( base.ApplyMerge( oSrc, masterKey ) );
		}

		#endregion Method
	}
}
