/*
 * Opens with write access the per-user key Software\<super_category>\<ProductRegistryKey>,
 * creating any missing level, and returns it to the caller, who must close it. It returns null if
 * the Software key cannot be opened.
 */
using Microsoft.Win32;

namespace DataScraper
{
    class GlobalRegistry
    {
        internal static RegistryKey OpenRegistry()
        {
            RegistryKey RegistryParent = Registry.CurrentUser, RetRegistryParent = null,RegistryRoot = null;
            try
            {
               
                RegistryRoot = RegistryParent.OpenSubKey("Software", true);

                if (RegistryRoot == null)
                    return null;

                RetRegistryParent = RegistryRoot.OpenSubKey(GlobalVariables.super_category, true);
                if (RetRegistryParent == null)
                    RetRegistryParent = RegistryRoot.CreateSubKey(GlobalVariables.super_category);

                // The Software key is closed here. RegistryRoot is then reused for the category
                // key, so the finally block closes that key and not the Software key.
                RegistryRoot.Close();
                RegistryRoot = RetRegistryParent;
                RetRegistryParent = RegistryRoot.OpenSubKey(GlobalVariables.ProductRegistryKey, true);
                if (RetRegistryParent == null)
                    RetRegistryParent = RegistryRoot.CreateSubKey(GlobalVariables.ProductRegistryKey);
                

                return RetRegistryParent;
            }
            finally
            {
                // This runs both on return and when an exception escapes, because nothing here
                // catches it.
                if (RegistryRoot != null)
                    RegistryRoot.Close();
               
            }
           
        }

    }
}
