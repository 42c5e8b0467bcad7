/*
 * Turns transport face records into faces keyed by name, and records the default face and its
 * domain when the given default exists. It then groups faces by domain: the default domain first,
 * the other domains sorted, and the faces sorted by name inside each group. GroupedFacesCollection
 * exposes those groups as lists of names and builds them on first read.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Common.Faces
{
    public class BLFacesConfig
    {
        /// <summary>
        /// Domain to faces, filed in domain order with each list sorted by name. Built once in the
        /// constructor.
        /// </summary>
        private readonly IDictionary<string, ICollection<BLFace>> facesCollectionDictionary;
        /// <summary>
        /// Cache for GroupedFacesCollection. Null until first read.
        /// </summary>
        private IReadOnlyDictionary<string, IReadOnlyList<string>> groupedFacesCollection;

        public BLFacesConfig(ICollection<TFace> faces, string defaultFace)
        {
            FacesDictionary = GetFacesByNameDictionary(faces);

            // A null default, or one not among the faces, leaves both DefaultFaceName and
            // DefaultFacesDomain null, so no domain is moved to the front.
            if (defaultFace != null && FacesDictionary.Keys.Contains(defaultFace))
            {
                DefaultFaceName = defaultFace;
                DefaultFacesDomain = FacesDictionary[DefaultFaceName].Domain;
            }

            IEnumerable<string> orderedDomains = GetOrderedDomains(FacesDictionary, DefaultFacesDomain);
            facesCollectionDictionary = GetOrderedFacesCollectionDictionary(FacesDictionary, orderedDomains);
        }

        public string DefaultFaceName { get; }

        public string DefaultFacesDomain { get; }

        public IDictionary<string, BLFace> FacesDictionary { get; }

        public IReadOnlyDictionary<string, IReadOnlyList<string>> GroupedFacesCollection
        {
            get
            {
                // The faces never change after construction, so the grouping can be built once and
                // reused.
                if (groupedFacesCollection == null)
                {
                    groupedFacesCollection = GetGroupedFacesCollection(facesCollectionDictionary);
                }

                return groupedFacesCollection;
            }
        }

        /// <summary>
        /// Face names become the keys, so two faces with the same name make Dictionary.Add throw.
        /// An empty collection gives an empty dictionary.
        /// </summary>
        private static IDictionary<string, BLFace> GetFacesByNameDictionary(ICollection<TFace> faces)
        {
            IDictionary<string, BLFace> blFacesByNameDictionary = new Dictionary<string, BLFace>();

            if (!faces.IsEmpty())
            {
                blFacesByNameDictionary = new Dictionary<string, BLFace>(faces.Count);

                foreach (var face in faces)
                {
                    var blFace = new BLFace(face);
                    blFacesByNameDictionary.Add(blFace.Name, blFace);
                }
            }

            return blFacesByNameDictionary;
        }

        /// <summary>
        /// For example, faces in domains "b", "a", "c" and "a", with default domain "c", give ["c",
        /// "a", "b"]. The default is removed from its sorted place and inserted at the front.
        /// </summary>
        private static IEnumerable<string> GetOrderedDomains(IDictionary<string, BLFace> faces, string defaultDomain)
        {
            var orderedDomains = faces.Values.Select(face => face.Domain).Distinct().OrderBy(domain => domain)
                .ToList();

            if (defaultDomain != null)
            {
                orderedDomains.Remove(defaultDomain);
                orderedDomains.Insert(0, defaultDomain);
            }

            return orderedDomains;
        }

        private static Dictionary<string, ICollection<BLFace>> GetOrderedFacesCollectionDictionary(
            IDictionary<string, BLFace> faces, IEnumerable<string> domains)
        {
            var faceCollectionDictionary = new Dictionary<string, ICollection<BLFace>>();

            foreach (var domain in domains)
            {
                // Each domain gets only its own faces, sorted by name.
                var faceCollection = faces.Values.Where(face => face.Domain == domain).OrderBy(face => face.Name)
                    .ToList();
                faceCollectionDictionary[domain] = faceCollection;
            }

            return faceCollectionDictionary;
        }

        private static IReadOnlyDictionary<string, IReadOnlyList<string>> GetGroupedFacesCollection(
            IDictionary<string, ICollection<BLFace>> groupedFaces)
        {
            Dictionary<string, IReadOnlyList<string>> dictionary = new Dictionary<string, IReadOnlyList<string>>();

            foreach (var keyValuePair in groupedFaces)
            {
                // Keeps only the face names, in the order already set for the group.
                var orderedFacesCollection = keyValuePair.Value.Select(face => face.Name).ToList();
                dictionary[keyValuePair.Key] = orderedFacesCollection;
            }

            return dictionary;
        }
    }
}
