/*
 * Converts objects to and from XML text and XmlDocument instances with XmlSerializer.
 * Serialize(Type, Object) is the base step: the namespaced Serialize goes through XmlDocSerialize,
 * which parses Serialize's output, and then XmlDocToString turns the document back into text. Each
 * string result is cut to start at its "<?xml" declaration. Every method rethrows any failure as a
 * plain Exception whose message is the original's ToString(), so callers can't catch by the
 * specific type. Every method also forces a garbage collection in its finally block.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace mantra.device.reg.aadhaar.framework
{
    public class XMLUtils
    {
        public String Serialize( Type classType, Object obj )
        {
            String XmlizedString = null;
            XmlSerializer xs = new XmlSerializer( classType );
            MemoryStream memoryStream = new MemoryStream();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();

            try
            {
                // Mapping the empty prefix to the empty namespace keeps the serializer from adding
                // its default xsi and xsd namespace declarations to the root.
                ns.Add( string.Empty, string.Empty );

                xs.Serialize( memoryStream, obj, ns );
                XmlizedString = Encoding.UTF8.GetString( memoryStream.ToArray() );

                // Anything before the declaration is dropped; if "<?xml" is absent, IndexOf gives
                // -1, Substring throws, and the catch rewraps that.
                return XmlizedString.Substring( XmlizedString.IndexOf( "<?xml" ) );
            }
            catch ( Exception ex )
            {
                throw new Exception( ex.ToString() );
            }
            finally
            {
                xs = null;
                ns = null;
                XmlizedString = null;
                GC.Collect();
            }
        }

        public String Serialize( Type classType, Object obj, String ns2 )
        {
            XmlSerializer xs = new XmlSerializer( classType );
            MemoryStream memoryStream = new MemoryStream();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();

            try
            {
                // Round-trips through an XmlDocument so the root can be given an xmlns attribute
                // before the text is rebuilt.
                XmlDocument xmlDoc = XmlDocSerialize( classType, obj );
                // SetAttribute adds xmlns as a plain attribute; nodes in this in-memory document
                // keep their empty namespace, and only the text returned below carries the
                // declaration.
                xmlDoc.DocumentElement.SetAttribute( "xmlns", ns2 );

                return XmlDocToString( xmlDoc );
            }
            catch ( Exception ex )
            {
                throw new Exception( ex.ToString() );
            }
            finally
            {
                xs = null;
                ns = null;
                GC.Collect();
            }
        }

        public XmlDocument XmlDocSerialize( Type classType, Object obj )
        {
            XmlDocument xmlDoc = null;

            try
            {
                // Reuses Serialize, so the text parsed here has no xsi or xsd declarations and
                // starts at its declaration.
                String XmlizedString = Serialize( classType, obj );
                xmlDoc = new XmlDocument();
                xmlDoc.LoadXml( XmlizedString );
                // Set after LoadXml, so it can't bring back whitespace dropped while loading; it
                // only affects later saving of this document.
                xmlDoc.PreserveWhitespace = true;

                return xmlDoc;
            }
            catch ( Exception ex )
            {
                throw new Exception( ex.ToString() );
            }
            finally
            {
                // Clearing the local doesn't reach the caller, because the return value was taken
                // before finally runs.
                xmlDoc = null;
                GC.Collect();
            }

        }

        public Object Deserialize( Type classType, String xml )
        {
            Object obj = null;
            // The serializer expects a root matching classType's XmlRoot name, such as Pid; a
            // different root makes Deserialize throw.
            XmlSerializer ser = new XmlSerializer( classType );
            System.IO.Stream memoryStream = null;
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();

            try
            {
                // The bytes are UTF-8, the encoding that xml declares.
                memoryStream = new MemoryStream( Encoding.UTF8.GetBytes( xml ) );
                obj = ser.Deserialize( memoryStream );

                return obj;
            }
            catch ( Exception ex )
            {
                throw new Exception( ex.ToString() );
            }
            finally
            {
                obj = null;
                memoryStream = null;
                ns = null;
                GC.Collect();
            }

        }

        public Object Deserialize( Type classType, XmlDocument xmlDoc )
        {
            Object obj = null;
            XmlSerializer ser = new XmlSerializer( classType );
            System.IO.Stream memoryStream = null;
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            String xml = null;

            try
            {
                using ( StringWriter sw = new StringWriter() )
                {
                    // Serializing an XmlDocument with XmlSerializer writes out its full markup, so
                    // xml ends up holding the document as text.
                    XmlSerializer xs = new XmlSerializer( xmlDoc.GetType() );
                    xs.Serialize( sw, xmlDoc );
                    xml = sw.ToString();
                    sw.Close();
                    sw.Dispose();
                }
                // A StringWriter makes the serializer declare utf-16. Removing that attribute
                // makes the reader take the bytes as UTF-8, which they are.
                xml = xml.Replace( "encoding=\"utf-16\"", string.Empty );
                memoryStream = new MemoryStream( Encoding.UTF8.GetBytes( xml ) );
                obj = ser.Deserialize( memoryStream );

                return obj;
            }
            catch ( Exception ex )
            {
                throw new Exception( ex.ToString() );
            }
            finally
            {
                obj = null;
                memoryStream = null;
                ns = null;
                xml = null;
                GC.Collect();
            }

        }

        public String XmlDocToString( XmlDocument xmlDoc )
        {
            String xml = null;

            try
            {
                using ( StringWriter sw = new StringWriter() )
                {
                    XmlSerializer xs = new XmlSerializer( xmlDoc.GetType() );
                    xs.Serialize( sw, xmlDoc );
                    xml = sw.ToString();
                    sw.Close();
                    sw.Dispose();
                }
                // Only the declared label changes; it tells a later reader to take the bytes as
                // UTF-8, as Deserialize(Type, String) encodes them.
                xml = xml.Replace( "encoding=\"utf-16\"", "encoding=\"utf-8\"" );

                return xml.Substring( xml.IndexOf( "<?xml" ) );
            }
            catch ( Exception ex )
            {
                throw new Exception( ex.ToString() );
            }
            finally
            {
                xml = null;
                GC.Collect();
            }

        }

        public XmlDocument XmlStringToDoc( String xml )
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, LoadXml doesn't fetch external DTDs or entities named in the
                // text.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml( xml );

                return xmlDoc;
            }
            catch ( Exception ex )
            {
                throw new Exception( ex.ToString() );
            }
            finally
            {
                GC.Collect();
            }
        }
    }
}
