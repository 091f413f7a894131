using System;
using System.Linq;
using System.Text;

namespace Lanvatia.Licence
{
    /// <summary>
    /// Encrypts and decrypts strings under a key and IV derived from the password, and gives static
    /// helpers for random letters and SHA-1 hashes.
    /// </summary>
    public class CEncrypt
    {
        /// <summary>
        /// Kept as plain text; the key and IV are derived again from it on every call, so there is
        /// no cached key state.
        /// </summary>
        string strPassword;
        System.Security.Cryptography.RijndaelManaged RijndaelCipher;


        //Instantiates the class, using the password provide						
        // to generate the initial vector and key
        public CEncrypt(string Password)
        {
            //create new instance of the .NET Rijndael cryptography class
            RijndaelCipher = new System.Security.Cryptography.RijndaelManaged();
            //set the class passord property
            strPassword = Password;
        }

        //Takes a string and returns an encrypted string
        public string EncrypText(string InputText)
        {
            //declare a string to hold the return value
            string RetVal;
            //UnicodeEncoding is used because the .NET
            //framework uses Unicode for strings.
            byte[] PlainText = System.Text.Encoding.Unicode.GetBytes(InputText);

            //get a byte array from the password string
            byte[] Salt = System.Text.Encoding.ASCII.GetBytes(strPassword);
            //The Rfc2898 uses password and salt byte arrays
            //with SHA1 message digest
            System.Security.Cryptography.Rfc2898DeriveBytes SecretKey = new System.Security.Cryptography.Rfc2898DeriveBytes(strPassword, Salt);


            //get a reference to an encryptor interface using the current
            //Rijndael key and the first 16 bytes as the initial vector
            System.Security.Cryptography.ICryptoTransform Transform = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

            //declare a memory stream for the encrypted return value
            System.IO.MemoryStream CipherStream = new System.IO.MemoryStream();
            //use the cryptorstream to link the encryptor interface
            //with the memory stream. 
            System.Security.Cryptography.CryptoStream EncStream = new System.Security.Cryptography.CryptoStream(CipherStream, Transform, System.Security.Cryptography.CryptoStreamMode.Write);

            //encrypt all of the bytes in the plain text
            EncStream.Write(PlainText, 0, PlainText.Length);
            //write the all blocks in the encryptor to the memory 
            //stream including the final block
            EncStream.FlushFinalBlock();

            //convert the encrypted stream to an array of bytes
            byte[] CipherBytes = CipherStream.ToArray();
            //close the streams
            CipherStream.Close();
            EncStream.Close();

            //Convert the byte array to a Base-64 encoded string				
            //This allows the encrypted value to be transmitted or stored
            //without conversion problemsbetween apps, OSes and code pages
            RetVal = System.Convert.ToBase64String(CipherBytes);

            //return the encrypted value
            return RetVal;
        }

        //Takes an encrypted Base-64 string and decrypts it	
        //to the original plain text string
        public string DecreyptText(string InputText)
        {
            // Each decryption uses a new cipher instance, so the one from the constructor is not
            // reused here.
            RijndaelCipher = new System.Security.Cryptography.RijndaelManaged();
            string RetVal;
            try
            {
                //base64 decodes the string into a byte array
                byte[] CipherBytes = System.Convert.FromBase64String(InputText);

                //get a byte array for the encryption key
                byte[] Salt = System.Text.Encoding.ASCII.GetBytes(strPassword);
                //The Rfc2898 uses password and salt byte arrays 
                //with SHA1 message digest
                System.Security.Cryptography.Rfc2898DeriveBytes SecretKey = new System.Security.Cryptography.Rfc2898DeriveBytes(strPassword, Salt);
                //get a reference to a decryptor interface using the 
                //current class key property and current 
                //Initial vector property.
                System.Security.Cryptography.ICryptoTransform Transform = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
                //declare a streem to hold the encrypted value
                System.IO.MemoryStream CipherStream = new System.IO.MemoryStream(CipherBytes);
                //read the stream into the crypto stream using the decryptor inteface
                System.Security.Cryptography.CryptoStream DecStream = new System.Security.Cryptography.CryptoStream(CipherStream, Transform, System.Security.Cryptography.CryptoStreamMode.Read);
                //declare an array to hold the decrypted values
                byte[] PlainText = new byte[CipherBytes.Length];
                //do the decryption and store the number of bytes
                //returned in the length variable
                int Length = DecStream.Read(PlainText, 0, PlainText.Length);

                //close the crypto stream
                CipherStream.Close();
                //close the memory stream
                DecStream.Close();
                //hold the unicode encoded value of the decrypted array
                RetVal = System.Text.Encoding.Unicode.GetString(PlainText, 0, Length);
            }
            catch (Exception)
            {
                // Any failure, such as bad Base-64, a wrong password, bad padding or a short salt,
                // is reported as the literal "false". Callers test for that string, and
                // CKeyValue.Value maps it to "".
                RetVal = "false";
            }

            //return the decrypted string
            return RetVal;
        }

        /// <summary>
        /// Returns size letters from A to Z, made lower-case when lowerCase is true.
        /// </summary>
        public static string RandomString(int size, bool lowerCase)
        {
            StringBuilder builder = new StringBuilder();
            char ch;
            using (System.Security.Cryptography.RNGCryptoServiceProvider random = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[1];
                for (int i = 0; i < size; i++)
                {
                    do
                    {
                        random.GetBytes(buffer);
                    }
                    while (buffer[0] >= 234);
                    // 65 is 'A'. For example, byte 30 gives 30 % 26 = 4, which is 'E'.
                    ch = Convert.ToChar(buffer[0] % 26 + 65);
                    builder.Append(ch);
                }
            }
            if (lowerCase)
            {
                return builder.ToString().ToLower();
            }
            return builder.ToString();
        }
        
        /// <summary>
        /// SHA-1 yields 20 bytes, so the result is always 28 Base-64 characters.
        /// </summary>
        public static string ComputeHash(string plainText)
        {
            System.Security.Cryptography.HashAlgorithm hash = new System.Security.Cryptography.SHA1Managed();
            
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            byte[] hashedBytes = hash.ComputeHash(plainTextBytes);
            return Convert.ToBase64String(hashedBytes);

        }
    }

}
