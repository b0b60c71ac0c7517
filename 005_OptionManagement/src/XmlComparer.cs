/*
 * Compares two XML trees and records, in the public list arrXPath, XPath-like paths to the places
 * where they differ; the return value is 0 for equal and 1 for different. The node overload walks
 * both trees in parallel and pairs children by index. The document overload walks the first
 * document and looks up each element in the second document by a path built from element names,
 * with predicates for type, id and name attributes, so siblings that carry these attributes can
 * sit in a different order. Both walks check attributes first, then text, then children, and each
 * parent adds its own path in front of the entries its children recorded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace OptionManagement
{
    public class XmlComparer :IComparer<XmlNode>
    {
        /// <summary>
        /// Results of the last comparison; each entry is a path from the compared root down to a
        /// difference, and an entry may be empty for text-only differences.
        /// </summary>
        public ArrayList arrXPath = new ArrayList();
        #region IComparer<XmlNode> Members

        /// <summary>
        /// Clears earlier results first, so arrXPath holds only the differences from this call.
        /// </summary>
        public int Compare(XmlNode x, XmlNode y)
        {
            arrXPath.Clear();
            return CompareNode(x, y);
        }
        /// <summary>
        /// arrXPath is not cleared here, so entries from earlier calls stay in the list.
        /// </summary>
        public int Compare(XmlDocument xmlDoc1, XmlDocument xmlDoc2)
        {
            // Identical serialized text short-circuits to 0 without any walk.
            if (xmlDoc1.OuterXml == xmlDoc2.OuterXml)
            {
                return 0;
            }

            XmlNode xmlNode1 = xmlDoc1.DocumentElement;

            // Starts the lookup at the root element's name, e.g. "Options", which SelectSingleNode
            // resolves relative to the second document and so finds its root element of that name.
            return CompareNode(xmlNode1, xmlNode1.Name, xmlDoc2);
        }

        #endregion
        /// <summary>
        /// Pairwise walk. It returns at the first text or name mismatch, but after attribute and
        /// child mismatches it keeps going so that all of them are recorded.
        /// </summary>
        private int CompareNode(XmlNode node1, XmlNode node2)
        {
            int iRet = 0;
            //if elements are equal return 0
            if (string.Compare(node1.OuterXml, node2.OuterXml) == 0)
            {
                return 0;
            }
            //if node1 and node2 are text node then compare value
            if (node1.FirstChild == null || node2.FirstChild == null)
            {
                // For element nodes Value is null on both sides, so this only catches differing
                // text, comment or attribute values; the empty entry lets the parent's path prefix
                // stand alone.
                if (string.Compare(node1.Value, node2.Value) != 0)
                {
                    arrXPath.Add(string.Empty);
                    return 1;
                }
            }
            //compare names
            if (string.Compare(node1.Name, node2.Name) != 0)
            {
                // Different element names stop the walk of this pair, recording only the name of
                // the first node.
                arrXPath.Add("/" + node1.Name);
                return 1;
            }
            XmlNamedNodeMap xAttrMapLarge, xAttrMapSmall;
            bool bAttrLarge = true;
            bool bAttrMatch = false;
            string strAttrPath = string.Empty;

            //Count the number of attribute
            if (node1.Attributes.Count >= node2.Attributes.Count)
            {
                // The map with more attributes drives the outer loop, so extra attributes on
                // either side are counted as mismatches.
                xAttrMapLarge = node1.Attributes;
                xAttrMapSmall = node2.Attributes;
            }
            else
            {
                xAttrMapLarge = node2.Attributes;
                xAttrMapSmall = node1.Attributes;
                bAttrLarge = false;
            }

            //Compare attributes
            foreach (XmlNode xAttrNode in xAttrMapLarge)
            {
                // Reset for each attribute; set when the smaller map holds an attribute with the
                // same name and value.
                bAttrMatch = false;
                foreach (XmlNode xAttrNode2 in xAttrMapSmall)
                {
                    if (xAttrNode.Name == xAttrNode2.Name && xAttrNode.Value == xAttrNode2.Value)
                    {
                        bAttrMatch = true;
                        break;
                    }
                }
                if (bAttrMatch == true)
                {
                    // Only matched attributes become predicates, so the path identifies the
                    // element by what both sides share. Example: a="1" on both sides gives
                    // "[@a='1']".
                    strAttrPath += @"[@" + xAttrNode.Name + @"='" + xAttrNode.Value + @"']";
                }
                else
                {
                    // When the second node has more attributes, the path names only the element;
                    // otherwise it also names the mismatched attribute of the first node.
                    if (bAttrLarge == false)
                    {
                        arrXPath.Add("/" + node1.Name);
                    }
                    else
                    {
                        arrXPath.Add("/" + node1.Name + "/@" + xAttrNode.Name);
                    }
                    iRet = 1;
                }
            }

            // Names are equal by now, so using node2.Name gives the same step, e.g.
            // "/item[@a='1']".
            strAttrPath = "/" + node2.Name + strAttrPath;

            //if node1 and node2 are text node then compare value
            if (node1.HasChildNodes == false || node2.HasChildNodes == false)
            {
                // When either side has no children, InnerText decides; a leaf whose text differs
                // records this node's path and stops.
                if (string.Compare(node1.InnerText, node2.InnerText) != 0)
                {
                    arrXPath.Add(strAttrPath);
                    return 1;
                }
            }


            //get all the child nodes in both XmnlNode
            XmlNodeList childNodes1 = node1.ChildNodes;
            XmlNodeList childNodes2 = node2.ChildNodes;
            // Walking to the longer count lets surplus children on either side be reported; the
            // indexer gives null past the end of the shorter list.
            int count = Math.Max(childNodes1.Count, childNodes2.Count);
            //compare ntoes with same index
            for (int i = 0; i < count; i++)
            {
                // Children are paired by position only, so the same children in a different order
                // count as differences.
                if (childNodes1[i] != null && childNodes2[i] != null)
                {
                    int iXPathCnt1 = arrXPath.Count;
                    int iRetNode;
                    iRetNode = CompareNode(childNodes1[i], childNodes2[i]);
                    if (iRetNode != 0)
                    {
                        // The start index works out to iXPathCnt1, so only the entries this child
                        // added get the parent prefix. Example: the child adds "/b/@x" and the
                        // parent path "/a[@k='1']" turns it into "/a[@k='1']/b/@x".
                        for (int j = arrXPath.Count - (arrXPath.Count - iXPathCnt1); j < arrXPath.Count; j++)
                            arrXPath[j] = strAttrPath + (string)arrXPath[j];
                        iRet = 1;
                    }
                }
                else //node1 or node2 is empty node so the node in node1 or node2 is double.
                {
                    // A surplus child in the first tree is reported with all its attributes as an
                    // "and" predicate, e.g. "/a/b[@id='2' and @n='x']"; a surplus child with no
                    // attribute map, such as text, adds no entry but still sets the result to 1.
                    if (childNodes1[i] != null)//node1 is not empty
                    {
                        if (childNodes1[i].Attributes != null)
                        {
                            XmlNamedNodeMap xmlNameNodeMap = childNodes1[i].Attributes;
                            StringBuilder sbNodeText = new StringBuilder(@"/");
                            sbNodeText.Append(childNodes1[i].LocalName);
                            sbNodeText.Append(@"[");
                            bool bFirst = true;
                            foreach (XmlNode xmlAttrNode in xmlNameNodeMap)
                            {
                                if (bFirst == false)
                                {
                                    sbNodeText.Append(@" and ");
                                }
                                else
                                {
                                    bFirst = false;
                                }
                                sbNodeText.Append(@"@"); sbNodeText.Append(xmlAttrNode.Name);
                                sbNodeText.Append(@"='"); sbNodeText.Append(xmlAttrNode.Value);
                                sbNodeText.Append(@"'");
                            }
                            sbNodeText.Append(@"]");
                            arrXPath.Add(strAttrPath + sbNodeText.ToString());
                        }
                    }
                    else //node2 is not empty
                    {
                        // A surplus child in the second tree is reported only by the parent path.
                        arrXPath.Add(strAttrPath);
                    }
                    iRet = 1;
                }
            }
            //if both nod has no child node then nodeList.count = 0 will return 0.
            //To resolve this issue, 0 count case is handled below.
            if (count == 0)
            {
                if (childNodes1.Count != 0 || childNodes2.Count != 0)
                {
                    arrXPath.Add(strAttrPath);
                    return 1;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Lookup-based walk. strXPath is the path of xmlNode built so far, and the matching node
        /// is looked up in xmlDoc with it; the whole walk runs inside a try, so any failure counts
        /// as a difference.
        /// </summary>
        private int CompareNode(XmlNode xmlNode, string strXPath, XmlDocument xmlDoc)
        {
            // Position of the last step, taken before predicates are appended, so a missing node
            // can be reported by its last step alone.
            int iStep = strXPath.LastIndexOf('/');
            //Add "[@i="xxx"] to remove the problem.
            if (xmlNode.Attributes != null)
            {
                foreach (XmlAttribute xmlAttr in xmlNode.Attributes)
                {
                    // Only type, id and name act as keys; other attributes are left out of the
                    // lookup. Example: <Item id="3"> under Root gives "Root/Item[@id='3']".
                    if (xmlAttr.Name == "type" || xmlAttr.Name == "id" || xmlAttr.Name == "name")
                    {
                        strXPath += "[@" + xmlAttr.Name + "=" + XPathLiteral(xmlAttr.Value) + "]";
                    }
                }
            }

            // Without key attributes, this returns the first sibling of that name, so repeated
            // unkeyed elements are all compared with the first one.
            XmlNode xmlDocNode = xmlDoc.SelectSingleNode(strXPath);
            if (xmlDocNode == null)
            {
                // A node missing from the second document is reported by its last step, e.g.
                // "/Item[@id='3']", and the parent later adds its own path in front.
                arrXPath.Add("/" + strXPath.Substring(iStep + 1));
                return 1;
            }
            int iRet = 0;
            //if elements are equal return 0
            if (string.Compare(xmlNode.OuterXml, xmlDocNode.OuterXml) == 0)
            {
                return 0;
            }
            //if node1 and node2 are text node then compare value
            if (xmlNode.FirstChild == null || xmlDocNode.FirstChild == null)
            {
                if (string.Compare(xmlNode.Value, xmlDocNode.Value) != 0)
                {
                    arrXPath.Add(string.Empty);
                    return 1;
                }
            }

            //compare names
            if (string.Compare(xmlNode.Name, xmlDocNode.Name) != 0)
            {
                arrXPath.Add("/" + xmlNode.Name);
                return 1;
            }
            // Exceptions here, including those from nested calls, are caught below; entries
            // already added to arrXPath remain.
            try
            {
                XmlNamedNodeMap xAttrMapLarge, xAttrMapSmall;
                bool bAttrLarge = true;
                bool bAttrMatch = false;
                string strAttrPath = string.Empty;

                //Count the number of attribute
                if (xmlNode.Attributes.Count >= xmlDocNode.Attributes.Count)
                {
                    xAttrMapLarge = xmlNode.Attributes;
                    xAttrMapSmall = xmlDocNode.Attributes;
                }
                else
                {
                    xAttrMapLarge = xmlDocNode.Attributes;
                    xAttrMapSmall = xmlNode.Attributes;
                    bAttrLarge = false;
                }

                //Compare attributes
                foreach (XmlNode xAttrNode in xAttrMapLarge)
                {
                    bAttrMatch = false;
                    foreach (XmlNode xAttrNode2 in xAttrMapSmall)
                    {
                        if (xAttrNode.Name == xAttrNode2.Name && xAttrNode.Value == xAttrNode2.Value)
                        {
                            bAttrMatch = true;
                            break;
                        }
                    }
                    if (bAttrMatch == true)
                    {
                        // Unlike the node overload, values are quoted with XPathLiteral, so values
                        // that contain quotes still give a valid predicate.
                        strAttrPath += @"[@" + xAttrNode.Name + @"=" + XPathLiteral(xAttrNode.Value) + @"]";
                    }
                    else
                    {
                        if (bAttrLarge == false)
                        {
                            arrXPath.Add("/" + xmlNode.Name);
                        }
                        else
                        {
                            arrXPath.Add("/" + xmlNode.Name + "/@" + xAttrNode.Name);
                        }
                        iRet = 1;
                    }
                }

                strAttrPath = "/" + xmlDocNode.Name + strAttrPath;

                //if node1 and node2 are text node then compare value
                if (xmlNode.HasChildNodes == false || xmlDocNode.HasChildNodes == false)
                {
                    if (string.Compare(xmlNode.InnerText, xmlDocNode.InnerText) != 0)
                    {
                        arrXPath.Add(strAttrPath);
                        return 1;
                    }
                }

                //get all the child nodes in both XmnlNode
                XmlNodeList childNodes1 = xmlNode.ChildNodes;
                XmlNodeList childNodes2 = xmlDocNode.ChildNodes;
                int count = Math.Max(childNodes1.Count, childNodes2.Count);
                //compare ntoes with same index
                for (int i = 0; i < count; i++)
                {
                    if (childNodes1[i] != null && childNodes2[i] != null) //if node exist in both node lists.
                    {
                        int iXPathCnt1 = arrXPath.Count;
                        int iRetNode;
                        //if attribute type is not Text then call the recursive function only. 
                        if (childNodes1[i].Name.ToLower() == "#comment")
                        {
                        }
                        else if (childNodes1[i].Name.ToLower() != "#text")
                        {
                            // Children are passed the key-predicated path, so predicates build up
                            // along the path and each child is looked up again in xmlDoc rather
                            // than paired by index.
                            iRetNode = CompareNode(childNodes1[i], strXPath + "/" + childNodes1[i].Name, xmlDoc);
                            if (iRetNode == 0)
                            {
                                continue;
                            }

                            for (int j = arrXPath.Count - (arrXPath.Count - iXPathCnt1); j < arrXPath.Count; j++)
                                arrXPath[j] = strAttrPath + (string)arrXPath[j];
                            iRet = 1;
                        }
                        else //text value need to be compared.
                        {
                            // A text child makes the two parents' whole InnerXml decide, and the
                            // first difference ends this node's walk.
                            if (xmlNode.InnerXml != xmlDocNode.InnerXml)
                            {
                                arrXPath.Add(strAttrPath);
                                return 1;
                            }
                            else
                            {
                                //is same text
                                continue;
                            }
                        }
                    }
                    else //node1 or node2 is empty node so the node in node1 or node2 is double.
                    {
                        if (childNodes1[i] != null)//node1 is not empty
                        {
                            if (childNodes1[i].Attributes != null)
                            {
                                XmlNamedNodeMap xmlNameNodeMap = childNodes1[i].Attributes;
                                StringBuilder sbNodeText = new StringBuilder(@"/");
                                sbNodeText.Append(childNodes1[i].LocalName);
                                sbNodeText.Append(@"[");
                                bool bFirst = true;
                                foreach (XmlNode xmlAttrNode in xmlNameNodeMap)
                                {
                                    if (bFirst == false)
                                    {
                                        sbNodeText.Append(@" and ");
                                    }
                                    else
                                    {
                                        bFirst = false;
                                    }
                                    sbNodeText.Append(@"@"); sbNodeText.Append(xmlAttrNode.Name);
                                    // The predicate is built with XPathLiteral, so quotes inside
                                    // attribute values do not break it.
                                    sbNodeText.Append(@"="); sbNodeText.Append(XPathLiteral(xmlAttrNode.Value));
                                }
                                sbNodeText.Append(@"]");
                                arrXPath.Add(strAttrPath + sbNodeText.ToString());
                            }
                        }
                        else //node2 is not empty
                        {
                            // Only the parent path is recorded when the second tree has a child at
                            // an index where the first has none.
                            arrXPath.Add(strAttrPath);
                        }
                        iRet = 1;
                    }
                }
                //if both nod has no child node then nodeList.count = 0 will return 0.
                //To resolve this issue, 0 count case is handled below.
                if (count == 0)
                {
                    if (childNodes1.Count != 0 || childNodes2.Count != 0)
                    {
                        arrXPath.Add(strAttrPath);
                        return 1;

                    }
                }
            }
            catch (Exception)
            {
                // Any exception turns the result into "different" without recording a path for it.
                iRet = 1;
            }
            return iRet;
        }
        /// <summary>
        /// Quotes a string for use as an XPath literal, which has no escape character, by choosing
        /// the quote type the value lacks.
        /// </summary>
        private static string XPathLiteral(string value)
        {
            if (value.IndexOf('\'') < 0)
            {
                // No apostrophe: single quotes are enough, e.g. abc becomes 'abc'.
                return "'" + value + "'";
            }
            if (value.IndexOf('"') < 0)
            {
                // The value contains an apostrophe but no double quote: it is wrapped in double
                // quotes, e.g. It's becomes "It's".
                return "\"" + value + "\"";
            }
            // The value contains both quote types: it is split at each apostrophe and joined with
            // concat. Example: a'b"c becomes concat('a',"'",'b"c').
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }
    }
}
