/*
 * Works out which faces a report covers for the current admin, and formats that choice for
 * display.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common;

internal class FacesString
{
    private readonly List<string> faces;

    /// <summary>
    /// A faces admin keeps only the requested faces found in their own faces. AdminFacesAreIncluded
    /// turns false if any requested face is not theirs or if none were requested. Any other admin
    /// keeps the requested list as given, with null becoming empty, and the flag stays true.
    /// </summary>
    public FacesString(string[] transportFaces, BizLogic.IServer server)
    {
        var admin = ((ServerConnect)server).Admin;
        if (admin.IsFacesAdmin)
        {
            faces = new List<string>();
            if (transportFaces != null && transportFaces.Any())
            {
                AdminFacesAreIncluded = true;
                foreach (var t in transportFaces)
                {
                    if (admin.Faces.Contains(t))
                    {
                        faces.Add(t);
                    }
                    else
                    {
                        AdminFacesAreIncluded = false;
                    }
                }
            }
            else
            {
                AdminFacesAreIncluded = false;
            }
        }
        else
        {
            var transportFacesList = transportFaces?.ToList();
            faces = transportFacesList ?? new List<string>();
            AdminFacesAreIncluded = true;
        }
    }

    /// <summary>
    /// Returns a new copy on each read, so callers cannot change the stored list.
    /// </summary>
    public IReadOnlyList<string> Faces => faces.ToList();

    public bool AdminFacesAreIncluded { get; }
}

internal class FacesStringPropertyDescriptor : ReportPropertyDescriptor<FacesString>
{
    private const string ALL = "All faces";

    public FacesStringPropertyDescriptor()
    {
        HasValueFormatter(Format);
    }

    /// <summary>
    /// Shows "All faces" when the list is empty or matches the cached face keys by
    /// CollectionUtils.AreIdentical. Otherwise the faces are joined with commas, for example "A,
    /// B".
    /// </summary>
    public static string Format(FacesString facesString, BLReportBase context)
    {
        var faces = facesString.Faces;
        if (!faces.Any())
        {
            return ALL;
        }

        var cachedFaces = context.SessionData.FacesDictionary.Keys.ToList();
        if (!CollectionUtils.AreIdentical(faces, cachedFaces))
        {
            return string.Join(", ", faces);
        }

        return ALL;
    }
}
