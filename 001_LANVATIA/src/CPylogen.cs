/*
 * Provides static helpers that test whether a value parses as an int and compare it with a given
 * number, remove spaces, and turn plain text line breaks into HTML paragraphs and line breaks.
 */
using System;



public static class CPylogen {
  public static bool IsInteger( string strValue ) {
    int intValue;
    return (int.TryParse( strValue, out intValue ));
  }

  public static bool IsInteger( object sesValue ) {
    // A null object returns false; any other value is tested through its ToString text.
    if( sesValue == null ) { return false; }
    return IsInteger( sesValue.ToString() );
  }

  public static bool IsInteger( object sesValue, bool blnEqualTo, int intAnswer ) {
    if( sesValue == null ) { return false; }
    return IsInteger( sesValue.ToString(), blnEqualTo, intAnswer );
  }

  public static bool IsInteger( string strValue, bool blnEqualTo, int intAnswer ) {
    if( strValue == null ) { return false; }
    int intValue;
    if( int.TryParse( strValue, out intValue ) ) {
      // With blnEqualTo true, "7" and 7 give true; with it false, they give false; text that is
      // not a number gives false either way.
      if( blnEqualTo && intValue == intAnswer ) { return true; }
      if( !blnEqualTo && intValue != intAnswer ) { return true; }
    }
    return false;
  }

  public static string RemoveSpaces( string strValue ) {
    string strWithoutSpaces = "";
    // Only the plain space character is removed, so tabs and other whitespace stay.
    strWithoutSpaces = strValue.Replace( " ", "" );

    return strWithoutSpaces;
  }

  public static string TextToParagraph( string sSource ) {
    sSource = "<p>" + sSource + "</p>";
    // Double line breaks must be replaced before single ones, so "a\r\n\r\nb\r\nc" becomes
    // "<p>a</p><p>b<br />c</p>" rather than two <br /> tags.
    sSource = sSource.Replace( "\r\n\r\n", "</p><p>" );
    return sSource.Replace( "\r\n", "<br />" );
  }

}
