using System;

/// <summary>
/// Encode doubles quotes, so "it's" becomes "it''s". Decode replaces only the &amp;apos; entity.
/// Both throw on null input.
/// </summary>
public class CEncoder
{
    public CEncoder()
    { 

    }

    
    /// <summary>
    /// Encode
    /// Note: Replaces all ' with '' so that the database does not fail
    /// </summary>
    /// <param name="EC">String to be Encoded (note that a copy of the string is modified and returned)</param>
    /// <returns>'Encoded string' (modified copy of the string)</returns>
    public String Encode(String EC)
    {

        String W = EC.Replace( "'", "''");
        
        return W;

    }
    /// <summary>
    /// Decode
    /// Note: Replaces all &amp;apos; with '
    /// </summary>
    /// <param name="DE">String to be Decoded</param>
    /// <returns>'Decoded String'</returns>
    public String Decode(String DE)
    {

        String W = DE.Replace( "&apos;", "'");
        return W;

    }

   

}
