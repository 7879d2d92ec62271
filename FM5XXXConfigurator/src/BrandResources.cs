/*
 * Lazily loads an optional Brand.dll from the application base directory and exposes its "Brand"
 * resources. When the assembly or a string is missing, it falls back to an empty main title. The
 * first ResourceManager access makes the load attempt, and later accesses return the cached
 * manager or null without checking the disk again.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Globalization;
using Jalterex.Logging;

namespace FM5XXXConfigurator
{
    /// <summary>
    /// Provides access to brand resources.
    /// </summary>
    internal class BrandResources
    {
        private BrandResources()
        {
        }

        /// <summary>
        /// Set after the first attempt whether or not it succeeded, so a missing or failing
        /// Brand.dll is not retried on each access.
        /// </summary>
        static bool _resourceLoaded = false;

        static ResourceManager _resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceLoaded == false &&
                    ReferenceEquals(_resourceMan, null))
                {
                    string assemblyPath = System.IO.Path.Combine(
                        AppDomain.CurrentDomain.BaseDirectory,
                        "Brand.dll");

                    if (System.IO.File.Exists(assemblyPath))
                    {
                        Assembly brandAssembly = null;

                        try
                        {
                            brandAssembly = Assembly.LoadFile(assemblyPath);
                        }
                        catch (Exception ex)
                        { 
                            var log = LogManager.GetLogger(typeof(BrandResources));
                            log.Error("BrandResources.ResourceManager", ex);
                        }

                        if (!ReferenceEquals(brandAssembly, null))
                        {
                            // Looks up resources named "Brand" inside the loaded assembly; null
                            // selects the default resource set type.
                            _resourceMan = new System.Resources.ResourceManager(
                                "Brand",
                                brandAssembly,
                                null);
                        }
                    }

                    _resourceLoaded = true;
                }
                return _resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get
            {
                return System.Globalization.CultureInfo.CurrentUICulture;
            }
        }

        internal static string MainTitle
        {
            get
            {
                string s = null;

                // The assignment inside the condition fetches the string only once; a missing
                // manager and a missing key both give an empty string, never null.
                if (ResourceManager == null ||
                    (s = ResourceManager.GetString("MainForm_Title", Culture)) == null)
                {
                    s = string.Empty;
                }

                return s;
            }
        }
    }
}
