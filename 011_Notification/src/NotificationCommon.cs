/*
 * Finds the client program to start and wraps a lazily created file logger.
 * GetClientApplicationPath picks an install key and an executable name from the mode. It reads the
 * install folder from the key's Path value under HKEY_LOCAL_MACHINE and keeps the combined path
 * only if that file exists. Otherwise it tries the same name beside the running executable, and it
 * returns null when that file is missing too. OutLog creates one shared logger on first use, tags
 * every entry with the caller's type and method name, and the lookup reports its registry errors
 * through it.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace Notification
{
    /// <summary>
    /// 通知関連の共通クラス
    /// </summary>
    internal static class NotificationCommon
    {
        /// <summary>
        /// クライアントアプリケーションパス取得
        /// </summary>
        /// <returns>クライアントアプリケーションパスを返す</returns>
        internal static string GetClientApplicationPath(Mode mode)
        {
            // レジストリからクライアントアプリケーションパスを取得
            string path = string.Empty;
            string clientapp = string.Empty;

            // Each mode sets both the registry key and the file name to look for, for example
            // Mode.DM gives the Dictation Module install key and DictationModule.exe; only Mode.TM
            // and Mode.DM set them.
            switch (mode)
            {
                case Mode.TM:
                    path = @"SOFTWARE\Minoza\ODMSR6\Transcription Module\Install";
                    clientapp = "TranscriptionModule.exe";
                    break;
                case Mode.DM:
                    path = @"SOFTWARE\Minoza\ODMSR6\Dictation Module\Install";
                    clientapp = "DictationModule.exe";
                    break;
            }

            string filepath = null;
            // Registry access sits inside try so that a denied key or a non-string Path value is
            // logged and the method moves on to the executable-folder search instead of throwing.
            try
            {
                string name = Path.GetFileName(System.Windows.Forms.Application.ExecutablePath);

                RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path);
                if ( reg != null )
                {
                    // A missing Path value yields the empty-string default, which the length check
                    // below treats the same as a missing key.
                    filepath = (string)reg.GetValue("Path", "");
                    reg.Close();
                }    
            }
            catch ( Exception e )
            {
                OutLog.Error( System.Reflection.MethodInfo.GetCurrentMethod(), "", e );
            }

            // A registry folder is accepted only when the executable really exists there: Path
            // "C:\Apps" with Mode.DM gives "C:\Apps\DictationModule.exe", and if that file is
            // absent the result resets to null so the fallback runs.
            if( filepath != null && filepath.Length > 0 )
            {
                filepath = Path.Combine( filepath, clientapp );
                if ( !File.Exists(filepath) )
                {
                    filepath = null;
                }
            }
            else
            {
                // An empty registry value becomes null, so the single null test below decides
                // whether to fall back.
                filepath = null;
            }

            // レジストリで取得できなかった場合、起動実行パスを検索
            if( filepath == null )
            {
                // The fallback looks in the running executable's folder, for example
                // "D:\Tool\Notify.exe" leads to a check of "D:\Tool\DictationModule.exe"; callers
                // must handle a null result when this file is missing too.
                filepath = Path.Combine( Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), clientapp );
                if ( !File.Exists( filepath ) )
                {
                    filepath = null;
                }
            }

            return filepath;
        }

    }

    /// <summary>
    /// ログクラス
    /// </summary>
    internal class OutLog
    {
        /// <summary>
        /// Shared by all OutLog calls and filled by Init on first use; while it stays null, every
        /// log call is skipped without error.
        /// </summary>
        private static SOLLATRA.DSSLogger.IDssLog logging = null;

        private OutLog()
        {
        }

        /// <summary>
        /// Every overload follows one pattern: ensure the logger exists, then pass the given
        /// method's declaring type name and method name as the entry's source, so callers supply
        /// MethodInfo.GetCurrentMethod() as the registry lookup does.
        /// </summary>
        internal static void Debug( System.Reflection.MethodBase method, string message )
        {
            Init();
            if( logging != null )
            {
                logging.Debug( method.DeclaringType.Name, method.Name, message );
            }
        }
        
        internal static void Debug( System.Reflection.MethodBase method, string message, System.Exception exception )
        {
            Init();
            if( logging != null )
            {
                logging.Debug( method.DeclaringType.Name, method.Name, message, exception );
            }
        }
        
        /// <summary>
        /// The format and args are passed through as given rather than formatted here.
        /// </summary>
        internal static void Debug( System.Reflection.MethodBase method, string format, params object[] args )
        {
            Init();
            if( logging != null )
            {
                logging.Debug( method.DeclaringType.Name, method.Name, format, args );
            }
        }

        internal static void Info( System.Reflection.MethodBase method, string message )
        {
            Init();
            if( logging != null )
            {
                logging.Info( method.DeclaringType.Name, method.Name, message );
            }
        }
        
        internal static void Info( System.Reflection.MethodBase method, string message, System.Exception exception )
        {
            Init();
            if( logging != null )
            {
                logging.Info( method.DeclaringType.Name, method.Name, message, exception );
            }
        }
        
        internal static void Info( System.Reflection.MethodBase method, string format, params object[] args )
        {
            Init();
            if( logging != null )
            {
                logging.Info( method.DeclaringType.Name, method.Name, format, args );
            }
        }

        internal static void Warn( System.Reflection.MethodBase method, string message )
        {
            Init();
            if( logging != null )
            {
                logging.Warn( method.DeclaringType.Name, method.Name, message );
            }
        }
        
        internal static void Warn( System.Reflection.MethodBase method, string message, System.Exception exception )
        {
            Init();
            if( logging != null )
            {
                logging.Warn( method.DeclaringType.Name, method.Name, message, exception );
            }
        }
        
        internal static void Warn( System.Reflection.MethodBase method, string format, params object[] args )
        {
            Init();
            if( logging != null )
            {
                logging.Warn( method.DeclaringType.Name, method.Name, format, args );
            }
        }

        internal static void Error( System.Reflection.MethodBase method, string message )
        {
            Init();
            if( logging != null )
            {
                logging.Error( method.DeclaringType.Name, method.Name, message );
            }
        }
        
        internal static void Error( System.Reflection.MethodBase method, string message, System.Exception exception )
        {
            Init();
            if( logging != null )
            {
                logging.Error( method.DeclaringType.Name, method.Name, message, exception );
            }
            
        }
        
        internal static void Error( System.Reflection.MethodBase method, string format, params object[] args )
        {
            Init();
            if( logging != null )
            {
                logging.Error( method.DeclaringType.Name, method.Name, format, args );
            }
        }

        internal static void Fatal( System.Reflection.MethodBase method, string message )
        {
            Init();
            if( logging != null )
            {
                logging.Error( method.DeclaringType.Name, method.Name, message );
            }
        }
        
        internal static void Fatal( System.Reflection.MethodBase method, string message, System.Exception exception )
        {
            Init();
            if( logging != null )
            {
                logging.Error( method.DeclaringType.Name, method.Name, message, exception );
            }
        }
        
        internal static void Fatal( System.Reflection.MethodBase method, string format, params object[] args )
        {
            Init();
            if( logging != null )
            {
                logging.Error( method.DeclaringType.Name, method.Name, format, args );
            }
        }

        /// <summary>
        /// Applies the same lazy creation before returning the shared logger, which is null if none
        /// could be created.
        /// </summary>
        internal static SOLLATRA.DSSLogger.IDssLog Log 
        {
            get
            {
                Init();
                return logging;
            }
        }

        /// <summary>
        /// The logger is requested only while the field is null, so after it is created every later
        /// call reuses that instance, and a null result is requested again on the next call.
        /// </summary>
        private static void Init()
        {
            if( logging == null )
            {
                logging = SOLLATRA.DSSLogger.LogManager.GetFileLogger( SOLLATRA.DSSLogger.ComponentType.NotificationManager );
            }
        }
    }

}
