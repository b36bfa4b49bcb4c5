/*
 * Reads a .docx package through the Xceed zip library, finds the main document part from
 * _rels/.rels and walks its w:body to build plain text. ExtractText first calls getXMLPath to
 * resolve the part path into retTextValues, then getSearchText parses that part and passes the
 * body to the recursive getSearchTextData. WriteDocumentXml follows the same path-then-parse order
 * but walks with iterateText, which compares text gathered before each table row with a search
 * string and hands the matching nodes to ProcessNodes. Both walks share the instance fields
 * curr1Text, tableText1 and tableCount1 as well as the static hTableReplaceText and SearchText,
 * which the entry methods reset only in part before each walk.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using Xceed.FileSystem;
using Xceed.Zip;
using Xceed.Compression;

namespace ElreTia
{
    public class cGetDocxToText
    {
        /// <summary>
        /// Static, so every instance shares it; it maps a row number (tableCount1) to the text
        /// gathered before that row, and getSearchText clears it at the start of each extraction.
        /// </summary>
        static System.Collections.Hashtable hTableReplaceText = new System.Collections.Hashtable();
        private string curr1Text = String.Empty;
        /// <summary>
        /// Set when a w:t carrying xml:space="preserve" is seen, then consumed and cleared at the
        /// next w:tr.
        /// </summary>
        private bool tableText1 = false;
        private int tableCount1 = 0;
        /// <summary>
        /// Holds the node two levels above the last preserve-marked w:t; iterateText passes its
        /// children to ProcessNodes.
        /// </summary>
        private XmlNode xNodeParent = null;
        private System.Collections.Hashtable mTableReplaceText;
        private char[] charSpit = new char[1] {','};
        private int insertionCount = 0;
        private string Mcomparestr = String.Empty;
        private string Mreplacestr = String.Empty;
        private string[] strReplaceArrayText = null;
        /// <summary>
        /// Static and shared across instances; WriteDocumentXml sets it and iterateText compares
        /// the collected row text against it.
        /// </summary>
        private static string SearchText = String.Empty;
        private string filename = "";
        private string retTextValues = "";
        public cGetDocxToText(string fileName)
        {
            filename = fileName;
            // The key is assigned in the constructor so it is in place before any ZipArchive is
            // opened by the other methods.
            Xceed.Zip.Licenser.LicenseKey = "YOUR-XCEED-ZIP-LICENSE-KEY";
        }
        public string ExtractText()
        {
            string strRet;
            // Throws when no file name was given, or when the package has no officeDocument
            // relationship; otherwise it returns the text built by getSearchText.
            if (String.IsNullOrEmpty(filename))
            {
                throw new Exception("File does not exist");
            }

            retTextValues = getXMLPath();
            if (String.IsNullOrEmpty(retTextValues))
            {
                throw new Exception("Invalid docx file");
            }

            strRet = getSearchText();
            return strRet;
        }
        /// <summary>
        /// Get the XML path
        /// </summary>
        /// <returns>string</returns>
        private string getXMLPath()
        {
            string strrela = "_rels/.rels";
            DiskFile file = new DiskFile(filename);

            ZipArchive archive = new ZipArchive(file);

            AbstractFile fileToRead = archive.GetFile(strrela);
            String retPath;
            if (fileToRead.Exists)
            {
                Stream stream = fileToRead.OpenRead();

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.PreserveWhitespace = true;
                doc.Load(stream);
                stream.Close();

                // XPath substring is 1-based, so starting at string-length minus 14 yields the
                // last 15 characters, the length of '/officeDocument'; for a 60-character Type
                // that is characters 46 through 60.
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);

                nsmgr.AddNamespace("pr1", "http://schemas.openxmlformats.org/package/2006/relationships");

                // The Relationship whose Type ends in officeDocument is taken, and its Target is
                // used as the main part path.
                XmlNode node = doc.DocumentElement.SelectSingleNode("//pr1:Relationship[substring(@Type, string-length(@Type) - 14) = '/officeDocument']", nsmgr);

                if (node != null)
                {
                    string strxml = ((XmlElement)node).GetAttribute("Target");

                    file = null;

                    file = null;

                    archive = null;

                    // The leading slash is dropped, so "/word/document.xml" becomes
                    // "word/document.xml", the relative form that archive.GetFile is later given.
                    retPath = strxml.TrimStart('/');

                    return retPath;
                }

                doc = null;
            }

            file = null;

            file = null;

            archive = null;

            // Null when .rels is absent or holds no matching relationship; ExtractText turns that
            // into an exception.
            return null;
        }
        /// <summary>
        /// Read the docx word file content and get the search text
        /// </summary>
        /// <returns>string</returns>
        private string getSearchText()
        {
            var fileContent = new StringBuilder();

            DiskFile file = new DiskFile(filename);

            ZipArchive archive = new ZipArchive(file);

            AbstractFile fileToRead = archive.GetFile(retTextValues);

            // A missing part gives an empty result rather than an error.
            if (fileToRead.Exists)
            {
                Stream stream = fileToRead.OpenRead();

                XmlDocument doc = new XmlDocument();

                doc.XmlResolver = null;

                doc.PreserveWhitespace = true;

                doc.Load(stream);

                stream.Close();

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);

                nsmgr.AddNamespace("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");

                XmlNode node = doc.DocumentElement.SelectSingleNode("//w:body", nsmgr);

                if (node == null)
                {
                    file = null;

                    archive = null;

                    file = null;

                    archive = null;

                    return string.Empty;
                }

                //Removes the stored key values in the hashtbl
                hTableReplaceText.Clear();
                // Resetting here makes row numbers start again at 1 and keeps text from an earlier
                // extraction on this instance out of the new one.
                insertionCount = 0;
                tableCount1 = 0;
                curr1Text = "";

                fileContent.Append(getSearchTextData(node));

                doc = null;
            }

            file = null;

            file = null;

            archive = null;

            return fileContent.ToString();
        }
        /// <summary>
        /// Read the Paragraph and get the searchtext from w:t tags in the word docx xml file
        /// </summary>
        /// <returns>string</returns>
        private string getSearchTextData(XmlNode paragraph)
        {
            // Non-element input gives an empty string, and only element children are visited, so
            // text or whitespace nodes sitting directly under a container are skipped.
            if (paragraph == null || paragraph.NodeType != XmlNodeType.Element)
                return string.Empty;

            var fileContent = new StringBuilder();

            foreach (XmlNode node in paragraph.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;

                switch (node.LocalName)
                {
                    //w:t is the text element within the w:r element.
                    case "t":
                        fileContent.Append(node.InnerText);
                        // curr1Text keeps each run trimmed at the end and newline-terminated, for
                        // example runs "Name " and "Ann" give "Name\nAnn\n".
                        curr1Text = curr1Text + node.InnerText.TrimEnd() + "\n";
                        string strSpacePreserve = ((XmlElement)node).GetAttribute("xml:space");
                        if (((!(String.IsNullOrEmpty(strSpacePreserve)))
                                    && (strSpacePreserve == "preserve")))
                        {
                            tableText1 = true;
                        }

                        break;
                    case "p":
                        // A w:p child contributes a newline here and the walk does not descend
                        // into it.
                        fileContent.Append(Environment.NewLine);
                        break;
                    case "tab":
                        fileContent.Append("\t");
                        break;
                    case "tr":
                        // Rows are numbered in document order across the whole body, starting at 1
                        // after the reset.
                        tableCount1 = tableCount1 + 1;
                        if (tableText1)
                        {
                            // The stored text is what accumulated before this row was entered,
                            // keyed by this row's number; the row's own content is read by the
                            // recursion below.
                            hTableReplaceText.Add(tableCount1, curr1Text);

                            curr1Text = String.Empty;

                            tableText1 = false;
                        }
                        else
                            curr1Text = String.Empty;
                        // Reads recursively until the w:tr is reached that is one table row
                        fileContent.Append(getSearchTextData(node));
                        // Each row is followed by two newlines in the output.
                        fileContent.Append(Environment.NewLine);
                        fileContent.Append(Environment.NewLine);
                        break;
                    default:
                        // Reads recursively until the w:p is reached that is one paragraph
                        fileContent.Append(getSearchTextData(node));
                        break;
                }
            }

            return fileContent.ToString();
        }

        /// <summary>
        /// Updates the XML value with updated strReplaceString.
        /// </summary>
        public bool WriteDocumentXml(string strReplaceString)
        {
            // The part path is resolved again here, so this method does not rely on ExtractText
            // having run first.
            retTextValues = getXMLPath();
            DiskFile file = new DiskFile(filename);

            ZipArchive archive = new ZipArchive(file);

            AbstractFile fileToRead = archive.GetFile(retTextValues);

            if (fileToRead.Exists)
            {
                Stream stream = fileToRead.OpenRead();

                XmlDocument doc = new XmlDocument();

                doc.XmlResolver = null;

                doc.PreserveWhitespace = true;

                doc.Load(stream);

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);

                nsmgr.AddNamespace("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");

                XmlNode node = doc.DocumentElement.SelectSingleNode("//w:body", nsmgr);

                if (node == null)
                    return false;

                // Only the row counter is reset; curr1Text and tableText1 carry over from any
                // earlier walk on this instance.
                tableCount1 = 0;

                SearchText = strReplaceString;

                iterateText(node);

                stream.Close();
            }


            file = null;

            file = null;

            archive = null;

            return true;
        }
        /// <summary>
        /// Read thru the w:p element in the word document and get all the siblings like w:r and w:t element to iterate thru
        /// </summary>
        private string iterateText(XmlNode paragraph)
        {
            // Mirrors getSearchTextData, but curr1Text takes raw text with no trimming or
            // separator, so runs "Name " and "Ann" give "Name Ann", and that whole string is what
            // gets compared with SearchText.
            if (paragraph == null || paragraph.NodeType != XmlNodeType.Element)
                return string.Empty;

            var fileContent = new StringBuilder();

            foreach (XmlNode node in paragraph.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;

                switch (node.LocalName)
                {
                    case "t":
                        fileContent.Append(node.InnerText);
                        curr1Text = curr1Text + node.InnerText;

                        string strSpacePreserve = ((XmlElement)node).GetAttribute("xml:space");
                        if (((!(String.IsNullOrEmpty(strSpacePreserve)))
                                    && (strSpacePreserve == "preserve")))
                        {
                            fileContent.Append(' ');
                            tableText1 = true;
                            // paragraph is the element holding this w:t (a w:r in the usual
                            // layout), so its parent is the node whose children are later
                            // processed.
                            xNodeParent = paragraph.ParentNode;
                        }
                        break;
                    case "p":
                        fileContent.Append(Environment.NewLine);
                        break;
                    case "tab":
                        fileContent.Append("\t");
                        break;
                    case "tr":
                        tableCount1 = tableCount1 + 1;
                        if (tableText1)
                        {
                            // string.Equals is an exact, case-sensitive ordinal comparison, so
                            // extra spaces or a different letter case prevent a match.
                            if (SearchText.Equals(curr1Text))
                            {
                                //Process the Nodes to check which are having search keywords
                                bool value = ProcessNodes(xNodeParent.ChildNodes);
                            }

                            curr1Text = string.Empty;

                            tableText1 = false;
                        }
                        else
                        {
                            curr1Text = string.Empty;
                        }


                        fileContent.Append(iterateText(node));
                        fileContent.Append(Environment.NewLine);
                        fileContent.Append(Environment.NewLine);
                        break;
                    default:
                        fileContent.Append(iterateText(node));
                        break;

                }
            }

            return fileContent.ToString();
        }


        private void getTRText(XmlNode paragraph, int intTrCntr, string strReplaceString)
        {
            // Clone makes a shallow copy, so adding or removing entries in mTableReplaceText
            // leaves the shared static table unchanged.
            mTableReplaceText = (System.Collections.Hashtable)hTableReplaceText.Clone();
            insertionCount = 0;
            Mcomparestr = string.Empty;
            Mreplacestr = string.Empty;
            // Splits on commas only, for example "a,b" gives two entries and "a,,b" gives three
            // with an empty middle one.
            strReplaceArrayText = strReplaceString.Split(charSpit);
            tableCount1 = 0;
            ProcessNodes(paragraph.ChildNodes);
        }
        public bool ProcessNodes(XmlNodeList nodes)
        {
            try
            {
                // Walks the given list depth-first; an exception anywhere in the walk makes it
                // return false, and a completed walk returns true.
                foreach (var itemNode in nodes)
                {
                    XmlNode node = (XmlNode)itemNode;
                    if (node.Name.Equals("w:t") || node.Name.Equals("emoji") || node.Name.Equals("w:pict"))
                    {
                        if (node.Name.Equals("w:pict"))
                        {
                            Mreplacestr = string.Empty;
                            // PadLeft on an empty string yields as many 'X' characters as the
                            // requested width, so a w:pict whose text is 4 characters long becomes
                            // "XXXX"; the change is made to the loaded XmlDocument.
                            node.InnerText = Mreplacestr.PadLeft(node.InnerText.ToString().Length, 'X');
                        }
                    }

                    // Recursion lets w:pict elements at any depth below the starting list be
                    // reached.
                    if (node.HasChildNodes)
                    {
                        ProcessNodes((node.ChildNodes));
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
