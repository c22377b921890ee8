/*
 * Keeps two user-interface settings, the last browsed file path and the last configuration tab,
 * and stores them as XML. Save writes the current instance to a file. Load reads a new instance
 * from a file, then copies its values into this one through Copy. The object a caller already
 * holds is therefore updated in place rather than replaced. Failures in either direction reach the
 * caller as OrderLabManagerException.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.IO;


using fenvavik.utils.Diagnostic;
using fenvavik.OrderLabManager;
using fenvavik.utils;

namespace fenvavik.OrderLabManagerConfig
{
    [XmlRootAttribute("ApplicationConfig", Namespace = "", IsNullable = true)]
    public class ApplicationConfig
    {
        #region Fields

        private String lastbrowserfilepath;

        private String lastconfigtab;

        #endregion

        #region Constructors

        public ApplicationConfig()
        {
            // LastConfigTab is not set here, so it stays null until it is assigned or loaded.
            lastbrowserfilepath = "";
        }

        #endregion

        #region Properties


        [XmlElement("LastBrowserFilePath")]
        public String LastBrowserFilePath
        {
            get { return lastbrowserfilepath; }
            set { lastbrowserfilepath = value; }
        }

        [XmlElement("LastConfigTab")]
        public String LastConfigTab
        {
            get { return lastconfigtab; }
            set { lastconfigtab = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Change the configuration source by other configuration
        /// </summary>
        /// <param name="other">The new configuration</param>
        public void Copy(ApplicationConfig other)
        {
            // A null source leaves every current value unchanged; Load relies on this when reading
            // fails.
            if (other == null)
                return;

        
            LastBrowserFilePath = other.LastBrowserFilePath;
            LastConfigTab = other.LastConfigTab;

        }


        /// <summary>
        /// Save current configuration.
        /// </summary>
        /// <param name="output">The output file for the configuration file.</param>
        public void Save(String output)
        {
            try
            {
                // StreamWriter creates the file or overwrites an existing one, so each save
                // replaces the whole previous content.
                using (TextWriter writer = new StreamWriter(output))
                {
                    XmlSerializer xlmS = new XmlSerializer(typeof(ApplicationConfig));
                    xlmS.Serialize(writer, this);
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                throw new OrderLabManagerException(
                    "Ocurrió un error guardando la configuración", ex);
            }
        }


        /// <summary>
        /// Load a new configuration from a file.
        /// </summary>
        /// <param name="filename">Source file.</param>
        public void Load(String filename)
        {
            ApplicationConfig config = null;

            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open))
                {
                    try
                    {
                        XmlSerializer xS = new XmlSerializer(typeof(ApplicationConfig));
                        config = (ApplicationConfig)xS.Deserialize(fs);
                    }
                    catch (Exception ex)
                    {
                        // The outer handler below catches this exception as well, so a parse
                        // failure reaches the caller wrapped twice, with the deserializer's error
                        // as the innermost cause.
                        throw new OrderLabManagerException(
                            "Error leyendo archivo de configuración interna", ex);
                    }
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                throw new OrderLabManagerException(
                    "Error abriendo archivo de configuración interna", ex);
            }
            finally
            {
                // This runs even after a failure; config is then still null, and Copy returns
                // without changing anything.
                Copy(config);
            }
        }
        #endregion
    }
}
