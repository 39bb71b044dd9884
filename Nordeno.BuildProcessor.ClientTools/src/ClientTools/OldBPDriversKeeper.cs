/*
 * Loads the driver database once per process from an embedded XML resource and keeps the
 * deserialized container for all callers.
 */
using System;
using System.Linq;

namespace Nordeno.BuildProcessor.ClientTools 
{
    internal class OldBPDriversKeeper
    {
        #region Public properties

        public OldBPDriversDataContainer OldBPDriversDataContainer { get; private set; }

        #endregion

        #region Static block

        private const string BPDatabaseXmlFileName = "BPDatabase.xml";

        static object _locker = new object();
        static OldBPDriversKeeper _instance = null;

        #endregion

        #region Public methods

        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance is built, and
        /// the inner check stops two threads that both saw null from loading twice.
        /// </summary>
        public static OldBPDriversKeeper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_locker)
                    {
                        if (_instance == null)
                        {
                            _instance = new OldBPDriversKeeper();
                        }
                    }
                }

                return _instance;
            }
        }

        #endregion

        #region Private constructors

        private OldBPDriversKeeper()
        {
            var assembly = System.Reflection.Assembly.GetAssembly(GetType());
            // First throws InvalidOperationException when no resource name ends with
            // BPDatabase.xml, ignoring case; if several do, the first listed is used.
            string resourceName = assembly.GetManifestResourceNames().First(n => n.EndsWith(BPDatabaseXmlFileName, StringComparison.OrdinalIgnoreCase));
            var resStream = assembly.GetManifestResourceStream(resourceName);
            OldBPDriversDataContainer = XmlIO.LoadObjectFromStream<OldBPDriversDataContainer>(resStream);
        }

        #endregion
    }
}
