using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;

namespace mantra.mfs100.reg.aadhaar.uidaiclasses
{
    /// <summary>
    /// Signs XML documents with the private key of a certificate loaded from a key file.
    /// </summary>
    public class XMLSigner
    {
        private X509Certificate2 uidCert;

        /// <summary>
        /// Loads the certificate and its private key from privatekeyfile using password; any load
        /// failure is passed on to the caller.
        /// </summary>
        public XMLSigner( string privatekeyfile, string password )
        {
            try
            {
                uidCert = new X509Certificate2( privatekeyfile, password );

                
            }
            catch ( Exception e )
            {
                throw e;
            }
        }

        #region Sign xml
        /// <summary>
        /// Returns xml with an enveloped signature appended as the last child of the root element.
        /// Throws if the xml cannot be parsed or the certificate has no private key.
        /// </summary>
        public string SignXml( string xml )
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With a null resolver, no external DTDs or entities are fetched while the
                // document loads.
                doc.XmlResolver = null;
                doc.LoadXml( xml );
                // Set before Save, so the document is written without added indentation, which
                // would change the content the signature covers.
                doc.PreserveWhitespace = true;

                // PrivateKey is null when the certificate has no private key, which the check
                // below rejects; the cast throws for keys that are not RSACryptoServiceProvider.
                RSACryptoServiceProvider Key = ( RSACryptoServiceProvider )uidCert.PrivateKey;

                // Check arguments.
                if ( doc == null )
                    throw new ArgumentException( "xmlDoc" );
                if ( Key == null )
                    throw new ArgumentException( "Key" );

                // Create a SignedXml object.
                SignedXml signedXml = new SignedXml( doc );

                // Add the key to the SignedXml document. 
                signedXml.SigningKey = Key;

                // Create a reference to be signed
                Reference reference = new Reference();
                // An empty Uri refers to the whole document.
                reference.Uri = "";

                // Add an enveloped transformation to the reference.
                XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                // The enveloped transform leaves the Signature element out of the digest, so
                // appending the signature afterwards does not invalidate it.
                reference.AddTransform( env );

                // Add the reference to the SignedXml object.
                signedXml.AddReference( reference );

                // Create a new KeyInfo object
                KeyInfo keyInfo = new KeyInfo();

                // Load the certificate into a KeyInfoX509Data object
                // and add it to the KeyInfo object.
                KeyInfoX509Data keyInfoData = new KeyInfoX509Data();

                // KeyInfo carries both the subject name and the full certificate, so a verifier
                // needs no separate copy of the certificate.
                keyInfoData.AddSubjectName( uidCert.Subject );
                keyInfoData.AddCertificate( uidCert );

                keyInfo.AddClause( keyInfoData );
                signedXml.KeyInfo = keyInfo;

                // Compute the signature.
                signedXml.ComputeSignature();

                // Get the XML representation of the signature and save
                // it to an XmlElement object.
                XmlElement xmlDigitalSignature = signedXml.GetXml();

                Console.WriteLine( signedXml.GetXml().InnerXml );

                // Appended only after ComputeSignature and inside the root element, matching the
                // enveloped transform above.
                doc.DocumentElement.AppendChild( doc.ImportNode( xmlDigitalSignature, true ) );
                MemoryStream mStrm = new MemoryStream();
                doc.Save( mStrm );
                string SignedXml = System.Text.Encoding.UTF8.GetString( mStrm.ToArray() );

                // Drops whatever precedes the declaration, such as a decoded encoding preamble. If
                // no declaration is found, IndexOf gives -1 and Substring throws.
                return SignedXml.Substring( SignedXml.IndexOf( "<?xml" ) );
            }
            catch ( Exception ex )
            {
                // Every failure surfaces as a plain Exception whose message is the full text of
                // the original exception.
                throw new Exception( ex.ToString() );
            }

        }
        #endregion
    }
}
