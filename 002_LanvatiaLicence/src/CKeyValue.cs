/*
 * Holds one named licence value and its encrypted form, which is the value encrypted with the seed
 * handed down from the module. The serial is built lazily from Value and cleared whenever Value or
 * Seed changes. Reading goes the other way, decrypting the XML text back into Value with the
 * current seed, so Seed must be set before ReadXml or ReadSerial.
 */
using System.Xml;
using System.Security.Cryptography;

namespace Lanvatia.Licence
{
    public class CKeyValue
    {
        #region Variables
        //Private
        private CEncrypt m_Encrypter = null;

        private string m_sID = null;
        private string m_sName = null;
        private string m_sValue = null;
        private string m_sSeed = null;

        public string m_sSerialValue = null;


        #endregion Variables

        #region Properties
        private CEncrypt Encrypter
        {
            get
            {
                if (m_Encrypter == null)
                {
                    // Built from whatever Seed holds at first use; the Seed setter drops it so
                    // that a new seed gets a new encrypter.
                    m_Encrypter = new CEncrypt(Seed);
                }
                return m_Encrypter;
            }
        }

        public virtual string ID
        {
            get { return m_sID; }
            protected set { m_sID = value; }
        }

        public virtual string Name
        {
            get { return m_sName; }
            protected set { m_sName = value; }
        }

        public virtual string Value
        {
            get { return m_sValue; }
            // "false" is what DecreyptText returns on failure, so a value that cannot be decrypted
            // is stored as empty; any change clears the serial for rebuilding.
            set { if (value == "false") { value = ""; } m_sValue = value; SerialValue = ""; }
        }

        internal virtual string Seed
        {
            private get { return m_sSeed; }
            set { m_Encrypter = null; SerialValue = ""; m_sSeed = value; }//Drop the encrypter and clear the serial, since it needs to be rebuilt.
        }

        public virtual string SerialValue
        {
            get
            {
                if (string.IsNullOrEmpty(m_sSerialValue))
                {
                    BuildSerial();
                }
                return m_sSerialValue;
            }
            private set { m_sSerialValue = value; }
        }
        #endregion Properties

        #region Constructors
        public CKeyValue()
        {

        }
        public CKeyValue(string sID, string sName, string sValue)
        {
            m_sID = sID;
            m_sName = sName;
            m_sValue = sValue;
        }
        #endregion Constructors

        #region Private Methods
        #region Build Methods
        private void BuildSerial()
        {
            CEncrypt encrypter = new CEncrypt(this.Seed);
            // Value is virtual, so an overriding subclass such as CKeyValueDate supplies its own
            // combined text here.
            this.SerialValue = encrypter.EncrypText(this.Value);
        }
        #endregion Build Methods
        #endregion Private Methods

        #region Public Methods
        #region Build Methods
        public virtual XmlElement BuildXml(XmlDocument xml)
        {

            XmlElement xeVal = xml.CreateElement("keyvalue");
            xeVal.SetAttribute("id", this.ID);
            xeVal.SetAttribute("name", this.Name);
            xeVal.InnerText = this.SerialValue;
            return xeVal;
        }
        #endregion Build Methods

        #region Read Methods
        public virtual void ReadSerial(string sSerial)
        {
            this.Value = this.Encrypter.DecreyptText(sSerial);
        }

        public virtual void ReadXml(string sXmlKeyValue)
        {
            XmlNode xKeyValue;
            // The fragment is wrapped in a root element so the keyvalue element can be selected by
            // path.
            XmlDocument xml = new XmlDocument();
            //Create an xmlDoc (with dodgy structure) for the value stored in the text property
            xml.LoadXml(string.Format("<root>{0}</root>", sXmlKeyValue));
            //Get the Main Node
            xKeyValue = xml.SelectSingleNode("root/keyvalue");

            this.ID = xKeyValue.Attributes["id"].Value;
            this.Name = xKeyValue.Attributes["name"].Value;
            // Decrypts with the current Seed; through the virtual Value setter, a subclass that
            // overrides it parses the result.
            this.ReadSerial(xKeyValue.InnerText);
        }
        #endregion Read Methods
        #endregion Public Methods


    }
}
