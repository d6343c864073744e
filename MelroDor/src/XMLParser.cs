/*
 * Reads an XML document from a file or a string and turns it into a flat sequence of calls on an
 * XMLData object, such as root, node, element, empty, CDATA, comment and close, logging each event
 * through an XMLLog. A constructor opens the input and builds default reader settings. parse then
 * streams the input once with an XmlReader and closes it. A non-empty start tag is held back as
 * pending until the next node shows whether it wraps text, CDATA, child elements or nothing.
 * Reader depth decides when a close event is emitted.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;


namespace MelroDor
{
    public class XMLParser
    {
        /// <summary>
        /// Returned by getVersion.
        /// </summary>
        private static double VERSION = 1.2;
        public static bool PRINT = true;


        /// <summary>
        /// Built by setupParser in every constructor; replaced only through setXMLReaderSettings.
        /// </summary>
        private XmlReaderSettings _settings = null;
        /// <summary>
        /// Opened by the constructor and closed at the end of parse, so each instance can parse its
        /// input only once.
        /// </summary>
        private TextReader _in = null;
        /// <summary>
        /// Receives every event emitted by parseXML; parse returns this same object.
        /// </summary>
        private XMLData _data = null;
        /// <summary>
        /// Each constructor overwrites this default, either with XMLLog(false) or with the log
        /// passed in.
        /// </summary>
        private XMLLog _log = new XMLLog();


        /// <summary>
        /// Opens the file as text at once, so a missing or unreadable file fails here and not in
        /// parse. Any failure is rethrown as a plain Exception whose message holds the inner
        /// exception's full text.
        /// </summary>
        public XMLParser(FileInfo file)
        {
            try
            {
                _log = new XMLLog(false);
                _in = File.OpenText(file.FullName);
                _data = new XMLData();
                setupParser();
            }
            catch (Exception e)
            {
                throw new Exception("Exception creating ELLEVO XML Parser: " + e);
            }
        }


        /// <summary>
        /// Same as the file constructor, but reads the XML from the given string.
        /// </summary>
        public XMLParser(string xml)
        {
            try
            {
                _log = new XMLLog(false);
                _in = new StringReader(xml);
                _data = new XMLData();
                setupParser();
            }
            catch (Exception e)
            {
                throw new Exception("Exception creating ELLEVO XML Parser: " + e);
            }
        }


        /// <summary>
        /// Logs to the caller's log instead of a new XMLLog(false); the log is stored as given.
        /// </summary>
        public XMLParser(FileInfo file, XMLLog log)
        {
            try
            {
                _log = log;
                _in = File.OpenText(file.FullName);
                _data = new XMLData();
                setupParser();
            }
            catch (Exception e)
            {
                throw new Exception("Exception creating ELLEVO XML Parser: " + e);
            }
        }


        public XMLParser(string xml, XMLLog log)
        {
            try
            {
                _log = log;
                _in = new StringReader(xml);
                _data = new XMLData();
                setupParser();
            }
            catch (Exception e)
            {
                throw new Exception("Exception creating ELLEVO XML Parser: " + e);
            }
        }


        /// <summary>
        /// Returns the filled XMLData, or null if there is no input. parseXML either returns true
        /// or throws, so a parse error reaches the caller as a wrapped exception.
        /// </summary>
        public XMLData parse()
        {
            try
            {
                if (_in == null) return null;
                if (parseXML(_in)) return _data;
                else return null;
            }
            catch (Exception e)
            {
                throw new Exception("Exception parsing ELLEVO XML Document: " + e);
            }
            finally
            {
                // Runs whether parsing succeeded or failed; the input is not reopened, so a second
                // parse call reads from a closed reader.
                if (_in != null) _in.Close();
            }
        }


        public XMLData getXMLData()
        {
            return _data;
        }


        /// <summary>
        /// Replaces the target of later events and returns the same object it was given.
        /// </summary>
        public XMLData setXMLData(XMLData data)
        {
            return _data = data;
        }


        public XMLLog getXMLLog()
        {
            return _log;
        }


        /// <summary>
        /// Must be called after construction and before parse, because each constructor replaces
        /// the settings. The new object replaces all the defaults from setupParser, including
        /// comment and whitespace handling.
        /// </summary>
        public void setXMLReaderSettings(XmlReaderSettings settings)
        {
            _settings = settings;
        }


        /// <summary>
        /// Closes only the log; the input is closed by parse.
        /// </summary>
        public void close()
        {
            if (_log != null) _log.close();
        }


        public static double getVersion()
        {
            return VERSION;
        }


        /// <summary>
        /// Walks the nodes in order with a small state machine. element is false while a non-empty
        /// start tag is pending, localName and attributes describe that tag, and depth holds the
        /// reader depth of the last emitted event. For
        /// &lt;r&gt;&lt;g&gt;&lt;a&gt;x&lt;/a&gt;&lt;/g&gt;&lt;/r&gt; the trace is: root r at depth
        /// 0, then g pending, then &lt;a&gt; at depth 2 forces node g, then text gives element a,
        /// then &lt;/g&gt; at depth 1 gives close g, then &lt;/r&gt; gives close r.
        /// </summary>
        private bool parseXML(TextReader input)
        {
            ArrayList attributes = new ArrayList();
            bool root = false;
            bool element = true;
            string localName = null, value = null;
            XmlReader reader = null;
            int depth = 0;

            try
            {
                // CloseInput from setupParser makes disposing this reader also close the
                // TextReader.
                using (reader = XmlReader.Create(input, _settings))
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.XmlDeclaration)
                        {
                            // The declaration is only logged, not passed to XMLData.
                            _log.outputLine("Start of XML Document Detected");
                        }
                        else if (reader.NodeType == XmlNodeType.Comment)
                        {
                            // Comments arrive here only because setupParser sets IgnoreComments to
                            // false.
                            value = reader.Value;
                            _data.addComment(value);
                            _log.outputLine("Comment:" + value);
                        }
                        else if (reader.NodeType == XmlNodeType.Element)
                        {
                            // A new start tag while one is pending means the pending tag has child
                            // elements, so it is emitted as a node with its saved attributes
                            // before the child is handled.
                            if (!element)
                            {
                                if (reader.Depth > depth)
                                {
                                    if (attributes.Count > 0)
                                    {
                                        _data.addNode(localName, attributes);
                                        _log.outputLine("Node: " + localName + ". Attributes: " + attributes.Count.ToString());
                                    }
                                    else
                                    {
                                        _data.addNode(localName);
                                        _log.outputLine("Node: " + localName);
                                    }
                                    depth = reader.Depth;
                                    attributes.Clear();
                                    element = true;
                                }
                            }
                            // The first start tag always becomes the root, even when it is
                            // self-closing; a self-closing root gets no matching close event.
                            if (reader.IsStartElement())
                            {
                                if (!root)
                                {
                                    localName = reader.LocalName;
                                    if (reader.HasAttributes)
                                    {
                                        while (reader.MoveToNextAttribute())
                                        {
                                            attributes.Add(new XMLData.Attribute(reader.LocalName, reader.Value));
                                            _log.outputLine("\tAttribute: " + reader.LocalName + ". Value: " + reader.Value);
                                        }
                                        // Moves back from the last attribute to the element so
                                        // that IsEmptyElement, Depth and the next Read see the
                                        // element.
                                        reader.MoveToElement();
                                        _data.addRoot(localName, attributes);
                                        _log.outputLine("Root Node: " + localName + ". Attributes: " + attributes.Count.ToString());
                                    }
                                    else
                                    {
                                        _data.addRoot(localName);
                                        _log.outputLine("Root Node: " + localName);
                                    }
                                    // The root depth is the base against which later end tags
                                    // decide between close and empty.
                                    depth = reader.Depth;
                                    attributes.Clear();
                                    root = true;
                                }
                                else if (reader.IsEmptyElement)
                                {
                                    // A self-closing tag such as <b/> produces no EndElement node,
                                    // so it is emitted right away as empty.
                                    localName = reader.LocalName;
                                    if (reader.HasAttributes)
                                    {
                                        while (reader.MoveToNextAttribute())
                                        {
                                            attributes.Add(new XMLData.Attribute(reader.LocalName, reader.Value));
                                            _log.outputLine("\tAttribute: " + reader.LocalName + ". Value: " + reader.Value);
                                        }
                                        reader.MoveToElement();
                                        _data.addEmpty(localName, attributes);
                                        _log.outputLine("Empty Element: " + localName + ". Attributes: " + attributes.Count.ToString());
                                    }
                                    else
                                    {
                                        _data.addEmpty(localName);
                                        _log.outputLine("Empty Element: " + localName);
                                    }
                                    depth = reader.Depth;
                                    attributes.Clear();
                                    element = true;
                                }
                                else
                                {
                                    localName = reader.LocalName;
                                    if (reader.HasAttributes)
                                    {
                                        while (reader.MoveToNextAttribute())
                                        {
                                            attributes.Add(new XMLData.Attribute(reader.LocalName, reader.Value));
                                            _log.outputLine("\tAttribute: " + reader.LocalName + ". Value: " + reader.Value);
                                        }
                                        reader.MoveToElement();
                                    }
                                    // Non-empty start tag: nothing is emitted yet. Its name and
                                    // attributes wait for the next node to show what it contains.
                                    element = false;
                                }
                            }
                        }
                        else if (reader.NodeType == XmlNodeType.Text)
                        {
                            // ReadString consumes the text and moves the reader onward, normally
                            // onto the element's end tag. The loop's next Read then steps past
                            // that end tag, so a text element never reaches the EndElement branch.
                            value = reader.ReadString();
                            if (attributes.Count > 0)
                            {
                                _data.addElement(localName, value, attributes);
                                _log.outputLine("Element: " + localName + ". Value: " + value + ". Attributes: " + attributes.Count.ToString());
                            }
                            else
                            {
                                _data.addElement(localName, value);
                                _log.outputLine("Element: " + localName + ". Value: " + value);
                            }
                            // Depth is taken from where ReadString left the reader, the end tag at
                            // the element's own depth, so the parent's end tag is shallower and
                            // yields a close.
                            depth = reader.Depth;
                            attributes.Clear();
                            element = true;
                        }
                        else if (reader.NodeType == XmlNodeType.CDATA)
                        {
                            // Handled like text, but emitted as CDATA.
                            value = reader.ReadString();
                            if (attributes.Count > 0)
                            {
                                _data.addCData(localName, value, attributes);
                                _log.outputLine("CData Element: " + localName + ". Value: " + value + ". Attributes: " + attributes.Count.ToString());
                            }
                            else
                            {
                                _data.addCData(localName, value);
                                _log.outputLine("CData Element: " + localName + ". Value: " + value);
                            }
                            depth = reader.Depth;
                            attributes.Clear();
                            element = true;
                        }
                        else if (reader.NodeType == XmlNodeType.EndElement)
                        {
                            // An end tag shallower than the last event closes a container opened
                            // by addRoot or addNode.
                            if (reader.Depth < depth)
                            {
                                localName = reader.LocalName;
                                _data.addClose(localName);
                                _log.outputLine("Close: " + localName);
                            }
                            else
                            {
                                // Otherwise the end tag directly follows its own start tag, as in
                                // <a></a>, so the pending tag is emitted as empty with its saved
                                // attributes. For a root with no content, <r></r>, depth 0 is not
                                // below 0, so r is also emitted as empty.
                                if (attributes.Count > 0)
                                {
                                    // An end tag has no attributes, so this loop adds nothing; the
                                    // list still holds those read from the start tag.
                                    while (reader.MoveToNextAttribute())
                                    {
                                        attributes.Add(new XMLData.Attribute(reader.LocalName, reader.Value));
                                        _log.outputLine("\tAttribute: " + reader.LocalName + ". Value: " + reader.Value);
                                    }
                                    reader.MoveToElement();
                                    _data.addEmpty(localName, attributes);
                                    _log.outputLine("Empty Element: " + localName + ". Attributes: " + attributes.Count.ToString());
                                }
                                else
                                {
                                    _data.addEmpty(localName);
                                    _log.outputLine("Empty Element: " + localName);
                                }
                            }
                            // Every end tag resets depth and clears any pending state.
                            depth = reader.Depth;
                            attributes.Clear();
                            element = true;
                        }
                    }
                }

                reader.Close();
                return true;
            }
            catch (Exception e)
            {
                // Only the inner message is kept here; parse wraps this exception again.
                throw new Exception("Exception parsing ELLEVO XML File: " + e.Message);
            }
        }


        private void setupParser()
        {
            // IgnoreWhitespace removes whitespace-only nodes between tags, which would otherwise
            // reach the loop as nodes it does not handle.
            _settings = new XmlReaderSettings();
            _settings.IgnoreProcessingInstructions = true;
            _settings.IgnoreWhitespace = true;
            _settings.IgnoreComments = false;
            // A DOCTYPE is skipped, so no DTD is read and no DTD-based defaults or validation
            // apply.
            _settings.DtdProcessing = DtdProcessing.Ignore;
            _settings.CloseInput = true;
        }
    }
}
