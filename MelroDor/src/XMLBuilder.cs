/*
 * Produces XML text, as a string or a file, through an XmlWriter that writes into an in-memory
 * StringBuilder. Content arrives in one of two ways: through public calls made one at a time, or,
 * in the data constructors, by replaying an XMLData item list through private overloads that write
 * each item whole. The public calls keep the last started element open, with its value or CDATA
 * held back in fields, and close it when the next call arrives, so attributes added in between
 * land on it. Once a list has been replayed, the builder is marked built and the public
 * construction calls do nothing.
 */
using System;
using System.Xml;
using System.Text;
using System.IO;

namespace MelroDor
{
  public class XMLBuilder
  {
    // Define XML Document Settings
    private static Boolean INDENT = true ;
    /// <summary>
    /// These defaults apply only when a constructor receives null settings. With OMIT true no
    /// declaration is written, so the standalone flag passed when the document starts shows nowhere
    /// in the output.
    /// </summary>
    private static Boolean OMIT = true ;
    private static Encoding ENCODING = Encoding.UTF8 ;
    private static String INDENTCHARS = "\t" ;
    private static Boolean STANDALONE = true ;
    
    // Define Instance Variables
    private XmlWriter _writer = null ;
    private XmlWriterSettings _settings = null ;
    private StringBuilder _document = null ;
    /// <summary>
    /// Set once a data list has been replayed. From then on every public construction call returns
    /// at once.
    /// </summary>
    private Boolean _built = false ;
    /// <summary>
    /// _value and _cdata hold the text for the element left open by addElement or addCData. It is
    /// written only when that element is closed, and a non-null _value wins over _cdata.
    /// </summary>
    private String _value = null ;
    private String _cdata = null ;
    /// <summary>
    /// True while an element started by addElement, addCData or addEmptyElement is still open and
    /// waiting for the next call to close it. addNode leaves it false, so its element stays open
    /// until closeNode.
    /// </summary>
    private Boolean _started = false ;
    /// <summary>
    /// Attributes queued here are written onto the pending element just before its text, and then
    /// the list is dropped.
    /// </summary>
    private System.Collections.ArrayList _attribs = null ;
    private StringBuilder _cdatas = new StringBuilder() ;
    private XMLLog _log = null ;

    ///
    /// Constructors
    ///
    public XMLBuilder( XmlWriterSettings settings )
    {
      // Settings must be in place before newDocument, since the writer is created from them.
      setSettings( settings ) ;
      newDocument() ;
    }
    
    public XMLBuilder( XmlWriterSettings settings, XMLLog log )
    {
      setSettings( settings ) ;
      // The log is assigned before newDocument so that the creation message is logged.
      _log = log ;
      newDocument() ;
    }
    
    public XMLBuilder( XMLData data, XmlWriterSettings settings )
    {
      // getCount counts the items in the list, so an empty or missing list is refused before any
      // writer exists.
      if( data == null || data.getCount() == 0 )
        throw new Exception( "No valid XML Data instance available for Document" ) ;
      
      setSettings( settings ) ;
      newDocument() ;
      buildDocument( data ) ;
    }
    
    public XMLBuilder( XMLData data, XmlWriterSettings settings, XMLLog log )
    {
      if( data == null || data.getCount() == 0 )
        throw new Exception( "No valid XML Data instance available for Document" ) ;
      
      setSettings( settings ) ;
      _log = log ;
      newDocument() ;
      buildDocument( data ) ;
    }

    ///
    /// Public Methods
    /// 

    //-----Document Manipulation Methods-----//

    // New Document Method
    public void newDocument()
    {
      // Calling this again discards the previous buffer and writer and starts an empty document.
      // With the default settings nothing reaches the buffer until an element is written.
      try
      {
        _document = new StringBuilder() ;
        // The writer writes into _document, so getDocument flushes it before reading the text.
        _writer = XmlWriter.Create( _document, _settings ) ;        
        // Writes the declaration with standalone="yes" unless the settings omit it.
        _writer.WriteStartDocument( STANDALONE ) ;
        
        if( _log != null ) _log.outputLine( "New XML Document created." ) ;
      }
      
      catch( Exception e ) 
      { throw new Exception( "Exception creating new DOM XML Document: " + e ) ; }        
    }
    
    
    // Save Document Method
    public void saveDocument( String filename )
    {
      try
      {
        if( filename == null || filename.Length == 0 )
          throw new Exception( "No File name specified for XML Document" ) ;
        
        // Open elements are finished first: the pending one gets its held text and end tag, and
        // WriteEndDocument closes whatever nodes remain open.
        if( _writer != null )
        {
          if( _started )
          {
            if( _value != null )
            {
              _writer.WriteString( _value ) ;
              _value = null ;
            }
            
            else if( _cdata != null )
            {              
              _writer.WriteCData( _cdata ) ;
              _cdata = null ;
            }
            
            _started = false ;
            _writer.WriteEndElement() ;
          }

          _writer.WriteEndDocument() ;
          _writer.Close() ;
          // With the writer gone, a second save skips this block and writes the same text again,
          // and newDocument is needed before any more content can be added.
          _writer = null ;
        }
        
        // Example: with the default settings and nothing added, the buffer stays empty and the
        // save fails here.
        if( _document == null || _document.Length == 0 )
          throw new Exception( "No XML Document available to save" ) ;
        
        FileInfo file = new FileInfo( filename ) ;
        if( file.Exists ) file.Delete() ;
        
        // The text was written into a string, so a declaration kept in it names utf-16 and the file
        // is then written in UTF-16; without one it has the StreamWriter default encoding, UTF-8.
        StreamWriter writer = _settings.OmitXmlDeclaration ? new StreamWriter( filename ) : new StreamWriter( filename, false, Encoding.Unicode ) ;
        writer.Write( _document.ToString() ) ;
        writer.Close() ;
        
        if( _log != null ) _log.outputLine( "XML Document saved as: " + filename ) ;
      }
      
      catch( Exception e ) 
      { throw new Exception( "Exception saving new DOM XML Document: " + e ) ; }        
    }
    
    
    // Get Document Method
    public String getDocument()
    {
      // The writer holds back what it has been given until it is flushed.
      if( _writer != null ) _writer.Flush() ;
      // Empty means nothing was written. With the declaration omitted, a fresh document throws
      // here until content is added.
      if( _document == null || _document.Length == 0 )
        throw new Exception( "No XML Document available" ) ;
        
      // While building is still going on, this text can end inside open elements, because nothing
      // is closed here; saveDocument closes them.
      return _document.ToString() ;
    }
    
    
    // To String Method
    public String toString()
    {
      // Unlike getDocument, a failure comes back as message text rather than as an exception.
      try
      {
        return getDocument() ;
      }
      
      catch( Exception e ) 
      { return "Exception getting XML Document String: " + e ; }        
    }
    
    
    /// 
    /// DOM Construction Methods
    /// 
    
    //-----Document Construction Methods-----//
    
    // Add Node Method
    public void addNode( String name )
    {
      if( _built ) return ;
      
      // A pending element from addElement, addCData or addEmptyElement is finished first, so the
      // new node becomes its sibling rather than its child.
      if( _started ) 
      {
        writeStoredAttribs() ;
        
        if( _value != null ) 
        {
          _writer.WriteString( _value ) ;
          _value = null ;
        }
            
        else if( _cdata != null )
        {
          _writer.WriteCData( _cdata ) ;
          _cdata = null ;
        }
            
        _writer.WriteEndElement() ;            
        _started = false ;
      }
            
      // The node is left open and _started stays false, so later calls nest inside it until
      // closeNode.
      _writer.WriteStartElement( name ) ;      
      if( _log != null ) _log.outputLine( "Added Node: " + name ) ;
    }
    
    
    // Close Node Method
    public void closeNode()
    {              
      if( _built ) return ;

      // A pending element is closed first, and the second end tag then closes the enclosing node.
      // Example: addNode a, addElement b with x, then closeNode, gives <a><b>x</b></a>.
      if( _started ) 
      {
        writeStoredAttribs() ;

        if( _value != null ) 
        {
          _writer.WriteString( _value ) ;
          _value = null ;
        }

        else if( _cdata != null )
        {
          _writer.WriteCData( _cdata ) ;
          _cdata = null ;
        }

        _writer.WriteEndElement() ;
        _started = false ;
      }      
      
      _writer.WriteEndElement() ;
      if( _log != null ) _log.outputLine( "Added Closing Node" ) ;
    }
    
    // Add Empty Element Method
    public void addEmptyElement( String name )
    {
      if( _built ) return ;

      if( _started ) 
      {
        writeStoredAttribs() ;

        if( _value != null ) 
        {
          _writer.WriteString( _value ) ;
          _value = null ;
        }

        else if( _cdata != null )
        {
          _writer.WriteCData( _cdata ) ;
          _cdata = null ;
        }

        _writer.WriteEndElement() ;    
        _started = false ;
      }      
      
      // The element stays open with no value held, so attributes can still be added. Closed with
      // no content, it is written in the short form <name />.
      _writer.WriteStartElement( name ) ;
      _started = true ;
      
      if( _log != null ) _log.outputLine( "Added Empty Element: " + name ) ;
    }
    
    
    // Add Element Method
    public void addElement( String name, String value )
    {
      if( _built ) return ;

      if( _started ) 
      {
        writeStoredAttribs() ;
        
        if( _value != null ) 
        {
          _writer.WriteString( _value ) ;
          _value = null ;
        }

        else if( _cdata != null )
        {
          _writer.WriteCData( _cdata ) ;
          _cdata = null ;
        }

        _writer.WriteEndElement() ;
        _started = false ;
      }
      
      _writer.WriteStartElement( name ) ;
      // The value is held back rather than written so that addAttribute can still attach
      // attributes to this element. A null value leaves the element empty when it closes.
      _value = value ;
      _started = true ;
      
      if( _log != null ) _log.outputLine( "Added Element: " + name + ". Value: " + value ) ;
    }
    
    
    // Add Attribute Method
    public void addAttribute( String name, String value )
    {
      if( _built ) return ;
      
      // Written straight to the writer, so it lands on the most recently started element and must
      // come before any text or child of it, or the writer throws. After addElement or addCData
      // that holds, because their text is still held back.
      _writer.WriteAttributeString( name, value ) ;      
      if( _log != null ) _log.outputLine( "Added Attribute: " + name + ". Value: " + value ) ;
    }
    
    
    // Add CDATA Section
    public void addCData( String name, String data )
    {
      if( _built ) return ;

      if( _started ) 
      {
        writeStoredAttribs() ;

        if( _value != null ) 
        {
          _writer.WriteString( _value ) ;
          _value = null ;
        }

        else if( _cdata != null )
        {
          _writer.WriteCData( _cdata ) ;
          _cdata = null ;
        }

        _writer.WriteEndElement() ;
        _started = false ;
      }
      
      _writer.WriteStartElement( name ) ;
      // As with addElement, the content waits in _cdata until the element closes, so attributes
      // can still be added.
      _cdata = data ;
      _started = true ;
      
      if( _log != null ) _log.outputLine( "Added CDATA Section: " + name + ". Value: " + data ) ;
    }
     
      
    // Add Comment Method
    public void addComment( String comment )
    {
      if( _built ) return ;

      // Closing the pending element first puts the comment after it rather than inside it.
      if( _started ) 
      {
        writeStoredAttribs() ;
        
        if( _value != null ) 
        {
          _writer.WriteString( _value ) ;
          _value = null ;
        }

        else if( _cdata != null )
        {
          _writer.WriteCData( _cdata ) ;
          _cdata = null ;
        }

        _writer.WriteEndElement() ;
        _started = false ;
      }
      
      // XmlWriter rejects comment text that contains "--" or ends with "-".
      _writer.WriteComment( comment ) ;      
      if( _log != null ) _log.outputLine( "Added Comment: " + comment ) ;
    }
    
    
    ///
    /// Private Methods
    /// 
    
    //-----Addition Methods-----//
    
    // Store Attributes
    private Boolean storeAttribs( String name, String value )
    {
      // Queues an attribute for writeStoredAttribs. The list is created on first use.
      if( _attribs == null ) _attribs = new System.Collections.ArrayList() ;     
      _attribs.Add( new XMLData.Attribute( name, value ) ) ;
      return true ;
    }
    
    
    // Write Stored Attributes
    private void writeStoredAttribs()
    {
      if( _attribs == null ) return ;
      
      // This runs before the pending text is written, since attributes cannot follow content on an
      // element.
      for( int i = 0; i < _attribs.Count; i++ )
      {
        XMLData.Attribute attrib = (XMLData.Attribute)_attribs[i] ;
        _writer.WriteAttributeString( attrib.Name, attrib.Value ) ;
        if( _log != null ) _log.outputLine( "Added Attribute: " + attrib.Name + ". Value: " + attrib.Value ) ;
      }
      
      // Dropping the list means each queued attribute is written only once.
      _attribs = null ;
    }
    
    
    // Build Document Method
    private void buildDocument( XMLData data )
    {
      XMLData.DataItem item = null ;
      
      if( _writer == null ) newDocument() ;
      
      // The data's own data-only filter is saved and switched off, so that getFirst and getNext
      // step through every item, including closes and CDATA; it is restored below. A comment
      // filter set on the data still applies.
      Boolean dataonly = data.getDataOnly() ;
      data.setDataOnly( false ) ;
      
      item = data.getFirst() ;
      // Each item type maps to one private overload that writes it whole. Items of any other type,
      // such as UNDEFINED, are passed over.
      while( item != null && _writer != null ) 
      {
        if( item.getType() == XMLData.ItemType.ROOT )
        {
          addRoot( item ) ;
        }

        else if( item.getType() == XMLData.ItemType.NODE )
        {
          addNode( item ) ;
        }
        
        else if( item.getType() == XMLData.ItemType.CLOSE )
        {
          closeNode( item ) ;
        }
        
        else if( item.getType() == XMLData.ItemType.EMPTY )
        {
          addEmptyElement( item ) ;
        }

        else if( item.getType() == XMLData.ItemType.ELEMENT )
        {
          addElement( item ) ;
        }
        
        else if( item.getType() == XMLData.ItemType.CDATA )
        {
          addCData( item ) ;
        }
            
        else if( item.getType() == XMLData.ItemType.COMMENT )
        {
          addComment( item ) ;
        }

        item = data.getNext() ;
      }
      
      data.setDataOnly( dataonly ) ;
      // Marking the builder as built turns the public construction methods into no-ops. The writer
      // stays open until saveDocument ends the document.
      _built = true ;
    }
    
    
    // Set Settings Method
    private void setSettings( XmlWriterSettings settings )
    {
      // Caller settings are used as given; only a null argument gets the defaults above.
      if( settings != null  ) _settings = settings ;
      else
      {
        _settings = new XmlWriterSettings() ;        
        _settings.Encoding = ENCODING ;
        _settings.Indent = INDENT ;
        _settings.IndentChars = INDENTCHARS ;
        _settings.OmitXmlDeclaration = OMIT ;
      }
    }
    
            
    // Add Root Method
    private void addRoot( XMLData.DataItem item )
    {
      // Root and node items both open an element, which stays open until a CLOSE item arrives.
      _writer.WriteStartElement( item.getName() ) ;
      addAttributes( item ) ;
      if( _log != null ) _log.outputLine( "Added Root Node: " + item.getName() ) ;
    }
    
    
    // Add Node Method
    private void addNode( XMLData.DataItem item )
    {
      _writer.WriteStartElement( item.getName() ) ;
      addAttributes( item ) ;
      if( _log != null ) _log.outputLine( "Added Opening Node: " + item.getName() ) ;
    }
    
    
    // Close Node Method
    private void closeNode( XMLData.DataItem item )
    {
      // WriteFullEndElement always writes a separate end tag, so a node with no children comes out
      // as <a></a> rather than <a />.
      _writer.WriteFullEndElement() ;
      addAttributes( item ) ;
      if( _log != null ) _log.outputLine( "Added Closing Node: " + item.getName() ) ;
    }
    
    
    // Add Empty Element Method
    private void addEmptyElement( XMLData.DataItem item )
    {
      _writer.WriteStartElement( item.getName() ) ;
      addAttributes( item ) ;
      // Closed at once, so an item with no attributes becomes <name />.
      _writer.WriteEndElement() ;
      if( _log != null ) _log.outputLine( "Added Empty Element: " + item.getName() ) ;
    }
    
    
    // Add Element Method
    private void addElement( XMLData.DataItem item )
    {
      String name = item.getName() ;
      String value = item.getValue() ;
      
      // With attributes, the element is built in steps so they are written before the value.
      // Otherwise WriteElementString writes the start tag, value and end tag in one call.
      if( item.hasAttributes() )
      {
        _writer.WriteStartElement( item.getName() ) ;
        addAttributes( item ) ;
        _writer.WriteValue( item.getValue() ) ;
        _writer.WriteEndElement() ;
      }
      
      else
      {        
        _writer.WriteElementString( name, value ) ;
      }
      
      if( _log != null ) _log.outputLine( "Added Element: " + item.getName() + ". Value: " + item.getValue() ) ;
    }
    
    
    // Add CDATA Section
    private void addCData( XMLData.DataItem item )
    {      
      _writer.WriteStartElement( item.getName() ) ;
      addAttributes( item ) ;
      _writer.WriteCData( item.getValue() ) ;
      _writer.WriteEndElement() ;
      
      if( _log != null ) _log.outputLine( "Added CDATA Section: " + item.getName() + ". Value: " + item.getValue() ) ;
    }
     
      
    // Add Comment Method
    private void addComment( XMLData.DataItem item )
    {
      if( _writer == null ) return ;
      
      // XMLData stores a comment's text as the item's name, so that is what is written.
      _writer.WriteComment( item.getName() ) ;      
      if( _log != null ) _log.outputLine( "Added Comment: " + item.getName() ) ;
    }
    
    
    // Add Attribute Method
    private void addAttribute( XMLData.DataItem item )
    {
      if( _writer == null ) return ;
      
      // Writes the item's name and value as one attribute on the open element.
      _writer.WriteAttributeString( item.getName(), item.getValue() ) ;      
      if( _log != null ) _log.outputLine( "Added Attribute: " + item.getName() + ". Value: " + item.getValue() ) ;
    }
    
    
    // Add Attributes Method
    private void addAttributes( XMLData.DataItem item )
    {
      // Items whose attribute list is missing or empty write nothing.
      if( !item.hasAttributes() ) return ;
      
      System.Collections.ArrayList attribs = item.getAttributes() ;
      for( int i = 0; i < attribs.Count; i++ )
      {
        XMLData.Attribute attrib = (XMLData.Attribute)attribs[i] ;
        // This goes through the public addAttribute, which also logs each pair. It still writes
        // during replay because _built is set only after the loop ends.
        addAttribute( attrib.getName(), attrib.getValue() ) ;
      }
    }
  }
}
