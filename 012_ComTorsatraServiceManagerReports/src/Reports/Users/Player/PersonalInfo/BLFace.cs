/*
 * Wraps one face record from the transport layer as an immutable object, copying the wallet GUID,
 * name, site name and domain once in the constructor. Faces sort by name alone, and the text forms
 * build on each other: for name "A", site "S" and domain "D", ToString gives "A (S) [D]".
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
	public class BLFace : System.IComparable<BLFace>, System.IComparable
	{
		readonly BLBaseGUID defaultFaceWallet;
		private readonly string domain;
		private readonly string name;
		private readonly string siteName;

		public BLFace(TFace transport)
		{
			defaultFaceWallet = transport.defaultFaceWallet.GetBaseGUID();
			name = transport.name;
			siteName = transport.siteName;
			domain = transport.domain;
		}

		public BLBaseGUID DefaultFaceWallet => defaultFaceWallet;

		public string Name => name;

		public string SiteName => siteName;

		public string Domain => domain;

		public int CompareTo(BLFace other)
		{
			// Ordinal comparison is case-sensitive and culture-independent, so "b" sorts after
			// "Z".
			return string.CompareOrdinal(name, other.name);
		}

		public int CompareTo(object obj)
		{
			return CompareTo((BLFace) obj);
		}

		public string NameAndSiteName => $"{name} ({siteName})";

		public string Description => $"{NameAndSiteName} [{domain}]";

		public override string ToString()
		{
			return Description;
		}
	}
}
