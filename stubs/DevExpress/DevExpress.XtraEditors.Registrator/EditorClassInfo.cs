// Stand-in for the DevExpress type DevExpress.XtraEditors.Registrator.EditorClassInfo (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>The classes that make up one kind of editor, by name.</summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible)
        {
            Name = name;
            EditorType = editorType;
            PropertiesType = propertiesType;
            ViewInfoType = viewInfoType;
            Painter = painter;
            DesignTimeVisible = designTimeVisible;
        }

        public string Name { get; }

        public Type EditorType { get; }

        public Type PropertiesType { get; }

        public Type ViewInfoType { get; }

        public BaseEditPainter Painter { get; }

        public bool DesignTimeVisible { get; }

        public RepositoryItem CreateRepositoryItem()
        {
            return (RepositoryItem)Activator.CreateInstance(PropertiesType);
        }

        public BaseEditViewInfo CreateViewInfo(RepositoryItem item)
        {
            return (BaseEditViewInfo)Activator.CreateInstance(ViewInfoType, item);
        }
    }
}
