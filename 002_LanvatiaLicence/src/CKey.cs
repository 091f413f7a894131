/*
 * Builds and reads a licence key as XML: a password serial and a company serial, each made by
 * encrypting the text plus a 13-letter random master seed with the client key, followed by one
 * element per module. Serials and XML are cached in fields and built on first read, and setters
 * clear the caches they affect. The master seed is shared: assigning it, or adding a module,
 * pushes it into each module and from there into each key value, whose serials are encrypted with
 * it. On reading, the password serial must be checked first, because that is what recovers the
 * seed needed to decrypt module values.
 */
using System.Collections.Generic;
using System.Xml;

namespace Lanvatia.Licence
{
    public class CKey
    {
        #region Variables
        //private
        private CEncrypt m_Encrypter = null;

        private string m_sCompanyName = null;
        private string m_sClientKey = null;
        private string m_sPassword= null;
        private bool m_blnIgnorePassword=false;
        private string m_sMasterSeed= null;
        private string m_sSerialValueCompany = null;
        private string m_sSerialValuePassword = null;
        private string m_sXmlValue = null;
        private XmlDocument m_objXmlDoc = null;
        private Dictionary<string, CModule> m_lstModules = null;

        #endregion Variables

        #region Properties

        #region Private Properties

        /// <summary>
        /// Created once on first use and then kept, with the client key as password, or a fixed
        /// built-in password when the client key is the empty string.
        /// </summary>
        private CEncrypt Encrypter
        {
            get
            {
                if (m_Encrypter == null)
                {
                    if (ClientKey == "")
                    {
                        m_Encrypter = new CEncrypt("<default-key-placeholder>");
                    }
                    else
                    {
                        m_Encrypter = new CEncrypt(ClientKey);
                    }
                }
                return m_Encrypter;
            }
        }
        #endregion Private Properties
        #region Public Properties
        /// <summary>
        /// This property allows you to set the registration name (company) of the key (property name "company")
        /// This can only be set in the constructor.  Once the key is built (then this property is read only)
        /// </summary>
        public string CompanyName
        {
            get { return m_sCompanyName; }
            // Clearing the cached XML and company serial makes the next read of XmlValue or
            // SerialValueCompany rebuild them from the new name.
            private set { m_sCompanyName = value; m_sXmlValue = ""; m_sSerialValueCompany = ""; }
        }
        /// <summary>
        /// This property allows you to set the encryption key of the key (property name "reference")
        /// The user must specify the key in the constructor.
        /// </summary>
        public string ClientKey
        {
            get { return m_sClientKey; }
            private set { m_sClientKey = value; m_sXmlValue = ""; }
        }
        public string Password
        {
            get { return m_sPassword; }
            private set { m_sPassword = value; m_sXmlValue = ""; m_sSerialValuePassword = ""; }
        }
        /// <summary>
        /// When true, CheckSerialPassword accepts a reference serial whose embedded password does
        /// not match, and still recovers the master seed from it.
        /// </summary>
        public bool IgnorePassword
        {
            get { return m_blnIgnorePassword; }
            set { m_blnIgnorePassword = value; }
        }
        private string MasterSeed
        {
            get 
            {
                // A new seed is 13 random uppercase letters A to Z; the serial readers rely on
                // this fixed length to cut the seed off the end of decrypted text.
                if (string.IsNullOrEmpty(m_sMasterSeed))
                {
                    m_sMasterSeed = CEncrypt.RandomString(13, false);
                }
                return m_sMasterSeed; 
            }
            set 
            {
                m_sMasterSeed = value;
                // Each module passes the seed on to its key values, which drop their cached
                // serials so they are re-encrypted with the new seed.
                foreach (CModule mod in this.Modules.Values)
                {
                    mod.Seed = this.MasterSeed;
                }
                 m_sXmlValue = "";
            }
        }
        public string SerialValueCompany
        {
            get
            {
                // BuildSerials fills both serial fields at once, so reading either one may also
                // generate the master seed if none exists yet.
                if (string.IsNullOrEmpty(m_sSerialValueCompany))
                {
                    BuildSerials();
                }
                return m_sSerialValueCompany;
            }
            private set { m_sSerialValueCompany = value; }
        }
        public string SerialValuePassword
        {
            get 
            {
                if (string.IsNullOrEmpty(m_sSerialValuePassword))
                {
                    BuildSerials();
                }
                return m_sSerialValuePassword; 
            }
            private set { m_sSerialValuePassword = value; }
        }
        public string XmlValue
        {
            get 
            {
                if (string.IsNullOrEmpty(m_sXmlValue))
                {
                    BuildXml();
                }
                return m_sXmlValue; 
            }
            private set { m_sXmlValue = value;
            m_objXmlDoc = new XmlDocument();
            m_objXmlDoc.LoadXml(m_sXmlValue);
            }
        }

        public XmlDocument XmlDoc
        {
            get 
            {
                if (m_objXmlDoc == null)
                {
                    this.BuildXml();
                }
                return m_objXmlDoc; 
            }
            // BuildXml assigns the finished document here, which also fills the cached string, and
            // the XmlValue setter reparses a string into the document, so the two stay in step.
            private set { m_objXmlDoc = value; m_sXmlValue = m_objXmlDoc.InnerXml; }

        }

        public Dictionary<string, CModule> Modules
        {
            get
            {
                if (m_lstModules == null)
                {
                    m_lstModules = new Dictionary<string, CModule>();
                }
                return m_lstModules;
            }
        }
        #endregion Public Properties
        #endregion Properties

        #region Constructors
        /// <summary>
        /// CompanyName stays null here; string concatenation treats null as empty, so the company
        /// serial then encrypts only the seed.
        /// </summary>
        public CKey(string sClientKey, string sPassword)
        {
            this.ClientKey = sClientKey;
            this.Password = sPassword;
        }

        public CKey(string sClientKey, string sPassword, string sCompanyName)
        {
            this.ClientKey = sClientKey;
            this.Password = sPassword;
            this.CompanyName = sCompanyName;
        }
        #endregion Constructors

        #region Private Methods
        #region Build Methods
        private void BuildSerials()
        {
            // Example: company "XY" and seed "ABCDEFGHIJKLM" encrypt the 15-character text
            // "XYABCDEFGHIJKLM"; ReadSerialCompany later removes the last 13 characters to get
            // "XY" back.
            this.SerialValueCompany = Encrypter.EncrypText(this.CompanyName + this.MasterSeed);
            this.SerialValuePassword = Encrypter.EncrypText(this.Password + this.MasterSeed);
        }

        private void BuildXml()
        {
            XmlDocument xml = new XmlDocument();
            XmlDeclaration dodgyNode = xml.CreateXmlDeclaration("1.0", "utf-8", "");
            xml.AppendChild(dodgyNode);

            // Resulting shape: key holding reference (password serial), company (company serial)
            // and modules, with one module element per entry in Modules, in the dictionary's
            // enumeration order.
            XmlElement xRoot = xml.CreateElement("key");
            xml.AppendChild(xRoot);

            XmlElement xValue = xml.CreateElement("reference");
            xValue.InnerText = SerialValuePassword;
            xRoot.AppendChild(xValue);

            xValue = xml.CreateElement("company");
            xValue.InnerText = SerialValueCompany;
            xRoot.AppendChild(xValue);

            XmlElement xMods = xml.CreateElement("modules");
            xRoot.AppendChild(xMods);

            foreach (CModule mod in Modules.Values)
            {
                XmlElement xeMod = mod.BuildXml(xml);
                xMods.AppendChild(xeMod);
            }

            this.XmlDoc = xml;
        }
        #endregion Build Methods
        #endregion Private Methods

        #region Public Methods
        #region Read methods
        /// <summary>
        /// Writes the cached document, building it first if needed, as indented UTF-8 to the given
        /// path.
        /// </summary>
        public void SaveXml(string sPath)
        {
            XmlTextWriter xtw = null;
            xtw = new XmlTextWriter(sPath, System.Text.Encoding.UTF8);
            xtw.Formatting = Formatting.Indented;
            this.XmlDoc.WriteContentTo(xtw);
            xtw.Flush();
            xtw.Close();
        }

        public void ReadSerialCompany(string sSerial)
        {
            // DecreyptText returns the text "false" when decryption fails, so that result and an
            // empty one both leave the name empty.
            string sDecryp = this.Encrypter.DecreyptText(sSerial);
            if (sDecryp != "false" && !string.IsNullOrEmpty(sDecryp))
            {
                this.CompanyName = (sDecryp.Substring(0, sDecryp.Length - 13));
            }
            else
            {
                this.CompanyName = "";
            }
        }

        public bool CheckSerialPassword(string sSerial)
        {
            bool ret = false;
            string sDecryp = this.Encrypter.DecreyptText(sSerial);

            if (sDecryp != "false" && !string.IsNullOrEmpty(sDecryp))
            {
                // The last 13 characters are the master seed; everything before them is the
                // password.
                string sPass = sDecryp.Substring(0, sDecryp.Length - 13);
                if (sPass == this.Password || IgnorePassword)
                {
                    // The recovered seed becomes the key for decrypting module values, and
                    // assigning it pushes it into modules already added.
                    this.MasterSeed = sDecryp.Substring(sDecryp.Length - 13);
                    ret = true;
                }

            }
            return ret;
        }

        public bool ReadXml(string sXML)
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, the parser does not fetch external resources the document refers
            // to.
            xml.XmlResolver = null;
            if (string.IsNullOrEmpty(sXML))
            {
                return false;
            }

            xml.LoadXml(sXML);
            XmlNode xnPass = xml.SelectSingleNode("key/reference");
            // This must run before modules are read, because it sets MasterSeed, which each module
            // needs to decrypt its key values; a failed check returns false without reading the
            // company or modules.
            bool blnRet = CheckSerialPassword(xnPass.InnerText);
            if (blnRet)
            {

                XmlNode xnCompany = xml.SelectSingleNode("key/company");
                ReadSerialCompany(xnCompany.InnerText);

                XmlNodeList lstXmlMods = xml.SelectNodes("key/modules/module");
                CModule objMod;
                foreach (XmlNode modNode in lstXmlMods)
                {
                    // Modules are read as plain CModule objects; a typed module such as
                    // CModuleApp, created later for this key, copies their key values by ID.
                    objMod = new CModule();
                    objMod.Seed = this.MasterSeed;
                    objMod.ReadXml(modNode.OuterXml);
                    this.AddModule(objMod);
                }
            }
            return blnRet;

        }
        #endregion Read methods

        #region XML methods
        public void AddModule(CModule mod)
        {
            mod.Seed = this.MasterSeed;
            // An existing module with the same ID is replaced; clearing the XML string makes the
            // next XmlValue read rebuild it.
            this.Modules[mod.ID] = mod;
            m_sXmlValue = "";
        }
        #endregion XML methods
        #endregion Public Methods


    }



}
