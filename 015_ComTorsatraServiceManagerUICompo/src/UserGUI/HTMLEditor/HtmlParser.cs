/*
 * Cleans and normalizes an HTML fragment for the editor. The constructor parses the string once
 * into an HtmlAgilityPack document, and every pass below changes that same document in place.
 * Parse runs its passes in a fixed order: drop disallowed elements while keeping their content,
 * strip style, event and script-URL attributes, tidy img attributes, unwrap a lone p inside li,
 * clamp font sizes, then turn the remaining p elements into br-separated content. IsPermittedTags
 * walks the tree in the same way without changing it. Calling Parse a second time works on the
 * already altered document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor
{
    public class HtmlParser
    {
        #region fields
        private const string ImageWidth = "width";
        private const string ImageHeight = "height";
        private const string ImageAlign = "align";
        private const string ImageAlignLeft = "left";
        private const string ImageAlignRight = "right";
        private const int SmallFontSize = 2;
        private const int NormalFontSize = 3;
        private const int BigFontSize = 4;
        /// <summary>
        /// Selects only the direct element children and direct text children of a node, so comment
        /// nodes are neither checked nor removed by the tree walks.
        /// </summary>
        private const string TagsAndTextPath = "./*|./text()";
        /// <summary>
        /// "#text" is the name HtmlAgilityPack gives text nodes, so plain text passes the check;
        /// font is listed, but IsPermittedNode still rejects a font whose only attribute is color.
        /// </summary>
        private static readonly string[] permittedTags = {
            "b", "i", "u", "s", "big", "small", "img", "a", "ol", "ul",
            "li", "br", "#text", "strong", "em", "bold", "font", "p", "h1",
            "h2", "h3", "h4", "h5", "h6"
        };

        /// <summary>
        /// Shared by all passes; each pass sees the changes made by the ones before it.
        /// </summary>
        private readonly HtmlDocument document;
        #endregion

        #region methods
        public HtmlParser(string html)
        {
            document = new HtmlDocument();
            document.LoadHtml(html);
        }

        private HtmlNode DocumentNode => document.DocumentNode;

        /// <summary>
        /// The returned InnerHtml is the fragment's markup without an enclosing element;
        /// removeImages decides whether img counts as permitted in the first pass.
        /// </summary>
        public string Parse(bool removeImages)
        {
            RemoveRedundantTagsAndStyles(removeImages);
            FixImageTag();
            FixListItemTag();
            ReplaceFontSize();
            ReplaceParagraph();
            return DocumentNode.InnerHtml;
        }

        private void FixImageTag()
        {
            var imageNodes = DocumentNode.SelectNodes("//img");
            if (imageNodes == null)
            {
                return;
            }
            foreach (var imageNode in imageNodes)
            {
                FixAttribute(ImageWidth, imageNode);
                FixAttribute(ImageHeight, imageNode);
                FixAlignAttribute(imageNode);
            }
        }

        /// <summary>
        /// Cuts the value at its first '/' when that is not the first character, e.g. "120/2"
        /// becomes "120"; "/5" and values without '/' are written back unchanged, and a missing
        /// attribute is not added.
        /// </summary>
        private static void FixAttribute(string attribute, HtmlNode node)
        {
            string widthValue = node.GetAttributeValue(attribute, null);
            if (widthValue == null)
            {
                return;
            }
            var index = widthValue.IndexOf('/');
            if (index > 0)
            {
                widthValue = widthValue.Remove(index);
            }
            node.SetAttributeValue(attribute, widthValue);
        }

        /// <summary>
        /// Anything other than exactly "left" or "right" (case-sensitive), including a missing
        /// attribute, becomes "left", so "center" and "Right" both end up as "left".
        /// </summary>
        private static void FixAlignAttribute(HtmlNode node)
        {
            var alignValue = node.GetAttributeValue(ImageAlign, null);
            if (alignValue == null || alignValue != ImageAlignLeft && alignValue != ImageAlignRight)
            {
                node.SetAttributeValue(ImageAlign, ImageAlignLeft);
            }
        }

        /// <summary>
        /// Turns &lt;li&gt;&lt;p&gt;a&lt;/p&gt;&lt;/li&gt; into &lt;li&gt;a&lt;/li&gt;; text nodes
        /// are ignored when counting, so whitespace around the p does not prevent the unwrap.
        /// </summary>
        private void FixListItemTag()
        {
            var listItemNodes = DocumentNode.SelectNodes("//li");
            if (listItemNodes == null)
            {
                return;
            }
            foreach (var listItemNode in listItemNodes)
            {
                if (!listItemNode.HasChildNodes)
                {
                    return;
                }
                var nodes = listItemNode.ChildNodes.Where(variable => variable.NodeType == HtmlNodeType.Element).ToList();
                if (nodes.Count != 1)
                {
                    continue;
                }
                var node = nodes.First();
                if (node.Name != "p")
                {
                    continue;
                }
                // The p's children are appended after the p, and the p is then removed, so they
                // take its place at the end of the li.
                listItemNode.AppendChildren(node.ChildNodes);
                node.Remove();
            }
        }

        private void ReplaceFontSize()
        {
            var fontNodes = DocumentNode.SelectNodes("//font");
            if (fontNodes == null)
            {
                return;
            }
            foreach (var fontNode in fontNodes)
            {
                var sizeAttr = fontNode.Attributes["size"];
                if (sizeAttr == null)
                {
                    continue;
                }
                if (int.TryParse(sizeAttr.Value, out int fontSize))
                {
                    // Int.TryParse accepts a leading sign, so "+1" is read as 1 and becomes 2.
                    sizeAttr.Value = GetFontSize(fontSize).ToString();
                }
                else
                {
                    // A size that is not an integer, such as "large", is dropped while the font
                    // element and its other attributes stay.
                    sizeAttr.Remove();
                }
            }
        }

        /// <summary>
        /// Clamps to three sizes around 3: 1 gives 2, 3 stays 3, 7 gives 4.
        /// </summary>
        private static int GetFontSize(int fontSize)
        {
            if (fontSize < NormalFontSize)
            {
                return SmallFontSize;
            }
            if (fontSize > NormalFontSize)
            {
                return BigFontSize;
            }
            return fontSize;
        }

        /// <summary>
        /// Replaces each p with its own children, adding a br after every paragraph except the last
        /// one under the same parent, and never after an empty one; e.g.
        /// &lt;p&gt;a&lt;/p&gt;&lt;p&gt;b&lt;/p&gt; gives a&lt;br&gt;b.
        /// </summary>
        private void ReplaceParagraph()
        {
            var paragraphNodes = DocumentNode.SelectNodes("//p");
            if (paragraphNodes == null)
            {
                return;
            }
            // Grouping by parent gives each paragraph's position among its siblings, so the last
            // one in each group can be told apart.
            var groupNodes = paragraphNodes.GroupBy(node => node.ParentNode).ToList();
            foreach (var nodeGroup in groupNodes)
            {
                int index = 0;
                int count = nodeGroup.Count();
                foreach (var childNode in nodeGroup)
                {
                    var parentNode = childNode.ParentNode;
                    var grandChildNodes = childNode.ChildNodes;
                    foreach (var grandChildNode in grandChildNodes)
                    {
                        parentNode.InsertBefore(grandChildNode, childNode);
                    }
                    index++;
                    // index equals count only for the last paragraph of the group.
                    if (index != count && !IsEmptyParagraph(grandChildNodes))
                    {
                        parentNode.InsertAfter(document.CreateElement("br"), childNode);
                    }
                    parentNode.RemoveChild(childNode);
                }
            }
        }

        /// <summary>
        /// True when every child is whitespace-only text or a br; a node with no children at all
        /// also counts as empty.
        /// </summary>
        private static bool IsEmptyParagraph(HtmlNodeCollection childNodes) =>
            childNodes.All(childNode =>
                childNode.NodeType == HtmlNodeType.Text && string.IsNullOrWhiteSpace(childNode.InnerText) || childNode.Name == "br");

        private static HtmlNodeCollection SelectNodes(HtmlNode node) => node.SelectNodes(TagsAndTextPath);

        /// <summary>
        /// Breadth-first walk that enqueues a node's children before checking the node, and returns
        /// false at the first element or text node that is not allowed.
        /// </summary>
        public bool IsPermittedTags(bool removeImages)
        {
            Queue<HtmlNode> queue = new Queue<HtmlNode>(SelectNodes(DocumentNode));
            while (queue.Count > 0)
            {
                HtmlNode node = queue.Dequeue();
                var childNodes = SelectNodes(node);
                if (childNodes != null)
                {
                    foreach (HtmlNode childNode in childNodes)
                    {
                        queue.Enqueue(childNode);
                    }
                }
                if (!IsPermittedNode(node, removeImages))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same breadth-first walk as IsPermittedTags. A permitted node stays but loses its style
        /// and script attributes. A disallowed node is removed after its children are moved in
        /// front of it, so &lt;div&gt;&lt;b&gt;x&lt;/b&gt;&lt;/div&gt; becomes
        /// &lt;b&gt;x&lt;/b&gt;. Those children were already enqueued, so they are still checked at
        /// their new place.
        /// </summary>
        private void RemoveRedundantTagsAndStyles(bool removeImages)
        {
            Queue<HtmlNode> queue = new Queue<HtmlNode>(SelectNodes(DocumentNode));
            while (queue.Count > 0)
            {
                HtmlNode node = queue.Dequeue();
                var childNodes = SelectNodes(node);
                if (childNodes != null)
                {
                    foreach (HtmlNode childNode in childNodes)
                    {
                        queue.Enqueue(childNode);
                    }
                }
                if (IsPermittedNode(node, removeImages))
                {
                    node.Attributes["style"]?.Remove();
                    RemoveScriptAttributes(node);
                    continue;
                }
                var parentNode = node.ParentNode;
                // Raw-text elements such as script, style and textarea are dropped with their
                // content, since that content would otherwise be emitted as live markup.
                if (childNodes != null && !HtmlNode.IsCDataElement(node.Name))
                {
                    foreach (var childNode in childNodes)
                    {
                        parentNode.InsertBefore(childNode, node);
                    }
                }
                parentNode.RemoveChild(node);
            }
        }

        /// <summary>
        /// Removes every attribute whose name starts with "on" in any case, and every attribute
        /// whose value is a script URL; ToList takes a copy so removing items does not disturb the
        /// loop.
        /// </summary>
        private static void RemoveScriptAttributes(HtmlNode node)
        {
            foreach (var attribute in node.Attributes.ToList())
            {
                if (attribute.Name.StartsWith("on", StringComparison.OrdinalIgnoreCase) || IsScriptUrl(attribute.Value))
                {
                    attribute.Remove();
                }
            }
        }

        /// <summary>
        /// Decodes entities, then drops all whitespace and control characters before comparing, so
        /// " Java Script:x" compacts to "JavaScript:x" and counts as a script URL.
        /// </summary>
        private static bool IsScriptUrl(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            var decoded = HtmlEntity.DeEntitize(value) ?? value;
            var compact = new string(decoded.Where(c => !char.IsWhiteSpace(c) && !char.IsControl(c)).ToArray());
            return compact.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase)
                || compact.StartsWith("vbscript:", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// With removeImages the returned set has no img, so every img fails IsPermittedNode and is
        /// removed.
        /// </summary>
        private static string[] GetPermittedTags(bool removeImages)
        {
            if (!removeImages)
            {
                return permittedTags;
            }
            return permittedTags.Where(tag => tag != "img").ToArray();
        }

        private static bool IsPermittedNode(HtmlNode node, bool removeImages) => GetPermittedTags(removeImages).Contains(node.Name) && !IsFontColor(node);

        /// <summary>
        /// A font carrying only a color attribute is treated as disallowed and unwrapped; a font
        /// with color and size keeps both.
        /// </summary>
        private static bool IsFontColor(HtmlNode node) => node.Name == "font" && node.Attributes.Count == 1 && node.Attributes["color"] != null;
        #endregion
    }
}
