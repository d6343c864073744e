/*
 * Writes log lines to the console and, when enabled, to a text file. All the state is static, so
 * every logger instance shares one display flag, one print flag and one open writer.
 */
using System;
using System.IO;

namespace MelroDor
{
  public class XMLLog
  {
    private static String LOG_FILE = "MelroDor.log" ;
    private static Boolean _display = false ;
    private static Boolean _print = false ;
    private static StreamWriter _out = null ;
    
    
    public XMLLog()
    {}
    
    public XMLLog( Boolean display )
    {
      _display = display ;
    }
    
    public XMLLog( Boolean display, String filename )
    {
      _display = display ;
      FileInfo file = new FileInfo( filename ) ;
      // The writer is shared, so one opened by an earlier logger is closed before it is replaced.
      if( _out != null ) _out.Close() ;
      _out = file.CreateText() ;
      // File output is switched on only here, from XMLParser.PRINT.
      _print = XMLParser.PRINT ;
    }
    
    public void outputLine( String line )
    {
      try
      {
        if( _display ) Console.WriteLine( line ) ;  
        if( !_print ) return ;
        
        if( _out == null ) 
        {
          // After close, the next printed line reopens the default file, which CreateText
          // truncates.
          FileInfo file = new FileInfo( LOG_FILE ) ;
          _out = file.CreateText() ;
        }

        if( _out != null ) 
        { 
          _out.WriteLine( line ) ;
          _out.Flush() ;
        }
      }
      
      catch( IOException ) {}
    }
    
    public void close()
    {
      try
      {
        if( _out != null ) 
        { 
          _out.Close() ;
          _out = null ;
        }
      }
      
      catch( IOException ) {}
    }
  }
}
