// Stand-in for the LANVATIA licence web service client (the proxy "Add Service Reference" made).
// The service can't be had here, so this client never touches the network and always refuses:
// every key is unknown, there is no key file, and no computer is registered. No key is made.
namespace LANVATIA.LANVATIA_LicenseServer
{
    public class LANVATIALicesnseServerSoapClient
    {
        /// <summary>Status codes as the callers read them: 0/3 valid, 1 invalid key or password.</summary>
        private const int INVALID_KEY = 1;

        public int VerifyClientKey(string clientKey, string password)
        {
            return INVALID_KEY;
        }

        public int GetClientKeyStatus(string clientKey)
        {
            return INVALID_KEY;
        }

        public string GetClientLicenceKeyFile(string clientKey)
        {
            return "";
        }

        public int RegisterComputerMACAddress(string clientKey, string password, string encryptedMac, string fullName)
        {
            return INVALID_KEY;
        }

        /// <summary>0 would mean registered; nothing is</summary>
        public int VerifyComputerMACAddress(string clientKey, string mac)
        {
            return INVALID_KEY;
        }
    }
}
