/*
 * Groups key values by ID under one module ID and name, and passes the licence seed down to them.
 * Reading parses a module element into plain key values decrypted with the module's current seed.
 * Building writes each value's serial back out, so the seed must be set before either.
 */
using System.Collections.Generic;
using System.Xml;

namespace Lanvatia.Licence
{
    public class CModule
    {
        #region Variables
        //private
        private string m_sID = null;
        private string m_sName = null;
        private string m_sSeed = null;
        private Dictionary<string, CKeyValue> m_lstKeyValues = null;


        #endregion Variables

        #region Properties
        public string ID
        {
            get { return m_sID; }
            protected set { m_sID = value; }
        }

        public string Name
        {
            get { return m_sName; }
            protected set { m_sName = value; }
        }

        //internal
        internal string Seed
        {
            private get { return m_sSeed; }
            // Each key value drops its encrypter and cached serial, so they are re-encrypted with
            // the new seed.
            set { m_sSeed = value; foreach (CKeyValue val in this.KeyValues.Values) { val.Seed = this.Seed; } }
        }

        public Dictionary<string, CKeyValue> KeyValues
        {
            get
            {
                if (m_lstKeyValues == null)
                {
                    m_lstKeyValues = new Dictionary<string, CKeyValue>();
                }
                return m_lstKeyValues;
            }
        }

        #endregion Properties
        #region Constructors
        public CModule()
        {
        }

         public CModule(string sID, string sName)
        {
            m_sID = sID;
            m_sName = sName;
        }

        #endregion Constructors
        #region Public Methods
        public virtual void AddKeyValue(CKeyValue val)
        {
            val.Seed = this.Seed;
            // An existing entry with the same ID is replaced.
            this.KeyValues[val.ID] = val;
        }

        public void ReadXml(string sXmlModule)
        {
            XmlNode xModNode;
            XmlDocument xml = new XmlDocument();
            //Create an xmlDoc (with dodgy structure) for the value stored in the text property
            xml.LoadXml(string.Format("<root>{0}</root>", sXmlModule));
            //Get the Main Node
            xModNode = xml.SelectSingleNode("root/module");

            this.ID = xModNode.Attributes["id"].Value;
            this.Name = xModNode.Attributes["name"].Value;

            // Key values are read as plain CKeyValue objects; typed wrappers such as CKeyValueDate
            // pick them up by ID later.
            XmlNodeList lstXmlKeyValues = xModNode.SelectNodes("keyvalues/keyvalue");

            CKeyValue objKeyValue;
            foreach (XmlNode kynode in lstXmlKeyValues)
            {
                objKeyValue = new CKeyValue();
                // The seed has to be set before ReadXml, which decrypts the value at once.
                objKeyValue.Seed = this.Seed;
                objKeyValue.ReadXml(kynode.OuterXml);
                AddKeyValue(objKeyValue);
            }

        }

        public XmlElement BuildXml(XmlDocument xml)
        {

            // Output shape: module with id and name attributes, holding keyvalues with one
            // keyvalue element per entry; each entry builds its serial lazily if needed.
            XmlElement xeMain = xml.CreateElement("module");
            xeMain.SetAttribute("id", this.ID);
            xeMain.SetAttribute("name", this.Name);

            XmlElement xKeyValues = xml.CreateElement("keyvalues");
            xeMain.AppendChild(xKeyValues);
            foreach (CKeyValue val in this.KeyValues.Values)
            {
                XmlElement xVal = val.BuildXml(xml);
                xKeyValues.AppendChild(xVal);
            }


            return xeMain;
        }
        #endregion Public Methods

    }
}
