/*
 * Regenerates the GuiElements section of a local AdminPermissions.xml copy that the user picks.
 * Call reads the file through XmlAdminPermissionsProcessor and keeps only its Other-type elements.
 * It appends one element for each entry GuiElementsGenerator produces, translating each permission
 * name into the id the file assigns to it. WriteToFile serializes the merged list, splices it over
 * the file's existing GuiElements element and saves; PostFixXmlContent then rewrites the saved
 * text with plain string replacements. The file is overwritten in place, and cancelling the dialog
 * writes nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Diagnostics.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Diagnostics
{
    internal static class GenerateGuiElementsActionLogic
    {
        internal static void Call()
        {
            var openFileDialog = new OpenFileDialog { Title = "Choose AdminPermissions.xml local copy", Filter = "AdminPermissions.xml|AdminPermissions.xml" };
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            var fileName = openFileDialog.FileName;
            var adminPermissions = XmlAdminPermissionsProcessor.GetPermissions(fileName);

            // Every entry whose type is not Other is dropped here, and the generator's output
            // takes its place.
            var guiElements = adminPermissions.GuiElements
                .Where(guiElement => guiElement.Type == GuiElementType.Other)
                .ToList();

            var smGuiElements = GuiElementsGenerator.GetAdminPermissionsFromSm().GuiElements;
            // Maps permission name to id; two permissions with the same name in the file make
            // ToDictionary throw ArgumentException.
            var permissionNameIdDictionary = adminPermissions.Permissions.ToDictionary(permission => permission.Name, permission => permission.Id);

            foreach (var smGuiElement in smGuiElements)
            {
                var permissionRefs = new List<string>();
                foreach (var smPermissionId in smGuiElement.PermissionIds)
                {
                    // A permission name the generator reports but the file lacks throws before
                    // WriteToFile runs, so the file is left untouched.
                    if (!permissionNameIdDictionary.ContainsKey(smPermissionId))
                    {
                        throw new LogicException($"AdminPermissions.xml doesn't contains permission from AdminPermission.cs with name '{smPermissionId}'");
                    }

                    permissionRefs.Add(permissionNameIdDictionary[smPermissionId]);
                }

                var guiElement = new GuiElement(smGuiElement.Type, smGuiElement.Name, smGuiElement.Path, permissionRefs);
                guiElements.Add(guiElement);
            }

            WriteToFile(guiElements, fileName);
        }

        private static void WriteToFile(List<GuiElement> elements, string fileName)
        {
            StringBuilder stringBuilder = new StringBuilder();

            var settings = new XmlWriterSettings
            {
                Indent = true,
                IndentChars = "    ",
                NewLineChars = "\n",
                OmitXmlDeclaration = true
            };

            using (XmlWriter writer = XmlWriter.Create(stringBuilder, settings))
            {
                GuiElements guiElements = new GuiElements
                {
                    Elements = elements.ToArray()
                };

                // The empty default namespace, plus a namespaces object holding only an empty
                // prefix, keeps xmlns declarations off the output. The root is named after the
                // struct, GuiElements, which matches the element replaced below.
                XmlSerializer xmlSerializer = new XmlSerializer(guiElements.GetType(), string.Empty);
                XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
                xmlSerializerNamespaces.Add(string.Empty, string.Empty);
                xmlSerializer.Serialize(writer, guiElements, xmlSerializerNamespaces);
            }

            var document = XDocument.Load(fileName);
            // Dropping the internal subset removes any inline DTD declarations before the document
            // is written back.
            if (document.DocumentType != null)
            {
                document.DocumentType.InternalSubset = null;
            }

            // The XPath returns the first GuiElements element at any depth. The file must contain
            // one, otherwise xmlNode is null and ReplaceWith throws.
            var xmlNode = document.XPathSelectElement("//GuiElements");
            xmlNode.ReplaceWith(XElement.Parse(stringBuilder.ToString()));

            // The declaration is switched back on only for the file write; PostFixXmlContent later
            // shortens it.
            settings.OmitXmlDeclaration = false;
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                document.Save(writer);
            }

            PostFixXmlContent(fileName);
        }

        private static void PostFixXmlContent(string fileName)
        {
            // Each replacement applies to the whole text, markup included. The UTF-8 declaration
            // becomes version-only and every "[]>" loses its brackets. Self-closing tags lose the
            // space, e.g. <PermissionRef idref="7" /> becomes <PermissionRef idref="7"/>. Every
            // apostrophe becomes &apos;, and a closing Method tag moves to its own line indented
            // eight spaces.
            var result = File.ReadAllText(fileName);
            result = result.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\"?>");
            result = result.Replace("[]>", ">");
            result = result.Replace("\" />", "\"/>");
            result = result.Replace("'", "&apos;");
            result = result.Replace("></Method>", ">\n        </Method>");
            File.WriteAllText(fileName, result);
        }
    }
}
