/*
 * Reads XML files in two ways: XmlQuery runs XPath queries over any file, and
 * GetManifestInformation deserializes a Manifest after checking it against a schema embedded in
 * this assembly. GetValidatingReader builds the schema-validating reader.
 * Settings_ValidationEventHandler clears the shared validateResult flag and throws at the first
 * validation error, which stops reading. GetManifestInformation resets that flag for each manifest
 * and maps each failure to a ManifestFileOperationResult before rethrowing.
 */
using System;
using System.Collections.Generic;
using Link.Cob.LinkInterfaces;

using System.IO;
using System.Xml.Schema;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace Link.Cob.NonSafe.Utility
{
    public class XMLHandler
    {
        private const string ConstManifestRes = "Link.Cob.NonSafe.Utility.FirmwareUpgrade.Manifest.xsd";
        /// <summary>
        /// This flag is set to false by the validation handler and set back to true for each
        /// manifest, so a manifest that failed validation does not refuse the next one.
        /// </summary>
        private bool validateResult = true;

        /// <summary>
        /// Returns one XmlNodeList per query, in query order. A missing file gives an empty list
        /// and any load or XPath error gives null, so callers must handle both.
        /// </summary>
        public List<XmlNodeList> XmlQuery(String fileName, List<String> queries)
        {
            // Create an XmlDocument object from file
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            xmldoc.XmlResolver = null;
            List<XmlNodeList> lstnodeList = new List<XmlNodeList>();
            try
            {
                if (File.Exists(fileName))
                {
                    xmldoc.Load(fileName);
                    foreach (string query in queries)
                    {
                        lstnodeList.Add(xmldoc.SelectNodes(query));
                    }
                }
            }
            catch (Exception exp)
            {
                lstnodeList = null;
                LinkTraceLog.WriteLine(exp.Message + "," + exp.StackTrace);
            }
            return lstnodeList;
        }
        
        /// <summary>
        /// The out value is written through to the caller before every rethrow: FileNotFound for a
        /// missing file, ErrorInManifestFormat for schema, format or content errors.
        /// </summary>
        public Manifest GetManifestInformation(string manifestFilePath, out ManifestFileOperationResult manifestFileOperationResult)
        {
            Manifest manifest=null;
            validateResult = true;
            try
            {
                if (File.Exists(manifestFilePath))
                {
                    manifest = new Manifest();
                    XmlSerializer mySerializer = new XmlSerializer(typeof(Manifest));
                    using (XmlReader xmlReader = GetValidatingReader(ConstManifestRes, manifestFilePath))
                    {
                        // The flag is checked as soon as the reader is created, before any content
                        // is read. Errors found while the content is read are thrown by the reader.
                        if (validateResult == false)
                        {
                            manifest = null;
                            manifestFileOperationResult = ManifestFileOperationResult.ErrorInManifestFormat;
                            LinkTraceLog.WriteLine("XMLHandler -> GetManifestInformation -> Manifest file is in incorrect format");
                            throw new Exception("Manifest file is in incorrect format");
                        }
                        // xmlReader is null only when the embedded schema resource is not found. A
                        // using block accepts null and simply skips disposal.
                        if (xmlReader != null)
                        {
                            // Validation runs while the serializer reads. An exception thrown by
                            // the handler comes out of Deserialize wrapped in
                            // InvalidOperationException and lands in the second catch.
                            manifest = (Manifest)mySerializer.Deserialize(xmlReader);
                            manifestFileOperationResult = ManifestFileOperationResult.Success;
                        }
                        else
                        {
                            manifest = null;
                            //XSD/XML Initialization issue
                            manifestFileOperationResult = ManifestFileOperationResult.ErrorInManifestFormat;
                        }
                    }
                }

                else
                {
                    manifest = null;
                    LinkTraceLog.WriteLine("XMLHandler -> GetManifestInformation -> Manifest file does not exist");
                    throw new FileNotFoundException("Manifest file does not exist", manifestFilePath);
                }
               
              
            }
            catch (FileNotFoundException fexp)
            {
                manifestFileOperationResult = ManifestFileOperationResult.FileNotFound;
                manifest = null;
                LinkTraceLog.WriteLine(fexp.Message + "," + fexp.StackTrace);
                throw fexp;
            }
            catch (InvalidOperationException iox)
            {
                manifestFileOperationResult = ManifestFileOperationResult.ErrorInManifestFormat;
                manifest = null;
                LinkTraceLog.WriteLine(iox.Message + "," + iox.StackTrace);
                throw iox;
            }
            catch (Exception exp)
            {
                manifestFileOperationResult = ManifestFileOperationResult.ErrorInManifestFormat;
                manifest = null;
                LinkTraceLog.WriteLine(exp.Message + "," + exp.StackTrace);
                throw exp;
            }

            return manifest;
        }

        /// <summary>
        /// Parse an xml file using the specified schema file.
        /// </summary>
        /// <returns> reader object </returns>
        private XmlReader GetValidatingReader(string manifestResource, string xmlFileName)
        {
            XmlReader reader = null;
            Stream resourceStream = null;
            try
            {
                // The resource name must match the schema's embedded path exactly; otherwise the
                // stream is null and the method returns null.
                resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(manifestResource);

                if (resourceStream != null)
                {
                    XmlTextReader schemaReader = new XmlTextReader(resourceStream);

                    //The CloseInput property determines if the underlying stream is closed when 
                    //Close is called on the reader.
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.CloseInput = false;
                    settings.ValidationType = ValidationType.Schema;
                    settings.ValidationEventHandler += new ValidationEventHandler(Settings_ValidationEventHandler);
                    // Schemas.Add loads and compiles the schema at this call, so closing the
                    // resource stream afterwards does not affect validation. A null namespace
                    // takes the schema's own targetNamespace.
                    settings.Schemas.Add(null, schemaReader);

                    // The XML file is opened by path. A missing or unreadable file throws here and
                    // is rethrown after the resource stream is closed.
                    reader = XmlReader.Create(xmlFileName, settings);
                    resourceStream.Close();
                    resourceStream.Dispose();
                }

            }
            catch (Exception exp)
            {
                if (resourceStream != null)
                {
                    resourceStream.Close();
                    resourceStream.Dispose();
                }
                LinkTraceLog.WriteLine(exp.Message + "," + exp.StackTrace);
                throw;
            }
            return reader;
        }

        /// <summary>
        /// Throwing here aborts the read in progress at the first reported error. The inner throw
        /// is caught only so it can be logged before the same message is thrown again.
        /// </summary>
        private void Settings_ValidationEventHandler(object sender, ValidationEventArgs exp)
        {
            try
            {
                validateResult = false;
                throw new Exception("Error while validating XML file");
            }
            catch (Exception ex)
            {
                validateResult = false;
                LinkTraceLog.WriteLine(ex.Message + "," + ex.StackTrace);
                throw new Exception("Error while validating XML file");
            }
        }
    }
}
