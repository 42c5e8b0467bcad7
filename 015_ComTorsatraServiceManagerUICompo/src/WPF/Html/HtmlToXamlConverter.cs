/*
 * Parses HTML with HtmlAgilityPack and builds XAML with LINQ to XML in the WPF presentation
 * namespace. ConvertHtmlToXaml starts at the body, or at the whole document when there is none,
 * and passes its children to AddBlocks. AddBlocks splits them into block elements and paragraphs
 * of loose inline content. ConvertBlock maps lists, tables, sections and headings and calls
 * AddBlocks again for content that may hold blocks. AddInline works down through inline tags and
 * turns decoded text into Runs. Element tags it does not know become plain Spans, which keep their
 * text but lose their formatting.
 */
using System.Linq;
using System.Net;
using System.Xml.Linq;
using HtmlAgilityPack;

namespace HTMLConverter
{
    /// <summary>
    /// Converts HTML text into the XAML of a WPF FlowDocument (or of a Section): block tags become
    /// Paragraphs, Lists and Tables, inline tags become Bold, Italic, Underline, Hyperlink and
    /// LineBreak, font colors become the Foreground of a Span.
    /// </summary>
    public static class HtmlToXamlConverter
    {
        /// <summary>
        /// Every element is created in this namespace, so the root writes it as its default xmlns.
        /// </summary>
        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

        /// <summary>
        /// A tag listed here starts a new block in AddBlocks. Inside inline content, AddInline puts
        /// a LineBreak before it instead.
        /// </summary>
        private static readonly string[] BlockTags = { "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "ul", "ol", "table", "blockquote", "pre" };

        public static string ConvertHtmlToXaml(string htmlString, bool asFlowDocument)
        {
            var html = new HtmlDocument();
            // Null input is treated as empty and gives an empty FlowDocument or Section.
            html.LoadHtml(htmlString ?? string.Empty);
            HtmlNode body = html.DocumentNode.SelectSingleNode("//body") ?? html.DocumentNode;

            var root = new XElement(Xaml + (asFlowDocument ? "FlowDocument" : "Section"));
            // xml:space="preserve" keeps the leading and trailing spaces of Runs when the XAML is
            // loaded.
            root.Add(new XAttribute(XNamespace.Xml + "space", "preserve"));
            AddBlocks(root, body.ChildNodes);
            return root.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Adds block elements for the nodes; runs of inline nodes between blocks are gathered into
        /// one Paragraph, and white space alone between blocks makes none.
        /// </summary>
        private static void AddBlocks(XElement parent, HtmlNodeCollection nodes)
        {
            // The open paragraph that collects inline nodes. It is cleared at each block, so
            // inline content after a block starts a new paragraph.
            XElement paragraph = null;
            foreach (HtmlNode node in nodes)
            {
                if (node.NodeType == HtmlNodeType.Element && BlockTags.Contains(node.Name))
                {
                    paragraph = null;
                    parent.Add(ConvertBlock(node));
                }
                else if (paragraph != null || node.NodeType != HtmlNodeType.Text || !string.IsNullOrWhiteSpace(node.InnerText))
                {
                    // Text that is only white space is skipped while no paragraph is open, and
                    // kept as a Run once one is. For example, the nodes a, <p>b</p>, <b>c</b> give
                    // Paragraph(a), Paragraph(b), Paragraph(Bold(c)).
                    if (paragraph == null)
                    {
                        paragraph = new XElement(Xaml + "Paragraph");
                        parent.Add(paragraph);
                    }
                    AddInline(paragraph, node);
                }
            }
        }

        private static XElement ConvertBlock(HtmlNode node)
        {
            switch (node.Name)
            {
                case "ul":
                case "ol":
                    // ol gets Decimal numbering and ul gets Disc bullets.
                    var list = new XElement(Xaml + "List", new XAttribute("MarkerStyle", node.Name == "ol" ? "Decimal" : "Disc"));
                    // Only direct li children become ListItems; any other child of the list, text
                    // included, is dropped.
                    foreach (HtmlNode item in node.ChildNodes.Where(child => child.Name == "li"))
                    {
                        var listItem = new XElement(Xaml + "ListItem");
                        AddBlocks(listItem, item.ChildNodes);
                        list.Add(listItem);
                    }
                    return list;
                case "table":
                    var rowGroup = new XElement(Xaml + "TableRowGroup");
                    // Descendants finds rows at any depth. So rows under thead, tbody or tfoot all
                    // go into this one TableRowGroup, in document order.
                    foreach (HtmlNode row in node.Descendants("tr"))
                    {
                        var tableRow = new XElement(Xaml + "TableRow");
                        // Only direct td and th children become cells; th gets no extra styling.
                        foreach (HtmlNode cell in row.ChildNodes.Where(child => child.Name == "td" || child.Name == "th"))
                        {
                            var tableCell = new XElement(Xaml + "TableCell");
                            AddBlocks(tableCell, cell.ChildNodes);
                            tableRow.Add(tableCell);
                        }
                        rowGroup.Add(tableRow);
                    }
                    return new XElement(Xaml + "Table", rowGroup);
                case "div":
                case "blockquote":
                    var section = new XElement(Xaml + "Section");
                    AddBlocks(section, node.ChildNodes);
                    return section;
                default:
                    var paragraph = new XElement(Xaml + "Paragraph");
                    // Only block tags reach ConvertBlock, so a two-letter name starting with h
                    // here is h1 to h6.
                    if (node.Name.Length == 2 && node.Name[0] == 'h')
                    {
                        paragraph.Add(new XAttribute("FontWeight", "Bold"));
                        // The size drops by 2 per level from 24: h1 is 24, h2 is 22, h6 is 24 -
                        // 2*5 = 14.
                        paragraph.Add(new XAttribute("FontSize", (24 - 2 * (node.Name[1] - '1')).ToString()));
                    }
                    // p, pre and headings take inline content only. A block nested inside them
                    // goes through the default case of AddInline.
                    foreach (HtmlNode child in node.ChildNodes)
                        AddInline(paragraph, child);
                    return paragraph;
            }
        }

        private static void AddInline(XElement parent, HtmlNode node)
        {
            if (node.NodeType == HtmlNodeType.Text)
            {
                // Entities such as &amp; are decoded to characters here; XElement escapes what XML
                // needs when it writes the output.
                string text = WebUtility.HtmlDecode(node.InnerText);
                // Only empty text is dropped; text that is only white space still becomes a Run.
                if (text.Length > 0)
                    parent.Add(new XElement(Xaml + "Run", text));
                return;
            }
            // Comments and other nodes that are neither text nor elements are skipped.
            if (node.NodeType != HtmlNodeType.Element)
                return;

            XElement inline;
            switch (node.Name)
            {
                case "br":
                    // br has no content, so it returns without going through any children.
                    parent.Add(new XElement(Xaml + "LineBreak"));
                    return;
                case "b":
                case "strong":
                    inline = new XElement(Xaml + "Bold");
                    break;
                case "i":
                case "em":
                    inline = new XElement(Xaml + "Italic");
                    break;
                case "u":
                    inline = new XElement(Xaml + "Underline");
                    break;
                case "a":
                    inline = new XElement(Xaml + "Hyperlink");
                    string href = node.GetAttributeValue("href", null);
                    if (!string.IsNullOrEmpty(href))
                        inline.Add(new XAttribute("NavigateUri", href));
                    break;
                case "font":
                case "span":
                    inline = new XElement(Xaml + "Span");
                    // The color is copied as written into Foreground. It must be in a form WPF's
                    // brush converter accepts, such as a color name or #RRGGBB, for the XAML to
                    // load.
                    string color = node.GetAttributeValue("color", null);
                    if (!string.IsNullOrEmpty(color))
                        inline.Add(new XAttribute("Foreground", color));
                    break;
                default:
                    if (BlockTags.Contains(node.Name))
                    {
                        // A block inside an inline: its content is kept on a new line.
                        parent.Add(new XElement(Xaml + "LineBreak"));
                    }
                    // Unknown inline tags, and block tags met inside inline content, become a
                    // plain Span so that their children's text is kept.
                    inline = new XElement(Xaml + "Span");
                    break;
            }

            // Children are added in the order they appear, so nested formatting keeps document
            // order before the inline is attached to its parent.
            foreach (HtmlNode child in node.ChildNodes)
                AddInline(inline, child);
            parent.Add(inline);
        }
    }
}
