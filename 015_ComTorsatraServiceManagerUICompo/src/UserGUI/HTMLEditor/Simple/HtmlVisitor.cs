/*
 * Walks a rich-edit document and builds an equivalent HTML fragment with HtmlAgilityPack, which
 * GetText returns. currentNode is the insertion point: visits for paragraphs, lists, links and
 * formatted text move it down into new elements and back up to a parent, so the order of visits
 * decides the nesting. Text runs are wrapped in big, small, b, i, s and u elements, reusing a
 * preceding element of the same tag so that neighbouring runs can share it. Paragraphs end with br
 * or become li items in ul or ol, and pictures become img tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using HtmlAgilityPack;
using DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple
{
    public class HtmlVisitor : DocumentVisitorBase
    {
        private const string Br = "br";

		/// <summary>
		/// Vertical tab is the manual line break inside a paragraph and form feed the page break;
		/// both are written as br.
		/// </summary>
		private static readonly char LineBreak = '\u000B';

        private static readonly char PageBreak = '\u000C';

        /// <summary>
        /// Kind of list currently open in the output; None outside a list.
        /// </summary>
        private ListType listType;
        /// <summary>
        /// Element that new content is appended to; it starts at the document root.
        /// </summary>
        private HtmlNode currentNode;
        
        private readonly HtmlRichEditControl richEditControl;
        /// <summary>
        /// Base size in points, read once; runs above it get big and runs below it get small.
        /// </summary>
        private readonly int fontSize;
        private readonly float dpiX;
        private readonly float dpiY;
        private readonly HtmlDocument htmlDocument;
        
        public HtmlVisitor(HtmlRichEditControl richEditControl)
        {
            this.richEditControl = richEditControl;
            fontSize = (int) richEditControl.FontSize;
            dpiX = richEditControl.DpiX;
            dpiY = richEditControl.DpiY;
            htmlDocument = new HtmlDocument();
            currentNode = DocumentNode;
        }
        
        private Document Document => richEditControl.Document;
        
        private HtmlNode DocumentNode => htmlDocument.DocumentNode;
        
        private HtmlNode LastChildNode => currentNode?.LastChild;
        
        /// <summary>
        /// Resets the insertion point to the root so that a trailing br left by the last paragraph
        /// can be dropped, then flattens newlines, tabs and &amp;nbsp; in the serialized HTML to
        /// single spaces.
        /// </summary>
        public string GetText()
        {
            currentNode = DocumentNode;
            RemoveLastBreakNode();
            var builder = new StringBuilder(DocumentNode.InnerHtml);
            ReplaceSpecSymbols(builder);
            return builder.ToString();
        }

        private static void ReplaceSpecSymbols(StringBuilder builder)
        {
            builder.Replace("\r\n", " ").Replace("\n", " ").Replace("\t", " ").Replace("&nbsp;", " ");
        }
        
        public override void Visit(DocumentText documentText)
        {
            var text = documentText.Text;
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            
            // A whitespace-only run writes one br per line or page break character, e.g. "\v \v"
            // gives two br; with no break characters it collapses to a single space. No formatting
            // is applied to such runs.
            if (string.IsNullOrWhiteSpace(text))
            {
                var hasLineBreak = text.Contains(LineBreak);
                var hasPageBreak = text.Contains(PageBreak);
                if (hasLineBreak || hasPageBreak)
                {
                    if (hasLineBreak)
                    {
                        AppendBreakNode(text, LineBreak);
                    }

                    if (hasPageBreak)
                    {
                        AppendBreakNode(text, PageBreak);
                    }
                }
                else
                {
                    AppendWhiteSpaceNode();
                }
                return;
            }

            // Format elements are entered only for this run; restoring the previous node lets the
            // next run start at the same level and reuse them through AppendFormatNode.
            var previousNode = currentNode;
            AppendFormatNodes(documentText.TextProperties);
            AppendText(text);
            currentNode = previousNode;
        }

        /// <summary>
        /// Appends one br for each occurrence of breakChar in text.
        /// </summary>
        private void AppendBreakNode(string text, char breakChar)
        {
            var index = 0;
            while ((index = text.IndexOf(breakChar, index)) >= 0)
            {
                AppendBreakNode();
                index++;
            }
        }

        private void AppendText(string text)
        {
            if (text.Contains(LineBreak))
            {
                var lines = text.Split(LineBreak);
                AppendLines(lines);
            }
            else
            {
                AppendTextNode(text);
            }
        }

        /// <summary>
        /// Puts a br between pieces but not after the last, e.g. "a\vb" gives a, br, b; empty
        /// pieces still add empty text nodes.
        /// </summary>
        private void AppendLines(string[] lines)
        {
            var count = 0;
            foreach (var line in lines)
            {
                AppendTextNode(line);
                count++;
                if (count < lines.Length)
                {
                    AppendBreakNode();
                }
            }
        }

        private void AppendWhiteSpaceNode()
        {
            AppendTextNode(" ");
        }

        private void AppendTextNode(string text)
        {
            currentNode.AppendChild(CreateTextNode(text));
        }

        /// <summary>
        /// Text is HTML-encoded, so characters such as &lt; and &amp; stay literal in the output.
        /// </summary>
        private HtmlTextNode CreateTextNode(string text)
        {
            return htmlDocument.CreateTextNode(HtmlDocument.HtmlEncode(text));
        }

        private HtmlNode CreateNode(string tag)
        {
            return htmlDocument.CreateElement(tag);
        }
        
        private void AppendNode(string tag)
        {
            currentNode = currentNode.AppendChild(CreateNode(tag));
        }

        /// <summary>
        /// Links without a target open no element; the end visit tests the same condition, so it
        /// moves up only when an a element was opened.
        /// </summary>
        public override void Visit(DocumentHyperlinkStart hyperlinkStart)
        {
            var navigateUri = hyperlinkStart.NavigateUri;
            if (string.IsNullOrEmpty(navigateUri))
            {
                return;
            }

            AppendNode("a");
            currentNode.SetAttributeValue("href", navigateUri);
        }

        public override void Visit(DocumentHyperlinkEnd hyperlinkEnd)
        {
            if (!string.IsNullOrEmpty(hyperlinkEnd.NavigateUri))
            {
                currentNode = currentNode.ParentNode;
            }
        }

        private void AppendBreakNode()
        {
            currentNode.AppendChild(CreateNode(Br));
        }

        private void RemoveLastBreakNode()
        {
            if (LastChildNode?.Name == Br)
            {
                LastChildNode.Remove();
            }
        }

        /// <summary>
        /// True when node is a single-space text node or a br directly after an element named tag,
        /// that is, when a formatted element was interrupted only by a space or a break.
        /// </summary>
        private static bool IsWhiteSpaceOrBrNode(HtmlNode node, string tag)
        {
            return node.PreviousSibling?.Name == tag && node.NodeType switch
            {
                HtmlNodeType.Text => node.InnerText == " ",
                HtmlNodeType.Element => node.Name == Br,
                _ => false
            };
        }
        
        /// <summary>
        /// Steps into a trailing element with the same tag. If the last child is a space or br
        /// right after such an element, the space or br is moved inside it and the run continues
        /// there, e.g. &lt;b&gt;a&lt;/b&gt;, " ", bold "b" becomes &lt;b&gt;a b&lt;/b&gt;.
        /// Otherwise a new element is opened.
        /// </summary>
        private void AppendFormatNode(string tag)
        {
            var currentNode = this.currentNode.LastChild;
            if (currentNode != null)
            {
                if (currentNode.Name == tag)
                {
                    this.currentNode = currentNode;
                    return;
                }
                
                if (IsWhiteSpaceOrBrNode(currentNode, tag))
                {
                    this.currentNode = currentNode.PreviousSibling;
                    switch (currentNode.NodeType)
                    {
                        case HtmlNodeType.Element:
                            AppendBreakNode();
                            break;
                        case HtmlNodeType.Text:
                            AppendWhiteSpaceNode();
                            break;
                    }
                    
                    currentNode.Remove();
                    return;
                }
            }

            AppendNode(tag);
        }
        
        /// <summary>
        /// Drops a br left by the previous paragraph so it does not come before the list, then
        /// opens ul or ol for the current listType.
        /// </summary>
        private void AppendListNode()
        {
			RemoveLastBreakNode();
            
			switch (listType)
			{
				case ListType.Bullet:
					AppendNode("ul");
					break;
				case ListType.Ordered:
					AppendNode("ol");
					break;
			}
		}

		public override void Visit(DocumentParagraphStart paragraphStart)
        {
			VisitListStart(paragraphStart.ParagraphProperties);
		}

		/// <summary>
		/// Moves up from the open ul or ol to its parent; by this point the paragraph end has
		/// already closed the li.
		/// </summary>
		private void ChangeListType(ListType listType)
		{
			this.listType = listType;
			currentNode = currentNode.ParentNode;
		}

        /// <summary>
        /// A paragraph with a numbering list index opens a list when none is open, or closes and
        /// reopens one when the kind changes between bullet and ordered, then adds an li. List
        /// levels do not nest: only whether the level is bulleted matters. A paragraph outside any
        /// list closes an open one.
        /// </summary>
        private void VisitListStart(ReadOnlyParagraphProperties properties)
        {
            var index = properties.NumberingListIndex;
			if (index >= 0)
			{
                var listLevel = Document.NumberingLists[index].Levels[properties.ListLevel];
				switch (listType)
				{
					case ListType.None:
						listType = listLevel.BulletLevel ? ListType.Bullet : ListType.Ordered;
						AppendListNode();
						break;
					case ListType.Ordered:
						if (listLevel.BulletLevel)
						{
							ChangeListType(ListType.Bullet);
							AppendListNode();
						}
						break;
					case ListType.Bullet:
						if (!listLevel.BulletLevel)
						{
							ChangeListType(ListType.Ordered);
							AppendListNode();
						}
						break;
				}
				AppendListItemNode();
			}
			else
			{
				if (listType != ListType.None)
				{
					ChangeListType(ListType.None);
				}
			}
		}

        private void AppendListItemNode()
        {
            AppendNode("li");
        }

        /// <summary>
        /// Inside a list item the paragraph end closes the li; any other paragraph ends with a br.
        /// </summary>
        public override void Visit(DocumentParagraphEnd paragraphEnd)
        {
	        if (currentNode.Name == "li")
	        {
		        currentNode = currentNode.ParentNode;
			}
            else
            {
                AppendBreakNode();
			}
		}
        
        private void AppendFormatNodes(ReadOnlyTextProperties properties)
        {
            // Sizes come in half-points, so DoubleFontSize 28 gives 14, larger than a base of 12
            // and so big.
            var size = properties.DoubleFontSize / 2.0;
            var hasBigFontSize = size > fontSize;
            var hasSmallFontSize = size < fontSize;
            var hasBoldFont = properties.FontBold;
            var hasItalicFont = properties.FontItalic;
            var hasStrikeout = properties.StrikeoutType == StrikeoutType.Single;
            // Underline is not written inside a link.
            var hasUnderline = properties.UnderlineType == UnderlineType.Single && currentNode.Name != "a";

            var nodes = new Dictionary<string, bool>
            {
                ["big"] = hasBigFontSize,
                ["small"] = hasSmallFontSize,
                ["b"] = hasBoldFont,
                ["i"] = hasItalicFont,
                ["s"] = hasStrikeout,
                ["u"] = hasUnderline
            };

            var tags = nodes.Where(pair => pair.Value).Select(pair => pair.Key).ToList();
            if (!tags.Any())
            {
                return;
            }
            
            // Tags that continue the trailing element are entered first, one level deeper for each
            // match, in the dictionary's fixed order; the remaining tags are then opened as new
            // elements nested inside.
            if (currentNode.LastChild != null)
            {
                foreach (var tag in tags.ToList())
                {
                    var currentNode = this.currentNode.LastChild;
                    if (tag == currentNode.Name || IsWhiteSpaceOrBrNode(currentNode, tag))
                    {
                        AppendFormatNode(tag);
                        tags.Remove(tag);
                    }
                }
            }

            foreach (var tag in tags)
            {
                AppendFormatNode(tag);
            }
        }

        /// <summary>
        /// Writes an img for every shape anchored at the picture's position; nothing is written
        /// when HideImage is set.
        /// </summary>
        public override void Visit(DocumentPicture picture)
        {
            if (richEditControl.HideImage)
            {
                return;
            }

            foreach (var shape in Document.Shapes)
            {
                var start = shape.Range.Start.ToInt();
                if (picture.Position == start)
                {
                    AppendImageNode(shape);
                }
            }
        }

        #pragma warning disable IDE0045
        private void AppendImageNode(Shape shape)
        {
            // Only left alignment is written as left; every other alignment becomes right.
            var align = shape.HorizontalAlignment == ShapeHorizontalAlignment.Left ? "left" : "right";
            var source = richEditControl.GetRelativeUri(shape);
            
            HtmlNode imageNode = CreateNode("img");
            imageNode.SetAttributeValue("src", source);
            imageNode.SetAttributeValue("align", align);

            var picture = shape.PictureFormat.Picture as UriBasedOfficeImageBase;
            if (picture != null)
            {
                var shapeSize = shape.Size;
                var imageSize = picture.SizeInPixels;
                var width = Units.DocumentsToPixels((int) shapeSize.Width, dpiX);
                var height = Units.DocumentsToPixels((int) shapeSize.Height, dpiY);
                // Width and height are written only when the shape's pixel size differs from the
                // image's natural size or a pixel target size is set; e.g. a 300x150 shape at 96
                // dpi is 96x48 pixels, so a 96x48 image gets neither attribute.
                var isImageResized = width != imageSize.Width || picture.PixelTargetWidth != 0 ||
                                     height != imageSize.Height || picture.PixelTargetHeight != 0;
                if (isImageResized)
                {
                    imageNode.SetAttributeValue("width", width.ToString());
                    imageNode.SetAttributeValue("height", height.ToString());
                }
            }

            currentNode.AppendChild(imageNode);
        }

        private enum ListType
        {
            None = 0,
            Bullet = 1,
            Ordered = 2
        }
    }
    #pragma warning restore IDE0045
}
