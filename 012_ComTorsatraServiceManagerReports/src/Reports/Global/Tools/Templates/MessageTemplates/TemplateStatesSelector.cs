/*
 * Builds a grouped multi-select filter for template states and turns the user's choice into a
 * TemplateStatesSelection. One group, keyed "Enabled", offers the Enabled and Disabled items. A
 * second group lists the email-notification faces the admin may use, with the default face name
 * passed to OrderByFirstItem for ordering. GetTemplateStatesSelection reads the selected ids, sets
 * the two flags from the state items and keeps only the ids that belong to the faces group.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Faces;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;

/// <summary>
/// Result of the states filter: two independent flags, which can both be true, and the chosen face
/// names.
/// </summary>
public class TemplateStatesSelection
{
	public bool Enabled { get; }

	public bool Disabled { get; }

	public IReadOnlyCollection<string> Faces { get; }

	public TemplateStatesSelection(bool enabled, bool disabled, IReadOnlyCollection<string> faces)
	{
		Enabled = enabled;
		Disabled = disabled;
		Faces = faces;
	}
}
internal class TemplateStatesSelector : GroupedComboItemsMultiSelector<string, string>
{
	/// <summary>
	/// These strings serve as both item keys and captions, and ENABLED also names the group that
	/// holds the Enabled and Disabled items.
	/// </summary>
	private const string ENABLED_ON_FACES = "Enabled on faces";

	private const string ENABLED = "Enabled";

	private const string DISABLED = "Disabled";

	public TemplateStatesSelector(SelectorParameters parameters)
	{
		IEnumerable<BLFace> faces = GetFaces(parameters.Server);
		Init(faces);
	}

	/// <summary>
	/// Parameterless constructor used by Create; it calls no Init.
	/// </summary>
	private TemplateStatesSelector()
	{
	}

	private void Init(IEnumerable<BLFace> faces)
	{
		// Each face item uses the face's Name as its key and its Description as its text.
		List<ComboDictionaryItem<string>> faceItems = faces.Select(face => new ComboDictionaryItem<string>(face.Name, face.Description)).ToList();
		Dictionary<string, IReadOnlyList<ComboDictionaryItem<string>>> groupedItems = new Dictionary<string, IReadOnlyList<ComboDictionaryItem<string>>>
		{
			{
				ENABLED,
				new List<ComboDictionaryItem<string>>
				{
					new ComboDictionaryItem<string>(ENABLED, ENABLED),
					new ComboDictionaryItem<string>(DISABLED, DISABLED)
				}
			},
			{ ENABLED_ON_FACES, faceItems }
		};
		Init(groupedItems, true);
	}

	private static IEnumerable<BLFace> GetFaces(IServer server)
	{
		BLSessionData sessionData = SessionDataCache.Instance[server];
		BLFacesConfig facesConfig = sessionData.FaceConfig;
		string defaultFaceName = sessionData.Options.DefaultFaceName;
		BLAdminLogin admin = ((ServerConnect)server).Admin;
		IDictionary<string, BLFace> facesDictionary = facesConfig.FacesDictionary;
		// A faces admin gets only their own faces, and other admins get every configured face.
		IReadOnlyList<string> faceNames = (admin.IsFacesAdmin ? admin.Faces : facesDictionary.Keys.ToList());
		Feature emailNotificationFeature = new Feature(FeatureKeys.EMAIL_NOTIFICATION);
		OrderByFirstItem<string> orderable = new OrderByFirstItem<string>(defaultFaceName);
		// The query is lazy, so the feature check and the dictionary lookup run when Init
		// enumerates it with ToList.
		return faceNames.Where(faceName => FeatureManager.Instance.HasFeature(emailNotificationFeature, server, faceName)).OrderBy(orderable.Order).Select(faceName => facesDictionary[faceName]);
	}

	private IReadOnlyCollection<string> GetEnabledOnFaces(IReadOnlyCollection<string> selectedIds)
	{
		// Checking ids against the faces group's keys drops the Enabled and Disabled ids. For
		// example, a selection [Enabled, A] with faces [A, B] gives [A].
		List<string> allFaces = base.GroupedItems[ENABLED_ON_FACES].Select(item => item.Key).ToList();
		return selectedIds.Where(face => allFaces.Contains(face)).ToList();
	}

	public TemplateStatesSelection GetTemplateStatesSelection()
	{
		List<string> selectedIds = GetSelectedIds();
		IReadOnlyCollection<string> enabledOnFaces = GetEnabledOnFaces(selectedIds);
		return new TemplateStatesSelection(selectedIds.Contains(ENABLED), selectedIds.Contains(DISABLED), enabledOnFaces);
	}

	protected override GroupedComboItemsMultiSelector<string, string> Create()
	{
		return new TemplateStatesSelector();
	}
}
