/*
 * Holds one static glossary instance for TM strings. Initialize loads it from a location and a
 * language, and GetString then looks up text by numeric ID.
 */
using GlossaryLibrary;

namespace Notification
{
	/// <summary>
	/// Gloss Wrapper クラス<br/>
	/// </summary>
	internal class GlossaryWrapperTM
	{
		/// <summary>
		/// コンストラクタの使用を禁止
		/// </summary>
		private GlossaryWrapperTM()
		{
		}

		/// <summary>
		/// Gloss情報初期化処理
		/// </summary>
		/// <param name="loc">Gloss情報のパス</param>
		/// <param name="lang">Gloss情報言語</param>
		/// <returns>true:成功 false:失敗</returns>
		internal static bool Initialize( string loc, string lang )
		{
			bool result = false;
			GlossaryLibrary.OlyDataKeep.GlossaryResult glossResult = OlyDataKeep.GlossaryResult.GlossNotFound;

			// Each call replaces the instance held before, so strings loaded by an earlier call
			// are discarded.
			instance = new OlyDataKeep();

			if( instance != null )
			{
				glossResult = instance.OlyCreateGlossInstance( loc, lang );
			}

			// GlossNotFound, NoEntryFound and EntryFound all count as success; any other result
			// returns false, although the new instance stays in place.
			switch( glossResult )
			{
			case OlyDataKeep.GlossaryResult.GlossNotFound:
			case OlyDataKeep.GlossaryResult.NoEntryFound:
			case OlyDataKeep.GlossaryResult.EntryFound:
				result = true;
				break;
			}

			return result;
		}

		/// <summary>
		/// 文字列IDから文字列を取得する
		/// </summary>
		/// <param name="id">文字列ID</param>
		/// <returns>対応する文字列 取得できない場合空文字列</returns>
		internal static string GetString( int id )
		{
			if( instance == null )
			{
				// Before Initialize has run, callers get an empty string rather than null.
				return "";
			}

			return instance.GetDataString( id );
		}

		/// <summary>
		/// Gloss用インスタンス
		/// </summary>
		private static api instance;
	}
}
