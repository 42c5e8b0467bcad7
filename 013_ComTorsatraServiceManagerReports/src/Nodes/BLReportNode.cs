using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.ReportsBase.Nodes
{
	/// <summary>
	/// Реализация ноды с отчётом для древовидной частит UI (BLNavigator-а).
	/// Cодержит дополнительные свойства такие, как фильтр ,поля отображения, сохраняемые параметры отчёта.
	/// </summary>
	public class BLReportNode : BLNode
	{
		private const string DEFAULT_FILTER_NAME = ".default";
		private BLBaseFilter defaultFilter;
		private readonly IServer server;

		/// <summary>
		/// Создаёт ноду и связывает с переданным типом отчёта
		/// </summary>
		public BLReportNode(NodeParams nodeParams) : this(nodeParams, CreateList(nodeParams.ReportType))
		{
		}

		/// <summary>
		/// Init receives the type's path for this explorer; the constructor requires
		/// nodeParams.ReportType to be non-null.
		/// </summary>
		protected BLReportNode(NodeParams nodeParams, BLViewListBase list) : base(nodeParams.Name)
		{
			Presets = new Dictionary<ReportDescriptor, BLReportNode>();

			NumberPresetCopy = 1;

			ReportType = nodeParams.ReportType;
			server = nodeParams.Server;
			List = list;
			list.Init(ReportType, ReportType.GetPath(nodeParams.ExplorerName));
			InitActionsByType();
		}

		private static BLViewListBase CreateList(ReportDescriptor reportType)
		{
			// ListType must have a public parameterless constructor and derive from
			// BLViewListBase, or creation or the cast throws.
			return (BLViewListBase) Activator.CreateInstance(reportType.ListType);
		}

		private void InitActionsByType()
		{
			if (ReportType?.ActionTree == null)
			{
				return;
			}

			SetDefaultActionType(ReportType.DefaultActionType);
		}

		private void SetDefaultActionType(Type actionType)
		{
			if (actionType == null)
			{
				return;
			}

			DefaultAction = ActionManager.Instance.GetAction(actionType);
		}

		/// <summary>
		/// Filters the action tree recursively: folders whose filtered content is empty are
		/// dropped, and actions are kept when they are SpecialAction or pass the server permission
		/// check.
		/// </summary>
		protected IReadOnlyList<ITreeConfigActionItem> GetActions(IReadOnlyList<ITreeConfigActionItem> actionItems)
		{
			List<ITreeConfigActionItem> result = new List<ITreeConfigActionItem>();

			int separatorsCount = 0;
			
			foreach (ITreeConfigActionItem actionItem in actionItems)
			{
				if (actionItem is ActionSeparator)
				{
					result.Add(actionItem);
					separatorsCount++;
				}

				if (actionItem is ActionFolder folder)
				{
					var children = GetActions(folder.ActionTree.ToList());
					if (children.Count > 0)
					{
						result.Add(new ActionFolder(folder.GetCaption(), children.ToArray()));
					}
				}

				if (!(actionItem is ActionBase action))
				{
					continue;
				}

				if (action is SpecialAction || PermissionsUtils.Check(action.GetPermissions(), server))
				{
					result.Add(action);
				}
			}

			int itemsCount = result.Count;

			// A result holding only separators is cleared so no menu of bare separators is shown.
			if (itemsCount > 0 && itemsCount == separatorsCount)
			{
				result.Clear();
			}

			return result;

		}

		public BLViewListBase List { get; }

		/// <summary>
		/// Отображается в карточке репорта
		/// </summary>
		public virtual BLBaseFilter Filter
		{
			// Created lazily on first read; if creation returns null it is tried again on the next
			// read.
			get => defaultFilter ?? (defaultFilter = CreateFilter());
			set
			{
				if (value == null)
				{
					// The old filter is disposed only when cleared to null; replacing it with
					// another value does not dispose it.
					DisposeFilter();
				}

				defaultFilter = value;
			}
		}


		/// <summary>
		/// Keyed by the list instance, so each report node has its own key.
		/// </summary>
		public override object Key => List;

		/// <summary>
		/// Предопределённые наборы параметров отчёта, представляемые как дочерние элементы данной ноды.
		/// Используются для предопределённых отчётов со своим типом.
		/// </summary>
		public IDictionary<ReportDescriptor, BLReportNode> Presets { get; }

		/// <summary>
		/// Определяет, какой отчёт отображать в карточке ноды.
		/// Данное свойство требуется для обеспечения двух типов отображения результатов одного отчёта.
		/// </summary>
		public ReportDescriptor ReportType { get; }

		/// <summary>
		/// Фунция обратного вызова по умолчанию исполняемый при событиии ноды навигатора (выбор ноды,
		/// двойной клик).
		/// В общем случае победу над ней одерживает конкретный action, если определен через атрибут DefaultAction
		/// </summary>
		public IAction DefaultAction { get; private set; }

		/// <summary>
		/// Действия, доступные при работе с нодой
		/// </summary>
		public IReadOnlyList<ITreeConfigActionItem> ActionTree => ReportType.ActionTree == null ? new List<ITreeConfigActionItem>() : GetActions(ReportType.ActionTree.ToList());

		public override void RemoveTreeNode()
		{
			base.RemoveTreeNode();
			// Releases list data and the filter when the node leaves the tree.
			List.Clear();
			Filter = null;
		}

		private BLBaseFilter CreateFilter()
		{
			var filter = FilterManager.Instance.GetNewFilter(List.TypeFilter, server);
			if (filter != null)
			{
				// Preset filters take the node name; the base report uses '.default'.
				filter.Name = ReportType is PresetReportDescriptor ? Name : DEFAULT_FILTER_NAME;
			}

			return filter;
		}

		public void AddFilterPreset(BLReportNode newNode)
		{
			Presets.Add(newNode.ReportType, newNode);
		}

		public int NumberPresetCopy { get; private set; }
		public void IncrementNumberPresetCopy()
		{
			int value = NumberPresetCopy + 1;
			NumberPresetCopy = value;
		}

		public override string NodeInfo => ReportType.LoadingMethodId != null ? ReportType.LoadingMethodId.Caption :
		                                       List.LoadingMethodId != null ? List.LoadingMethodId.Caption : 
		                                           "#UNKNOWN_METHOD#";
		
		private void DisposeFilter()
		{
			if (defaultFilter is IDisposable disposable)
			{
				disposable.Dispose();
			}
		}
	}
}
