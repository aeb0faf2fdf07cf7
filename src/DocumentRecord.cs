/*
 * Holds a record's text fields and date together with an in-memory list of RecordItem objects, and
 * converts the fields to and from XML. The XML constructor reads the root's child elements by
 * name, and ToXml writes them back in the same order. Neither one reads or writes the item list,
 * so items exist only in memory.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Xml;

public sealed class DocumentRecord : RecordBase
{
  private List<RecordItem> items;

  public DocumentRecord ()
  {
    // A capacity of 10 is only the starting size; the list grows past it as items are added.
    this.items = new List<RecordItem> ( 10 );
    // Takes the id already on the instance and removes every occurrence of the looked-up text from
    // it.
    this.id = this.id.Replace ( StringLookup.abl ( -1542713690 ), string.Empty );
  }

  public DocumentRecord ( string id )
  {
    this.id = id.Replace ( StringLookup.abl ( -1542713690 ), string.Empty );
    this.items = new List<RecordItem> ( 10 );
  }

  public DocumentRecord ( string xml, bool fromXml )
  {
    this.items = new List<RecordItem> ( 10 );
    XmlDocument xmlDocument = new XmlDocument ();
    // With no resolver set, the parser does not fetch external DTDs or entities named in the
    // input.
    xmlDocument.XmlResolver = null;
    xmlDocument.LoadXml ( xml );
    foreach ( XmlNode xmlNode in xmlDocument.DocumentElement.ChildNodes )
    {
      string text = xmlNode.InnerText;
      // The element name is upper-cased before each comparison. Elements that match none of the
      // names are skipped, and a repeated element overwrites the earlier value.
      string nodeName = xmlNode.Name.ToUpper ();
      if ( nodeName == StringLookup.abl ( -1542642381 ) )
        this.id = text;
      else if ( nodeName == StringLookup.abl ( -1542642426 ) )
        this.pf = text;
      else if ( nodeName == StringLookup.abl ( -1542642408 ) )
        this.pj = text;
      else if ( nodeName == StringLookup.abl ( -1542642414 ) )
        this.date = Convert.ToDateTime ( text );
      else if ( nodeName == StringLookup.abl ( -1542642325 ) )
        this.pi = text;
    }
  }

  /// <summary>
  /// Duplicates are allowed. The result is always true, and any exception from Add reaches the
  /// caller.
  /// </summary>
  public bool AddItem ( RecordItem item )
  {
    bool result = true;
    try
    {
      this.items.Add ( item );
    }
    catch ( Exception ex )
    {
      throw ex;
    }
    return result;
  }

  /// <summary>
  /// Removes only the first item equal to the argument, and returns true even when nothing matched.
  /// </summary>
  public bool RemoveItem ( RecordItem item )
  {
    bool result = true;
    try
    {
      this.items.Remove ( item );
    }
    catch ( Exception ex )
    {
      throw ex;
    }
    return result;
  }

  /// <summary>
  /// Returns the live list, so changes the caller makes show up in this record.
  /// </summary>
  public List<RecordItem> GetItems ()
  {
    return this.items;
  }

  public bool IsNotListed ( RecordItem item )
  {
    // IndexOf compares using the items' Equals, so under default reference equality only the same
    // instance counts as listed.
    return this.items.IndexOf ( item ) == -1;
  }

  public override string ToXml ()
  {
    StringBuilder stringBuilder = new StringBuilder ( 100 );
    stringBuilder.Append ( StringLookup.abl ( -1542642221 ) );
    // The fields go in the order the XML constructor reads them, their text escaped for XML.
    stringBuilder.Append ( StringLookup.abl ( -1542642307 ) );
    stringBuilder.Append ( SecurityElement.Escape ( this.id ) );
    stringBuilder.Append ( StringLookup.abl ( -1542642318 ) );
    stringBuilder.Append ( StringLookup.abl ( -1542642368 ) );
    stringBuilder.Append ( SecurityElement.Escape ( this.pf ) );
    stringBuilder.Append ( StringLookup.abl ( -1542642348 ) );
    stringBuilder.Append ( StringLookup.abl ( -1542642519 ) );
    stringBuilder.Append ( SecurityElement.Escape ( this.pj ) );
    stringBuilder.Append ( StringLookup.abl ( -1542642499 ) );
    stringBuilder.Append ( StringLookup.abl ( -1542642510 ) );
    // The date is appended in DateTime's current-culture format and is not escaped. The XML
    // constructor parses it back with Convert.ToDateTime, which throws FormatException if the text
    // is not a date in that format.
    stringBuilder.Append ( this.date );
    stringBuilder.Append ( StringLookup.abl ( -1542642555 ) );
    stringBuilder.Append ( StringLookup.abl ( -1542642535 ) );
    stringBuilder.Append ( SecurityElement.Escape ( this.pi ) );
    stringBuilder.Append ( StringLookup.abl ( -1542642451 ) );
    stringBuilder.Append ( StringLookup.abl ( -1542642395 ) );
    return stringBuilder.ToString ();
  }
}
