/*
 * Records an XML document as a flat, ordered list of items: opens, closes, elements, empty
 * elements, CDATA sections and comments, each tagged with the nesting depth at which it was added.
 * Opening a root or node raises a running depth, and adding a close lowers it first, so a close
 * carries its opener's depth. Reading works through a shared cursor: getFirst, getNext, getRoot
 * and the find methods move it, and the argument-less getters read the item under it. Two switches
 * filter stepping and searching, one skipping comments and one keeping only items that carry data.
 */
using System;
using System.Collections;

namespace MelroDor
{
  public class XMLData
  {
    /// <summary>
    /// _dataonly limits stepping and searching to the items that gotData accepts.
    /// </summary>
    private Boolean _dataonly = false ;
    private Boolean _ignorecoms = false ;
    /// <summary>
    /// _index is where the next find starts, and _current is the cursor that the argument-less
    /// getters read.
    /// </summary>
    private Int32 _index = 0 ;
    private Int32 _current = 0 ;
    /// <summary>
    /// Caches the item count from the first call that finds items.
    /// </summary>
    private Int32 _count = 0 ;
    /// <summary>
    /// The depth that the next item gets.
    /// </summary>
    private Int32 _depth = 0 ;
    
    private ArrayList _data = new ArrayList() ;
    
    ///
    /// Constructors
    ///    
    public XMLData()
    {}

    
    ///
    /// Public Methods
    /// 
    
    //-----Set Methods-----//
    
    // Add Root Method
    public void addRoot( String name )
    {
      // Depth example: addRoot r, addNode a, addElement b, addClose a and addClose r give the
      // depths 0, 1, 2, 1 and 0.
      DataItem item = new DataItem( ItemType.ROOT, name, _depth ) ;
      _data.Add( item ) ;
      _depth++ ;
    }
    
    public void addRoot( String name, ArrayList attribs )
    {
      // DataItem copies the attribute list, so later changes to the caller's list do not reach the
      // item.
      DataItem item = new DataItem( ItemType.ROOT, name, attribs, _depth ) ;
      _data.Add( item ) ;
      _depth++ ;
    }
    
    
    // Add Node Method
    public void addNode( String name )
    {
      DataItem item = new DataItem( ItemType.NODE, name, _depth ) ;
      _data.Add( item ) ;
      _depth++ ;
    }
    
    public void addNode( String name, ArrayList attribs )
    {
      DataItem item = new DataItem( ItemType.NODE, name, attribs, _depth ) ;
      _data.Add( item ) ;
      _depth++ ;
    }
    
    
    // Add Element Method
    public void addElement( String name, String value )
    {
      // Elements leave the depth unchanged, since they cannot hold children here.
      DataItem item = new DataItem( ItemType.ELEMENT, name, value, _depth ) ;
      _data.Add( item ) ;
    }
    
    public void addElement( String name, String value, ArrayList attribs )
    {
      DataItem item = new DataItem( ItemType.ELEMENT, name, value, attribs, _depth ) ;
      _data.Add( item ) ;
    }

    
    // Add Empty Method
    public void addEmpty( String name )
    {
      DataItem item = new DataItem( ItemType.EMPTY, name, _depth ) ;
      _data.Add( item ) ;
    }
    
    public void addEmpty( String name, ArrayList attribs )
    {
      DataItem item = new DataItem( ItemType.EMPTY, name, attribs, _depth ) ;
      _data.Add( item ) ;
    }

    
    // Add Close Method
    public void addClose( String name )
    {
      // Lowering the depth first gives the close the depth of its opener. A close with no matching
      // opener takes the depth below zero.
      _depth-- ;
      DataItem item = new DataItem( ItemType.CLOSE, name, _depth ) ;
      _data.Add( item ) ;
    }
    
    
    // Add CDATA Section Method
    public void addCData( String name, String value )
    {
      DataItem item = new DataItem( ItemType.CDATA, name, value, _depth ) ;
      _data.Add( item ) ;
    }
    
    public void addCData( String name, String value, ArrayList attribs )
    {
      DataItem item = new DataItem( ItemType.CDATA, name, value, attribs, _depth ) ;
      _data.Add( item ) ;
    }

    
    // Add Comment Method
    public void addComment( String value )
    {
      // The text is stored as the item's name, and the item gets no depth, so its depth reads 0
      // wherever it sits.
      DataItem item = new DataItem( ItemType.COMMENT, value ) ;
      _data.Add( item ) ;
    }
    
    
    //-----Get Methods-----//
    
    // Get Data Size
    public Int32 getSize()
    {
      // Always the live number of items, unlike getCount.
      return _data.Count ;
    }
    
    
    // Get Data Count
    public Int32 getCount()
    {
      // The count is cached and not refreshed. With 3 items this returns 3, and after 2 more adds
      // it still returns 3 until setCount(0) clears the cache.
      if( _count == 0 ) _count = _data.Count ;
      return _count ;
    }
    
    
    // Set Data Count Method
    public Int32 setCount( Int32 count )
    {
      // Any value is taken, even one that differs from the number of items; zero makes getCount
      // read the list again.
      return _count = count ;
    }
    
    
    // Get Data Only Method
    public Boolean getDataOnly()
    {
      return _dataonly ;
    }
    
    
    // Set Data Only Method
    public void setDataOnly( Boolean dataonly )
    {
      _dataonly = dataonly ;
    }  
    

    // Get ignore Comments Method	
    public Boolean getIgnoreComments()
    {
      return _ignorecoms ;
    }
    	   	
    // Set ignore Comments Method	
    public Boolean setIgnoreComments( Boolean value )
    {
      return _ignorecoms = value ;
    }  
    	   	
    
    // Get Current Item Method
    public DataItem get()
    {
      // If the cursor is past the end, as a filtered getNext can leave it, the ArrayList indexer
      // throws here.
      return (DataItem)_data[_current] ;
    }
    
    
    // Get Item At Index Method
    public DataItem get( Int32 index )
    {
      // An index at or past the end gives null.
      if( index < _data.Count ) return (DataItem)_data[index] ;
      else return null ;
    }
    
    
    // Get Item With Nodename Method
    public DataItem get( String name )
    {
      // Searches from the start and moves both the cursor and the find position to the match.
      return findFirst( name ) ;
    }
    
    
    // Get Root Node Name Method
    public String getRoot()
    {
      if( _data.Count == 0 ) return null ;
      
      // The first ROOT item wins, and the cursor moves to it so that getNext continues after the
      // root.
      for( Int32 i = 0; i < _data.Count; i++ )
      {
        DataItem item = (DataItem)_data[i] ;
        if( item.getType() == ItemType.ROOT ) 
        {
          _current = i ;
          return item.getName() ;
        }
      }
      
      // When no ROOT item exists, the cursor is left where it was.
      return null ;
    }
    
    
    // Get Root Node Method
    public DataItem getRootNode()
    {
      if( _data.Count == 0 ) return null ;
      
      for( Int32 i = 0; i < _data.Count; i++ )
      {
        DataItem item = (DataItem)_data[i] ;
        if( item.getType() == ItemType.ROOT ) 
        {
          _current = i ;
          return item ;
        }
      }
      
      return null ;
    }
    
    
    // Get Current Item Node Name
    public String getName()
    {
      if( _data.Count == 0 ) return null ;
      // These cursor getters return null or UNDEFINED only when the cursor is past the end, as
      // the filtered getNext leaves it when nothing more matches.
      if( _current >= _data.Count ) return null ;
      return ((DataItem)_data[_current]).getName() ;
    }
    
    
    // Get Item Node Name at Index
    public String getName( Int32 index )
    {
      if( _data.Count == 0 ) return null ;
      if( index >= _data.Count ) return null ;
      
      DataItem item = (DataItem)_data[index] ;
      if( item == null ) return null ;
      
      return item.getName() ;
    }
    
    
    // Get Item Node Name with Nodename
    public String getName( String name )
    {
      // Because the match is by exact name, a found item returns the same string as the argument;
      // the lasting effect is the moved cursor.
      DataItem item = findFirst( name ) ; 
      if( item == null ) return null ;
      return item.getName() ;
    }
    
    
    // Get Current Item Value
    public String getValue()
    {
      if( _data.Count == 0 ) return null ;
      if( _current >= _data.Count ) return null ;
      
      DataItem item = (DataItem)_data[_current] ;
      if( item == null ) return null ;
      
      return item.getValue() ;
    }
    
    
    // Get Item Value with Index
    public String getValue( Int32 index )
    {
      if( _data.Count == 0 ) return null ;
      if( index >= _data.Count ) return null ;
      
      DataItem item = (DataItem)_data[index] ;
      if( item == null ) return null ;
      
      return item.getValue() ;
    }
    
    
    // Get Item Value with Nodename
    public String getValue( String name )
    {
      DataItem item = findFirst( name ) ; 
      if( item == null ) return null ;
      return item.getValue() ;
    }
    
    
    // Get Current Item Type
    public ItemType getType()
    {
      if( _data.Count == 0 ) return ItemType.UNDEFINED ;
      if( _current >= _data.Count ) return ItemType.UNDEFINED ;
      
      DataItem item = (DataItem)_data[_current] ;
      if( item == null ) return ItemType.UNDEFINED ;

      return item.getType() ;
    }

    
    // Get Item Type with Index
    public ItemType getType( Int32 index )
    {
      if( _data.Count == 0 ) return ItemType.UNDEFINED ;
      if( index >= _data.Count ) return ItemType.UNDEFINED ;
      
      return ((DataItem)_data[index]).getType() ;
    }
    
    
    // Get Item Type with Nodename
    public ItemType getType( String name )
    {
      DataItem item = findFirst( name ) ; 
      if( item == null ) return ItemType.UNDEFINED ;
      return item.getType() ;
    }
    
    
    // Get Current Item Attribute
    public ArrayList getAttributes()
    {
      if( _data.Count == 0 ) return null ;
      if( _current >= _data.Count ) return null ;

      DataItem item = (DataItem)_data[_current] ;
      if( item == null ) return null ;

      // Returns the item's own list, so changes made to the result change the item.
      return item.getAttributes() ;
    }
    
    
    // Get Item Attribute with Index
    public ArrayList getAttributes( Int32 index )
    {
      if( _data.Count == 0 ) return null ;
      if( index >= _data.Count ) return null ;
      
      DataItem item = (DataItem)_data[index] ;
      if( item == null ) return null ;

      return item.getAttributes() ;
    }
    
    
    // Get Item Attributes with Nodename
    public ArrayList getAttributes( String name )
    {
      DataItem item = findFirst( name ) ; 
      if( item == null ) return null ;
      return item.getAttributes() ;
    } 

    
    // Get First Data Item in Collection
    public DataItem getFirst()
    {
      if( _data.Count == 0 ) return null ;
      
      // The data-only branch is checked first, so when both switches are on it decides alone. It
      // also skips comments, since gotData rejects them.
      if( !_dataonly )
      {
		  if( !_ignorecoms )
		  {
	          // With no filter, the first item is returned even if it is a comment.
	          _current = 0 ;
    	      return (DataItem)_data[0] ;
		  }
		  
		  else
		  {
	          _current = 0 ;

		      // The cursor is left on the match, or at the end of the list when every item is a
		      // comment.
		      for( ; _current < _data.Count; _current++ )
		      {
	    	      DataItem item = (DataItem)_data[_current] ;
		          if( item.getType() != ItemType.COMMENT ) 
        	      {
    	      	      return item ;
	              }
	          }
		  }
      }

      else
      {       
	      _current = 0 ;    
	      
          // Example: for a root r without attributes followed by an element b, the cursor stops at
          // 1 and b is returned.
          for( ; _current < _data.Count; _current++ )
          {
    	      DataItem item = (DataItem)_data[_current] ;
	          if( gotData( item ) ) return item ;
          }
      }
      
      return null ;
    }    

    
    // Get First Data Item Nodename in Collection
    public String getFirstName()
    {
      Boolean ignorecoms = getIgnoreComments() ;
      // Comments are skipped for this call only and the caller's setting is then restored, so a
      // leading comment's text is never returned as a name.
      setIgnoreComments( true ) ;
      DataItem item = getFirst() ;
      setIgnoreComments( ignorecoms ) ;
      
      if( item == null ) return null ;
      return item.getName() ;
    }

    
    // Get First Data Item Value in Collection
    public String getFirstValue()
    {
      Boolean ignorecoms = getIgnoreComments() ;
      setIgnoreComments( true ) ;
      DataItem item = getFirst() ;
      setIgnoreComments( ignorecoms ) ;
      
      if( item == null ) return null ;
      return item.getValue() ;
    }  

    
    // Get First Data Item Attribute in Collection
    public ArrayList getFirstAttributes()
    {
      Boolean ignorecoms = getIgnoreComments() ;
      setIgnoreComments( true ) ;
      DataItem item = getFirst() ;
      setIgnoreComments( ignorecoms ) ;
      
      if( item == null ) return null ;
      return item.getAttributes() ;
    }  
    
    
    // Get Next Data Item in Collection
    public DataItem getNext()
    {
      if( _data.Count == 0 ) return null ;
      
      if( !_dataonly ) 
	  {
		  if( !_ignorecoms )
		  {
	 	       // Unfiltered, the cursor stays on the last item at the end: with 3 items and the
	 	       // cursor on 2, null comes back and the cursor is still 2.
	 	       if( _current + 1 >= _data.Count ) return null ;
    	       return (DataItem)_data[++_current] ;	
		  }
		  
		  else
		  {
		      // Filtered, the cursor moves one past the current item before the scan, so the scan
		      // starts beyond the last match.
		      _current++ ;

		      for( ; _current < _data.Count; _current++ )
		      {
	    	      DataItem item = (DataItem)_data[_current] ;
		          if( item.getType() != ItemType.COMMENT ) 
        	      {
    	      	      return item ;
	              }
	          }
		  }		  
	  }
	  
      else
      {       
	      _current++ ;    
	      
          for( ; _current < _data.Count; _current++ )
          {
    	      DataItem item = (DataItem)_data[_current] ;
	          if( gotData( item ) ) return item ;
          }
      }

      return null ;
    }
    
    
    // Get Next Data Item Name in Collection
    public String getNextName()
    {
      DataItem item = getNext() ;
      
      if( item == null ) return null ;
      return item.getName() ;
    }

    
    // Get Next Data Item Value in Collection
    public String getNextValue()
    {
      DataItem item = getNext() ;
      
      // A comment's text lives in its name, so that is returned for comment items in place of
      // their null value.
      if( item == null ) return null ;
      else if( item.getType() == ItemType.COMMENT ) return item.getName() ;
      return item.getValue() ;
    }  

    
    // Get Next Data Item Attribute in Collection
    public ArrayList getNextAttributes()
    {
      DataItem item = getNext() ;
      
      if( item == null ) return null ;
      return item.getAttributes() ;
    }
    
    
    // Find first occurance of data starting at beginning
    public DataItem findFirst( String name )
    {
      return findFirst( name, false ) ;
    }
    
    // Find and return first occurance of data value starting at beginning
    public String findFirstValue( String name )
    {
      DataItem item = findFirst( name, false ) ;
      if( item == null ) return null ;
      return item.getValue() ;
    }  

    // Find first occurance of data starting at beginning
    public DataItem findFirst( String name, Boolean ignoreCase )
    {
      // Resetting the find position makes the search start at item 0. findNext skips this reset
      // and resumes after the last match.
      _index = 0 ;
      return find( name, ignoreCase ) ;
    }
    
    // Find and return first occurance of data value starting at beginning
    public String findFirstValue( String name, Boolean ignoreCase )
    {
      DataItem item = findFirst( name, ignoreCase ) ;
      if( item == null ) return null ;
      return item.getValue() ;
    }       
    
    
    // Find next occurance of data from last item found
    public DataItem findNext( String name )
    {
      return findNext( name, false ) ;
    }

    // Find and return next occurance of data value from last item found
    public String findNextValue( String name )
    {
      DataItem item = findNext( name ) ;
      if( item == null ) return null ;
      return item.getValue() ;
    }

    // Find next occurance of data from last item found
    public DataItem findNext( String name, Boolean ignoreCase )
    {
      // The find position is shared by all names, so after a match on one name, findNext with
      // another name starts after that match.
      return find( name, ignoreCase ) ;
    }

    // Find and return next occurance of data value from last item found
    public String findNextValue( String name, Boolean ignoreCase )
    {
      DataItem item = findNext( name, ignoreCase ) ;
      if( item == null ) return null ;
      return item.getValue() ;
    }    
    
    
    // Generic Find Method
    private DataItem find( String name, Boolean ignoreCase )
    {
      DataItem item = null ;
      
      if( _data.Count == 0 ) return null ;
      // The filters in force now are used, the same ones getNext uses.
      for( Int32 i = _index; i < _data.Count; i++ )
      {
        item = (DataItem)_data[i] ;
        
	    if( _dataonly ) 
	    {
		  if( !gotData( item ) ) continue ;
	    }  

	    // Comment items store their text as the name, so without this filter a comment whose text
	    // equals the name would be found.
	    if( _ignorecoms ) 
	    {
		  if( item.getType() == ItemType.COMMENT ) continue ;
	    }  
	    
        if( ignoreCase ) 
        {
          // Case is folded with ToUpper, so Abc matches both ABC and abc.
          if( item.getName().ToUpper().Equals( name.ToUpper() ) )
          {
            // The next search resumes just after this item, and the cursor moves here so the
            // argument-less getters read it.
            _index = i + 1 ;
            _current = i ;
            return item ;
          }
        }
        
        else
        {          
          if( item.getName().Equals( name ) )
          {
            _index = i + 1 ;
            _current = i ;
            return item ;
          }
        }
      }

      // On no match, the find position and the cursor are left unchanged, so another findNext
      // searches the same tail again.
      return null ;
    }
    
    
    // Got Data Method
    private Boolean gotData( DataItem item )
    {
      // An item counts as data if it is an element, with its value, or a root, node or empty
      // element that has attributes. Closes, CDATA sections and comments never count, and neither
      // does a bare opener with no attributes.
      if( item.getType() == ItemType.ROOT || item.getType() == ItemType.NODE || item.getType() == ItemType.EMPTY ) 
      {
        if( item.getAttributeCount() > 0 ) return true ;
      }

      else if( item.getType() == ItemType.ELEMENT )
      {
        return true ;
      }

      else return false ;

	  return false ;
    }
    
    
    // Define Item Types
    public enum ItemType
    {
      /// <summary>
      /// UNDEFINED is what the getters report when there is no item to read; the builder writes
      /// nothing for it.
      /// </summary>
      UNDEFINED = 0, 
      ROOT = 1, 
      NODE = 2, 
      ELEMENT = 3, 
      EMPTY = 4, 
      CLOSE = 5, 
      CDATA = 6, 
      COMMENT = 7
    }
    
    
    /// Define Attribute class    
    public class Attribute
    {
      private String _name = null ;
      private String _value = null ;

      public Attribute( String name, String value )
      {
        setName( name ) ;
        setValue( value ) ;
      }
      
      public String getName()
      {
        return _name ;
      }
      
      public String getValue()
      {
        return _value ;
      } 
      
      public String setName( String value )
      {
        return _name = value ;
      }
      
      public String setValue( String value )
      {
        return _value = value ;
      }      
      
      public String Name
      {
        get { return getName() ; }
        set { setName( value ) ; }
      }
      
      public String Value
      {
        get { return getValue() ; }
        set { setValue( value ) ; }
      }     
    }

    
    /// Define Data Item Class  
    public class DataItem
    {
      /// <summary>
      /// The depth is set only by the constructors that take one, since setDepth is private; the
      /// others leave it at 0.
      /// </summary>
      private ItemType _type = ItemType.UNDEFINED ;
      private String _name = null ;
      private String _value = null ;
      private Int32 _depth = 0 ;
      /// <summary>
      /// Null when no list was given; getAttributeCount treats that as 0.
      /// </summary>
      private ArrayList _attribs = null ;
      
      public DataItem( ItemType type, String name )
      {
        setType( type ) ;
        setName( name ) ;
      }
      
      public DataItem( ItemType type, String name, String value )
      {
        setType( type ) ;
        setName( name ) ;
        setValue( value ) ;
      }
      
      public DataItem( ItemType type, String name, ArrayList attribs )
      {
        setType( type ) ;
        setName( name ) ;
        setAttributes( attribs ) ;
      } 
      
      public DataItem( ItemType type, String name, String value, ArrayList attribs )
      {
        setType( type ) ;
        setName( name ) ;
        setValue( value ) ;
        setAttributes( attribs ) ;
      }
      
      public DataItem( ItemType type, String name, Int32 depth )
      {
        setType( type ) ;
        setName( name ) ;
        setDepth( depth ) ;
      }

      internal DataItem( ItemType type, String name, String value, Int32 depth )
      {
        setType( type ) ;
        setName( name ) ;
        setValue( value ) ;
        setDepth( depth ) ;
      }  
      
      internal DataItem( ItemType type, String name, ArrayList attribs, Int32 depth )
      {
        setType( type ) ;
        setName( name ) ;
        setAttributes( attribs ) ;
        setDepth( depth ) ;
      } 
      
      internal DataItem( ItemType type, String name, String value, ArrayList attribs, Int32 depth )
      {
        setType( type ) ;
        setName( name ) ;
        setValue( value ) ;
        setAttributes( attribs ) ;
        setDepth( depth ) ;
      }      
            
      public ItemType getType()
      {
        return _type ;
      }
      
      public String getName()
      {
        return _name ;
      }
      
      public String getValue()
      {
        return _value ;
      }
      
      public Int32 getDepth()
      {
        return _depth ;
      }
      
      public ArrayList getAttributes()
      {
        return _attribs ;
      }

	  // Get Attribute Value By Nodename
      public String getAttributeValue( String name )
      {
        if( _attribs == null ) return null ;
	
        // Names match case-sensitively and the first match wins. The result is null when nothing
        // matches or there is no list.
        for( Int32 i = 0; i < _attribs.Count; i++ )
        {
          Attribute attrib = (Attribute)_attribs[i] ;
          if( attrib.getName().Equals( name ) ) 
          {
            return attrib.getValue() ;
          }
        }
        
        return null ;
      }
      
      public Int32 getAttributeCount()
      {
        if( _attribs == null ) return 0 ;      
        return _attribs.Count ;
      }
      
      public Boolean hasAttributes()
      {
        return getAttributeCount() > 0 ;
      }

      public Boolean isRoot()
      {
        return _type == ItemType.ROOT ;
      }
      
      public Boolean isNode()
      {
        return _type == ItemType.NODE ;
      }
      
      public Boolean isElement()
      {
        return _type == ItemType.ELEMENT ;
      }
      
      public Boolean isEmpty()
      {
        return _type == ItemType.EMPTY ;
      }
      
      public Boolean isClose()
      {
        return _type == ItemType.CLOSE ;
      }
      
      public Boolean isCData()
      {
        return _type == ItemType.CDATA ;
      }
      
      public Boolean isComment()
      {
        return _type == ItemType.COMMENT ;
      }
      
      public void setType( ItemType value )
      {
        _type = value ;
      }

      public void setName( String value )
      {
        _name = value ;
      }

      public void setValue( String value )
      {
        _value = value ;
      }
      
      private void setDepth( Int32 value )
      {
        _depth = value ;
      }    

      public void setAttributes( ArrayList value )
      {
        // The list is copied, so later additions to or removals from the caller's list leave this
        // item alone. The Attribute objects themselves are shared.
        if( value != null ) _attribs = new ArrayList( value ) ;
        else _attribs = null ;
      }       
      
      public ItemType Type 
      {
        get { return getType() ; }
        set { setType( value ) ; }
      }

      public String Name
      {
        get { return getName() ; }
        set { setName( value ) ; }
      }

      public String Value
      {
        get { return getValue() ; }
        set { setValue( value ) ; }
      }

      public ArrayList Attributes
      {
        get { return getAttributes() ; }
        set { setAttributes( value ) ; }
      }     
    }    
  }
}
