using System;
using System.Drawing;

namespace SOLLATRA.GUIResourceLib
{
	/// <summary>
	/// Access to GUI Resource Library.
	/// </summary>
    public class Accessor
    {
        private Accessor()
        {
        }

		/// <summary>
		/// Get string resource from resource file.
		/// </summary>
		/// <param name="name">Name of string resource</param>
		/// <returns>String resource</returns>
        public static string GetString(string name)
        {
            object targetResource;

            targetResource = Properties.Resources.ResourceManager.GetObject(name, Properties.Resources.Culture);

            if (targetResource == null)
            {
                return (null);
            }

            if (!(targetResource is System.String))
            {
                return (null);
            }
            else
            {
                return ((string)targetResource);
            }
        }

		/// <summary>
		/// Get string resource from resource file.
		/// And remove access key '&'
		/// </summary>
		/// <param name="name">Name of string resource</param>
		/// <returns>String resource</returns>
        public static string GetStringReplace(string name)
        {
            string targetResource;

            targetResource = GetString(name);
            if (targetResource == null)
            {
                return (targetResource);
            }

            if (targetResource.IndexOf('&') == -1)
            {
                return (targetResource);
            }
            else
            {
                string strRep;

                strRep =  targetResource.Replace("&", "");
                return (strRep);
            }
        }

		/// <summary>
		/// Get image resource from resource file.
		/// </summary>
		/// <param name="name">Name of image resource</param>
		/// <returns>Image resource</returns>
        public static Image GetImage(string name)
        {
            object targetResource;

            targetResource = Properties.Resources.ResourceManager.GetObject(name, Properties.Resources.Culture);

            if (targetResource == null)
            {
                return (null);
            }

            if (!(targetResource is System.Drawing.Image))
            {
                return (null);
            }
            else
            {
                return ((Image)targetResource );
            }
        }

		/// <summary>
		/// Get icon resource from resource file.
		/// </summary>
		/// <param name="name">Name of icon resource</param>
		/// <returns>Icon resource</returns>
        public static Icon GetIcon(string name)
        {
            object targetResource;

            targetResource = Properties.Resources.ResourceManager.GetObject(name, Properties.Resources.Culture);

            if (targetResource == null)
            {
                return (null);
            }

            if (!(targetResource is System.Drawing.Icon))
            {
                return (null);
            }
            else
            {
                return ((Icon)targetResource);
            }
        }
    }
}
