/*
 * Builds a DevExpress layout form of editors for the properties of one model object, then moves
 * values between those editors and the model. LoadObject clears any earlier editors and asks the
 * model for property wrappers. AddObject places properties without a category straight into the
 * root group and the rest into one titled group per category. AddControl gets an editor from the
 * converter factory, then sizes it, attaches validation rules and records it in two dictionaries
 * keyed by property name. FillControls, RefreshControls and UpdateModel later walk those
 * dictionaries to push object values into the editors or editor values back into the model.
 * ValidateControls and ClearErrors drive the shared validation provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using BaseLayoutItem = DevExpress.XtraLayout.BaseLayoutItem;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl
{
    /// <summary>
    /// Subclasses use the protected constructors. The factory and format provider are set through
    /// their setters and the read-only flag is set before LoadObject, because AddControl reads them
    /// at creation time.
    /// </summary>
    public class LayoutEditorsControl : XtraUserControl
    {
        #region Constants

        /// <summary>
        /// Top and bottom padding each item starts with, before the caption-height and margin
        /// adjustments in AddControl.
        /// </summary>
        private const int ITEM_VERTICAL_PADDING = 1;
        private const int PADDING_INCREMENT = 2;
        // Note:  HEIGHT_INCREMENT is the equivalent of PADDING_INCREMENT applied to the height of a control.
        // We don't have a HeightIncrement property and this constant is mimicking the behavior of PaddingIncrement.
        private const int HEIGHT_INCREMENT = 5;
        // For an editor that is size constrained its minimum size will be the length of the
        // longest user displayable text plus the error icon. So, we need an editor via which
        // at least to be able to construct enough characters to display an error message.
        private const int MIN_PREFERRED_LENGTH = 5;
        // The distance between the left side of the control and the left side of the caption text.
        private const int TEXT_TO_CONTROL_DISTANCE = 7;
        /// <summary>
        /// Extra top padding added above items whose property sets IsMargin.
        /// </summary>
        private const int MARGIN = 10;
        private const int MEMO_EDIT_MAX_LINES = 10;
        /// <summary>
        /// Pixel width assumed per character when a MaxInputLength limits an editor. The resulting
        /// width is capped at LIMITED_CONTROL_MAX_WIDTH, so 10 characters give 80 px and 30
        /// characters give 240 px, cut to 200.
        /// </summary>
        private const int DEFAULT_FONT_CHAR_WIDTH = 8;
        private const int LIMITED_CONTROL_MAX_WIDTH = 200;
        private const string HELP_ICON_TOOLTIP = "Click to view Help.";

        /// <summary>
        /// DevExpress Padding takes left, right, top, bottom, so category groups get 7 left, 5
        /// right, 5 top and 7 bottom.
        /// </summary>
        private static readonly Padding GroupPadding = new Padding(7, 5, 5, 7);

        /// <summary>
        /// Height of a memo showing MEMO_EDIT_MAX_LINES lines, computed once. Read-only memos use
        /// it as the cap before they switch to scrolling.
        /// </summary>
        private static readonly int MemoEditMaxHeight = DevExpressControlHelper.GetMemoEditHeight(MEMO_EDIT_MAX_LINES);

        #endregion

        /// <summary>
        /// Raised for every editor value change, before IsChanged is set. Exceptions thrown by
        /// subscribers are reported through MessageHelper and do not reach the editor.
        /// </summary>
        internal EventHandler EditorValueChanged;
        /// <summary>
        /// Passed to each converter and used to size mask-constrained editors. Only the
        /// two-argument constructor sets it; otherwise it stays false.
        /// </summary>
        private readonly bool isCardView;
        /// <summary>
        /// Converter per property name. It is filled together with propertyDescriptorsDictionary in
        /// AddControl and emptied together with it in Clear, so the same keys are always present in
        /// both.
        /// </summary>
        private readonly IDictionary<string, IGUIConverter> controlsDictionary = new Dictionary<string, IGUIConverter>();
        private readonly IDictionary<string, DescWrapper> propertyDescriptorsDictionary = new Dictionary<string, DescWrapper>();
        private IGUIConvertersFactory guiConvertersFactory;
        private IFormatProvider formatProvider;
        private BaseLayoutEditorsModel model;
        /// <summary>
        /// Read when editors are built and on every fill, update and refresh. Changing it after
        /// LoadObject does not alter the read-only state of editors already created.
        /// </summary>
        private bool isReadonlyObject;
        private IContainer components;
        private DXValidationProvider dxValidationProvider;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup;
        private DefaultToolTipController defaultToolTipController;

        #region Constructors

        /// <summary>
        /// Constructor used only for inheritors.
        /// </summary>
        protected LayoutEditorsControl()
        {
            // Must run first because it creates layoutControl, which the next line configures.
            this.InitializeComponent();
            layoutControl.OptionsItemText.TextToControlDistance = TEXT_TO_CONTROL_DISTANCE;
            // We make the subscription here to be sure is called the first time we are displayed
            this.Load += this.OnLoad;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Both subscriptions lead to OnTimeChanged and are removed in Dispose.
            TimeZoneManager.Instance.OnTimeOffsetChanged += this.OnTimeOffsetChanged;
            Time.SystemClock.Instance.DayChanged += OnTimeChanged;
        }

        /// <summary>
        /// The chained parameterless constructor runs first and sets the default distance of 7. The
        /// assignment below then overrides it.
        /// </summary>
        protected LayoutEditorsControl(int textToControlDistance, bool isCardView)
            : this()
        {
            layoutControl.OptionsItemText.TextToControlDistance = textToControlDistance;
            this.isCardView = isCardView;
        }

        #endregion

        #region Properties

        private IServer Server
        {
            get { return model.Server; }
        }

        internal void SetMenuManager(IDXMenuManager value)
        {
            layoutControl.MenuManager = value;
        }

        /// <summary>
        /// Unscrollable Height = Outer Height - Inner Height
        /// </summary>
        public int UnScrollableHeight
        {
            // Height of the root group's bounds minus the client area of the layout control.
            get { return layoutControlGroup.ViewInfo.BoundsRelativeToControl.Height - layoutControl.ClientHeight; }
        }

        public void SetFormatProvider(IFormatProvider provider)
        {
            formatProvider = provider;
        }

        public void SetGuiConvertersFactory(IGUIConvertersFactory factory)
        {
            guiConvertersFactory = factory;
        }

        /// <summary>
        /// Takes effect only for editors created by a later LoadObject.
        /// </summary>
        public void SetReadOnly(bool value = true)
        {
            isReadonlyObject = value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ViewedObject
        {
            // Null before any LoadObject call.
            get { return model?.OriginalObject; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads properties of the provided object into the control collection.
        /// </summary>
        /// <param name="obj">Class whose properties are going to be loaded.</param>
        /// <exception cref="ArgumentException">
        /// If property type is not supported as an editor.
        /// </exception>
        public void LoadObject(BaseLayoutEditorsModel obj)
        {
            // Clear runs before the model is replaced, so no editor built for the old object
            // survives. A model with a null OriginalObject leaves the control empty.
            Clear();
            model = obj;
            if (model.OriginalObject == null)
            {
                return;
            }

            // If any editor fails to build, for example because a property type has no converter
            // or a property name appears twice in the dictionaries, the partial layout is torn
            // down and the exception is rethrown.
            try
            {
                var propertyDescriptors = model.GetPropertyWrappers().ToList();
                try
                {
                    layoutControl.BeginUpdate();
                    AddObject(model.GetObjectPropertiesDescriptor(), propertyDescriptors, model.IsContextHelp());
                }
                finally
                {
                    layoutControl.EndUpdate();
                }
            }
            catch (Exception)
            {
                Clear();
                throw;
            }
        }

        internal bool IsChanged
        {
            get;
            set;
        }

        /// <summary>
        /// Removes all the controls from the collection.
        /// </summary>
        internal void Clear()
        {
            // Undoes everything AddControl attached, converter by converter. Rules and Validated
            // handlers are removed in the same way AddControlValidationRules added them.
            layoutControl.BeginUpdate();
            try
            {
                foreach (var guiConverter in controlsDictionary.Values)
                {
                    var control = guiConverter.Control;
                    guiConverter.EditValueChanged -= this.Control_EditValueChanged;

                    // Controls that manage their own rules remove them. Any other control has its
                    // single chain rule dropped and its Validated handler detached.
                    var validatedControl = control as IValidatedControl;
                    if (validatedControl != null)
                    {
                        validatedControl.ResetValidationRules(dxValidationProvider);
                    }
                    else
                    {
                        dxValidationProvider.SetValidationRule(control, null);
                        control.Validated -= this.Control_Validated;
                    }

                    // PairEditorsControl and LabelledEditorsControl also raise EditValidated,
                    // which AddControl subscribed for editable properties. Unsubscribing here
                    // keeps disposed controls from reaching this instance.
                    var pairEditors = control as PairEditorsControl;
                    if (pairEditors != null)
                    {
                        pairEditors.EditValidated -= this.Control_Validated;
                    }

                    var labelledEditors = control as LabelledEditorsControl;
                    if (labelledEditors != null)
                    {
                        labelledEditors.EditValidated -= this.Control_Validated;
                    }

                    // The converter is disposed when it supports disposal, and the control is
                    // disposed in every case.
                    var disposableControl = guiConverter as IDisposable;
                    disposableControl?.Dispose();

                    guiConverter.Control.Dispose();
                }

                layoutControl.Clear();
            }
            finally
            {
                layoutControl.EndUpdate();
            }

            // The dictionaries are emptied after the loop because the loop enumerates
            // controlsDictionary.Values.
            controlsDictionary.Clear();
            propertyDescriptorsDictionary.Clear();
            IsChanged = false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Takes a single pass over the wrappers. Uncategorized properties become editors in the
        /// root group at once, while categorized ones are set aside until their groups exist. A
        /// null list adds nothing.
        /// </summary>
        private void AddObject(IObjectPropertiesDescriptor objectPropertiesDescriptor, IReadOnlyList<DescWrapper> propDescWrappers, bool isContextHelp)
        {
            if (propDescWrappers == null)
            {
                return;
            }

            // Outer key is CategoryOrder; a SortedDictionary makes lower order values come first.
            // Inner key is the category name, so two categories with the same order get separate
            // groups.
            var orderedCategoryGroups = new SortedDictionary<int, IDictionary<string, LayoutControlGroup>>();
            var orderedCategoryDescWrappers = new List<DescWrapper>();

            foreach (var propDescWrapper in propDescWrappers)
            {
                // Hidden or non-browsable properties and the one named "Selection" never get an
                // editor.
                if (!propDescWrapper.IsBrowsable || !propDescWrapper.IsDisplayed || propDescWrapper.Name == "Selection")
                {
                    continue;
                }

                // A category name that is null or empty sends the property to the root group even
                // if HasCategory is true.
                if (propDescWrapper.HasCategory && !string.IsNullOrEmpty(propDescWrapper.CategoryName))
                {
                    orderedCategoryDescWrappers.Add(propDescWrapper);
                    var cName = propDescWrapper.CategoryName;
                    var cOrder = propDescWrapper.CategoryOrder;
                    IDictionary<string, LayoutControlGroup> categoryGroups;
                    // Builds the order bucket on first use.
                    if (!orderedCategoryGroups.ContainsKey(cOrder))
                    {
                        categoryGroups = new Dictionary<string, LayoutControlGroup>();
                        orderedCategoryGroups.Add(cOrder, categoryGroups);
                    }
                    else
                    {
                        categoryGroups = orderedCategoryGroups[cOrder];
                    }

                    // Only the first property of a category creates its group; later ones reuse
                    // it.
                    if (!categoryGroups.ContainsKey(cName))
                    {
                        var layoutControlGroup = new LayoutControlGroup { Name = cName + "Group", Text = cName, Padding = GroupPadding, ExpandButtonVisible = false};
                        categoryGroups.Add(cName, layoutControlGroup);
                    }
                }
                else
                {
                    // Editors added here land in the root group ahead of every category group,
                    // because category groups are appended only after this loop.
                    var value = model.GetValue(propDescWrapper);
                    var validityData = model.GetValidityData(propDescWrapper);
                    AddControl(layoutControlGroup, propDescWrapper, validityData, value);
                }
            }

            // Only the groups with the lowest CategoryOrder get the help image after their
            // caption. layoutControl_MouseDown and layoutControl_MouseMove react to clicks and
            // hovers on that image.
            if (isContextHelp && orderedCategoryGroups.Any())
            {
                foreach (var group in orderedCategoryGroups.Values.First().Values)
                {
                    group.CaptionImage = Resources.KnowledgebaseArticle;
                    group.OptionsToolTip.IconToolTip = HELP_ICON_TOOLTIP;
                    group.CaptionImageLocation = GroupElementLocation.AfterText;
                }
            }

            // Groups are attached in ascending order value. Attaching them before any categorized
            // editor is added means each group is already in the layout when its items arrive.
            foreach (var categoryGroup in orderedCategoryGroups.Values.SelectMany(groups => groups.Values))
            {
                layoutControlGroup.AddGroup(categoryGroup);
            }

            // Categorized editors are added in the same order as the incoming wrapper list and
            // looked up by order and name.
            foreach (var propDescWrapper in orderedCategoryDescWrappers)
            {
                var layoutControlGroup = orderedCategoryGroups[propDescWrapper.CategoryOrder][propDescWrapper.CategoryName];
                object value = model.GetValue(propDescWrapper);
                ValidityData validityData = model.GetValidityData(propDescWrapper);

                AddControl(layoutControlGroup, propDescWrapper, validityData, value);
            }

            // Runs after all editors exist, so the helpers see the whole control tree.
            DevExpressControlHelper.IncludeBarManager(this);
            DevExpressControlHelper.SetStyleForReadonlyControls(this);
        }

        #endregion

        /// <summary>
        /// Returns true only when the provider reports no invalid editor and every
        /// IManualValidatedControl reports itself valid. Any failed provider validation counts as
        /// one error, whatever the number of invalid editors.
        /// </summary>
        public bool ValidateControls()
        {
            var validationErrorsCount = 0;
            if (!dxValidationProvider.Validate())
            {
                validationErrorsCount++;
                // Focuses the first invalid control and shows its rule's error text as a hint. The
                // cast assumes that control is a BaseEdit.
                var editor = (BaseEdit)dxValidationProvider.GetInvalidControls().First();
                editor.Select();
                defaultToolTipController.DefaultController.ShowHint(dxValidationProvider.GetValidationRule(editor).ErrorText, editor, ToolTipLocation.Default);
            }
            // Controls that validate themselves are checked separately because the provider does
            // not hold their state.
            foreach (var guiConverter in controlsDictionary.Values)
            {
                if (guiConverter.Control is IManualValidatedControl validatedControl && !validatedControl.IsValid())
                {
                    validationErrorsCount++;
                }
            }
            return validationErrorsCount == 0;
        }

        public void ClearErrors()
        {
            defaultToolTipController.DefaultController.HideHint();
            // Copies the invalid controls first so the loop does not enumerate the collection it
            // is removing entries from.
            foreach (var control in new List<Control>(dxValidationProvider.GetInvalidControls()))
            {
                dxValidationProvider.RemoveControlError(control);
            }

            // Self-validating controls clear their own error display.
            foreach (var guiConverter in controlsDictionary.Values)
            {
                if (guiConverter.Control is IManualValidatedControl validatedControl)
                {
                    validatedControl.ClearErrors();
                }
            }
        }

        public void UpdateAndSaveModel()
        {
            // Writes the editors into the model and then marks the form unchanged. No validation
            // happens here.
            UpdateModel();
            IsChanged = false;
        }

        internal void Reload()
        {
            // Hides error hints, re-reads the current object into the editors and resets the
            // changed flag.
            ClearErrors();
            RefreshControls();
            IsChanged = false;
        }

        internal void Reload(object obj)
        {
            // The existing editors and dictionaries are reused for the new object. That is why its
            // type must match, which the model checks first.
            model.CheckSameObjectType(obj);
            model.OriginalObject = obj;
            Reload();
        }
        
        /// <summary>
        /// A value formatter on the descriptor wins. Otherwise an IReportValue is unwrapped to its
        /// inner value, and anything else, including null, is passed through unchanged.
        /// </summary>
        private static object ConvertValue(IPropertyDescriptor propertyDescriptor, object value, object obj)
        {
            if (propertyDescriptor?.ValueFormatter != null)
            {
                return propertyDescriptor.GetValue(value, obj);
            }
            if (value is IReportValue reportValue)
            {
                return reportValue.Value;
            }
            return value;
        }

        /// <summary>
        /// Copies property values of obj into the editors without rebuilding the layout. Read-only
        /// properties, and every property when the object is read-only, are skipped and keep the
        /// values shown at load.
        /// </summary>
        internal void FillControls(object obj)
        {
            model.CheckSameObjectType(obj);

            layoutControl.BeginUpdate();
            try
            {
                foreach (var pair in controlsDictionary)
                {
                    var key = pair.Key;
                    var descWrapper = propertyDescriptorsDictionary[key];
                    // The same skip rule as UpdateModel, so editors that are never written back
                    // are never refilled either.
                    if (!isReadonlyObject && !model.IsReadOnlyProperty(descWrapper))
                    {
                        var propertyDescriptor = GetPropertyDescriptor(key);
                        var propertyEditor = pair.Value;
                        // Avoid infinite loop during the form load, when a lower value enum is selected, all higher values are updated to remain the maximum value.
                        propertyEditor.EditValueChanged -= this.Control_EditValueChanged;
                        propertyEditor.Value = ConvertValue(propertyDescriptor, descWrapper.GetValue(obj), obj);
                        propertyEditor.EditValueChanged += this.Control_EditValueChanged;
                    }
                }
            }
            finally
            {
                layoutControl.EndUpdate();
            }
        }

        private static bool IsDateTime(Type type)
        {
            return type == typeof(DateTime);
        }

        private static bool IsDateTimeRange(Type type)
        {
            return typeof(BLDateTimeRange).IsAssignableFrom(type);
        }

        /// <summary>
        /// Assigning a converter's value back to itself makes the converter run its setter again
        /// and redisplay the current value.
        /// </summary>
        private void RefreshValue(string propertyName)
        {
            var guiConverter = controlsDictionary[propertyName];
            guiConverter.Value = guiConverter.Value;
        }

        /// <summary>
        /// For a read-only object, re-evaluates only properties that have a value formatter,
        /// reading the value from the model again. For an editable object, re-assigns date-time
        /// range editors so they redraw.
        /// </summary>
        protected void RefreshDateTimes()
        {
            layoutControl.BeginUpdate();
            try
            {
                foreach (var descWrapper in propertyDescriptorsDictionary.Values)
                {
                    var key = descWrapper.Name;
                    // Read-only editors have no user input to preserve, so their formatted text is
                    // recomputed from the model.
                    if (isReadonlyObject)
                    {
                        var propertyDescriptor = GetPropertyDescriptor(key);
                        if (propertyDescriptor?.ValueFormatter != null)
                        {
                            controlsDictionary[key].Value = propertyDescriptor.GetValue(model.GetValue(descWrapper), ViewedObject);
                        }
                    }
                    else
                    {
                        var type = descWrapper.GetInnerProperty();
                        if (IsDateTime(type))
                        {
                            if (isReadonlyObject)
                            {
                                controlsDictionary[key].Value = model.GetValue(descWrapper);
                            }
                        }
                        else if (IsDateTimeRange(type))
                        {
                            RefreshValue(key);
                        }
                    }
                }
            }
            finally
            {
                layoutControl.EndUpdate();
            }
        }

        /// <summary>
        /// Redraws every editor whose inner property type is BLDateTimeRange or derives from it,
        /// whether or not the object is read-only.
        /// </summary>
        protected void RefreshDateTimeRanges()
        {
            layoutControl.BeginUpdate();
            try
            {
                foreach (var descWrapper in propertyDescriptorsDictionary.Values)
                {
                    if (IsDateTimeRange(descWrapper.GetInnerProperty()))
                    {
                        RefreshValue(descWrapper.Name);
                    }
                }
            }
            finally
            {
                layoutControl.EndUpdate();
            }
        }

        /// <summary>
        /// Does nothing when no object is loaded.
        /// </summary>
        public void RefreshControls()
        {
            var obj = model.OriginalObject;
            if (obj != null)
            {
                FillControls(obj);
            }
        }

        /// <summary>
        /// Converts each editable editor's value to the property's declared type with
        /// TypeHelper.ChangeType and stores it through the model. Read-only properties are left
        /// untouched.
        /// </summary>
        public void UpdateModel()
        {
            foreach (var pair in controlsDictionary)
            {
                var key = pair.Key;
                var descWrapper = propertyDescriptorsDictionary[key];
                if (!isReadonlyObject && !model.IsReadOnlyProperty(descWrapper))
                {
                    var value = TypeHelper.ChangeType(pair.Value.Value, descWrapper.PropertyType);
                    model.SetValue(descWrapper, value);
                }
            }
        }

        /// <summary>
        /// Null when the model has no object-level descriptor or that descriptor has no entry for
        /// the field. Callers then fall back to data from the DescWrapper.
        /// </summary>
        private IPropertyDescriptor GetPropertyDescriptor(string field)
        {
            return model.GetObjectPropertiesDescriptor()?.GetPropertyDescriptor(field);
        }

        /// <summary>
        /// Adds control which will enable editing propDesc value of the presenting object.
        /// </summary>
        /// <param name="layoutGroup">Layout group to which control should be added.</param>
        /// <param name="propDesc">Object property which value should be visualised in control.</param>
        /// <param name="validityData">Contains the information about the regular expression of the validated string.</param>
        /// <param name="value">Value to be displayed</param>
        /// <exception cref="ArgumentException">
        /// If property type is not supported as an editor.
        /// </exception>
        private void AddControl(LayoutGroup layoutGroup, DescWrapper propDesc, ValidityData validityData, object value)
        {
            // A property is read-only when the whole object is read-only or the model marks that
            // single property read-only.
            var isReadOnly = isReadonlyObject || model.IsReadOnlyProperty(propDesc);
            var propertyDescriptor = GetPropertyDescriptor(propDesc.Name);
            var guiConverter = guiConvertersFactory.CreateConverter(propDesc, propertyDescriptor, Server, validityData, formatProvider, isReadOnly, isCardView, value);
            // The value is set before EditValueChanged is subscribed below, so the initial
            // assignment neither raises EditorValueChanged nor sets IsChanged.
            guiConverter.Value = ConvertValue(propertyDescriptor, value, ViewedObject);
            string description = propertyDescriptor?.GetDescriptionText(Server) ?? propDesc.DescriptionText;
            // A per-value description from the descriptor takes precedence over the general
            // description text used for the item tooltip.
            guiConverter.SetTooltip(propertyDescriptor?.GetValueDescription(value, ViewedObject) ?? description);
            guiConverter.EditValueChanged += this.Control_EditValueChanged;

            var control = guiConverter.Control;

            // Color the control text.
            var color = GetColor(propertyDescriptor, value);
            if (color != null)
            {
                control.ForeColor = color.Value;
            }

            DevExpressControlHelper.SetMouseDownEvent(control);
            // A MaxInputLength greater than 0 limits both the editor width and the number of
            // characters accepted. Because of the cast below, such a property must produce a
            // TextEdit-based control.
            if (propDesc.MaxInputLength > 0)
            {
                int maxWidth = propDesc.MaxInputLength * DEFAULT_FONT_CHAR_WIDTH;
                if (maxWidth > LIMITED_CONTROL_MAX_WIDTH)
                {
                    maxWidth = LIMITED_CONTROL_MAX_WIDTH;
                }

                control.MaximumSize = new Size(maxWidth, control.Size.Height);
                ((TextEdit)control).Properties.MaxLength = propDesc.MaxInputLength;
            }

            // Read-only editors get a descriptor-supplied image instead of validation rules.
            // Editable ones get rules and EditValidated subscriptions.
            if (isReadOnly)
            {
                if (propertyDescriptor != null)
                {
                    SetControlImage(control, propertyDescriptor, value);
                }
            }
            else
            {
                if (control is BaseEdit && validityData != null)
                {
                    // Size constrained editors.
                    // The preferred width is the length of the validityData string or 5, whichever is greater.
                    var preferredWidth = validityData.Length;
                    // In card view a mask of length 3 gives textLength 5. With an 8.25 point font
                    // that is round(41.25) = 41 px plus the critical error icon width. A mask
                    // length of 0 skips the sizing.
                    if (isCardView && preferredWidth != 0)
                    {
                        // the greater of 5 chars or the length of the mask.
                        var textLength = (preferredWidth > MIN_PREFERRED_LENGTH) ? preferredWidth : MIN_PREFERRED_LENGTH;
                        // calculate the pixel width of the text plus the width of the error icon that will display if the text is invalid.
                        var maxWidth = (int)Math.Round(textLength * control.Font.SizeInPoints) + DXErrorProvider.GetErrorIconInternal(ErrorType.Critical).Width;
                        // Keeps the editor at its current height while only its width is capped.
                        control.MinimumSize = new Size(0, control.Height);
                        control.MaximumSize = new Size(maxWidth, control.Height);
                    }
                }
                // Rules are attached only to editable controls, so read-only editors never show
                // validation errors.
                AddControlValidationRules(control, propDesc, validityData);

                var pairEditors = control as PairEditorsControl;
                if (pairEditors != null)
                {
                    pairEditors.EditValidated += this.Control_Validated;
                }
                var labelledEditors = control as LabelledEditorsControl;
                if (labelledEditors != null)
                {
                    labelledEditors.EditValidated += this.Control_Validated;
                }
            }
            // Dictionary.Add throws when a property name repeats. LoadObject then clears the
            // partial layout and rethrows.
            propertyDescriptorsDictionary.Add(propDesc.Name, propDesc);
            controlsDictionary.Add(propDesc.Name, guiConverter);

            // The index comes from the layout's current item count, which includes groups, so
            // control and item names differ across the whole layout.
            var index = layoutControl.Items.Count;
            control.Name = string.Format("control{0}", index);
            string caption = propertyDescriptor?.GetDisplayText(Server) ?? propDesc.DisplayName;

            var layoutControlItem = new LayoutControlItem { Control = control, TextVisible = true, Text = caption, Name = string.Format("layoutControlItem{0}", index) };
            layoutControlItem.OptionsToolTip.ToolTip = description;
            layoutControlItem.AllowHtmlStringInCaption =
                    propertyDescriptor != null && propertyDescriptor.IsHtml;

            // Hidden-in-card properties still get an editor and still take part in FillControls
            // and UpdateModel; only their layout item is never shown.
            layoutControlItem.Visibility = propDesc.IsHiddenInCard ? LayoutVisibility.Never : LayoutVisibility.Always;

            layoutGroup.Add(layoutControlItem);
            layoutControlItem.Tag = propDesc.Name;

            // Every memo gets a minimum height of 50. A read-only, non-HTML memo is also sized to
            // its content, up to the ten-line cap.
            if (propDesc.IsShowAsMemo || propertyDescriptor != null && propertyDescriptor.IsMemo)
            {
                var memoEdit = control as MemoEdit;
                if (memoEdit != null)
                {
                    memoEdit.MinimumSize = new Size(control.Size.Width, 50);
                    if ((propertyDescriptor == null || !propertyDescriptor.IsHtml) && isReadOnly)
                    {
                        // For example, a 4-line text gives equal dynamic and static heights, so
                        // the memo is fixed at 4 lines without scroll bars. A 15-line text gives a
                        // minimum of 10 lines and a maximum of the 15-line height with a scroll
                        // bar.
                        var dynamicMaxHeight = DevExpressControlHelper.GetMemoEditHeight(memoEdit);
                        var staticMaxHeight = Math.Min(MemoEditMaxHeight, dynamicMaxHeight);

                        if (dynamicMaxHeight != staticMaxHeight)
                        {
                            // when the memo content requires more vertical space we should allow the scrolling
                            dynamicMaxHeight = DevExpressControlHelper.GetMemoEditHeight(memoEdit, scrollBar: true);
                        }
                        else
                        {
                            // when the full memo content can be displayed there is no need to show the scrolling
                            memoEdit.Properties.ScrollBars = ScrollBars.None;
                        }

                        // The minimum is the smaller of the content height and the ten-line cap,
                        // while the maximum follows the content.
                        memoEdit.MinimumSize = new Size(memoEdit.MinimumSize.Width, staticMaxHeight);
                        memoEdit.MaximumSize = new Size(memoEdit.MaximumSize.Width, dynamicMaxHeight);
                    }
                }
            }

            // The caption may require that the control be vertically centered on its height, which we should
            // adjust to accommodate if so.
            var preferredSize = System.Windows.Forms.TextRenderer.MeasureText(caption, control.Font);
            var heightAdjustment = ITEM_VERTICAL_PADDING;
            // For example, a caption 16 px high over a 14 px editor gives an item fixed at 21 px
            // with centered content, and heightAdjustment grows from 1 to 3.
            if (preferredSize.Height > control.Height)
            {
                // We know the height of the caption text is greater than the height of the control
                // so center the control on the caption text height.
                layoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
                var itemHeight = preferredSize.Height + HEIGHT_INCREMENT;
                layoutControlItem.MinSize = new Size(layoutControlItem.MinSize.Width, itemHeight);
                layoutControlItem.MaxSize = new Size(layoutControlItem.MaxSize.Width, itemHeight);
                layoutControlItem.ControlAlignment = ContentAlignment.MiddleCenter;
                heightAdjustment += PADDING_INCREMENT;
            }

            // vertical padding
            int paddingLength = heightAdjustment;
            // With IsMargin the top padding becomes 13 in that example and 11 otherwise, while the
            // bottom stays at heightAdjustment.
            if (propDesc.IsMargin)
            {
                paddingLength += MARGIN;
            }
            // DevExpress Padding takes left, right, top, bottom, so only the vertical values
            // change here.
            layoutControlItem.Padding = new Padding(layoutControlItem.Padding.Left, layoutControlItem.Padding.Right, paddingLength, heightAdjustment);

            // A value that implements IContextHelp gets a help image to the right of its caption.
            // layoutControl_MouseDown opens that value's web page when the image is clicked.
            if (value is IContextHelp)
            {
                layoutControlItem.Image = Resources.KnowledgebaseArticle;
                layoutControlItem.OptionsToolTip.IconToolTip = HELP_ICON_TOOLTIP;
                layoutControlItem.ImageAlignment = ContentAlignment.MiddleRight;
            }

            // Controls that lay themselves out inside an item choose the vertical alignment of the
            // item's caption.
            var layoutIntegratedControl = control as ILayoutIntegratedControl;
            if (layoutIntegratedControl != null)
            {
                layoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = layoutIntegratedControl.ItemCaptionVertAlignment;
            }
        }

        private Color? GetColor(IPropertyDescriptor propertyDescriptor, object value)
        {
            // An object-level color formatter, which colors every editor alike, takes precedence
            // over the per-property color. Null leaves the control's default color.
            return model.GetObjectPropertiesDescriptor()?.ColorFormatter?.Format(ViewedObject) ?? propertyDescriptor?.GetColor(value, ViewedObject);
        }

        private void SetControlImage(Control control, IPropertyDescriptor propDesc, object value)
        {
            // Text editors show the image inside their repository item and labels show it beside
            // their text. Any other control gets no image.
            if (control is BaseEdit baseEdit && baseEdit.Properties is RepositoryItemTextEdit repositoryItemTextEdit)
            {
                SetRepositoryItemTextEditImage(propDesc.GetImage(value, ViewedObject), propDesc.IsRightIcon, repositoryItemTextEdit);
            }
            else if (control is LabelControl labelControl)
            {
                SetLabelControlImage(propDesc.GetImage(value, ViewedObject), propDesc.IsRightIcon, labelControl);
            }
        }

        private static void SetRepositoryItemTextEditImage(Image image, bool isRightIcon, RepositoryItemTextEdit repositoryItemTextEdit)
        {
            repositoryItemTextEdit.ContextImage = image;
            repositoryItemTextEdit.ContextImageAlignment = isRightIcon ? ContextImageAlignment.Far : ContextImageAlignment.Near;
        }

        private static void SetLabelControlImage(Image image, bool isRightIcon, LabelControl labelControl)
        {
            labelControl.Appearance.Image = image;
            labelControl.ImageAlignToText = isRightIcon ? ImageAlignToText.RightCenter : ImageAlignToText.LeftCenter;
        }

        /// <summary>
        /// Adds validation rule if it's provided.
        /// </summary>
        private void AddControlValidationRules(Control control, DescWrapper propDesc, ValidityData validityData)
        {
            // Rules are collected in a fixed order and later combined into one chain rule, or
            // handed to a control that manages its own rules. An empty list is still applied.
            var validationRules = new List<ValidationRule>();
            if (propDesc.IsRequired)
            {
                validationRules.Add(new RequiredValidationRule());
            }
            if (propDesc.IsASCII)
            {
                validationRules.Add(new ASCIIValidationRule());
            }
            // Differing bounds give a range rule; for example, Min 0 and Max 10 allow up to 10
            // characters. Equal bounds such as 5 and 5 require exactly that length.
            if (propDesc.MaxInputLength > 0 || propDesc.MinInputLength > 0)
            {
                if (propDesc.MaxInputLength != propDesc.MinInputLength)
                {
                    validationRules.Add(new RequiredLengthRangeValidationRule(propDesc.DisplayName, propDesc.MinInputLength, propDesc.MaxInputLength));
                }
                else
                {
                    validationRules.Add(new RequiredLengthValidationRule(propDesc.DisplayName, propDesc.MaxInputLength));
                }
            }
            // The mask's regular expression is checked only for regex masks, and not for the
            // EditableMaskNotEmpty mask.
            if (validityData != null && validityData.RegEx &&
                    propDesc.HasEditMask && propDesc.EditMask != EditMaskKeys.EditableMaskNotEmpty)
            {
                validationRules.Add(new RegExValidationRule(validityData.RegExpMask));
            }
            if (propDesc.IsMinMax)
            {
                var attr = propDesc.MinMax;
                validationRules.Add(new MinMaxValidationRule(attr.Min, attr.Max));
            }
            if (propDesc.IsMin)
            {
                var attr = propDesc.Min;
                validationRules.Add(new MinValidationRule(attr.Min));
            }
            // Record-count properties must be between 1 and the MaxRecordCount from client
            // settings.
            if (propDesc.IsRecordCount)
            {
                var maxRecordCount = ClientSettingsConfig.Instance.MaxRecordCount;
                validationRules.Add(new MinMaxValidationRule(1, maxRecordCount));
            }
            if (!string.IsNullOrEmpty(propDesc.RegEx))
            {
                validationRules.Add(new RegExValidationRule(propDesc.RegEx) { ErrorText = propDesc.ErrorText });
            }

            // Only controls that are not IValidatedControl get a Validated handler. Clear relies
            // on this split when it removes rules.
            if (control is IValidatedControl validatedControl)
            {
                validatedControl.SetValidationRules(dxValidationProvider, validationRules);
            }
            else
            {
                dxValidationProvider.SetValidationRule(control, new ChainValidationRule(validationRules));
                control.Validated += this.Control_Validated;
            }
        }

        /// <summary>
        /// Acts only on left clicks when the model uses context help. A click on a group's caption
        /// image opens the model's help, and a click on an item's image opens the web page of that
        /// item's IContextHelp value.
        /// </summary>
        private void layoutControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (model != null && model.IsContextHelp())
            {
                if (e.Button == MouseButtons.Left)
                {
                    // The hit item may be a group, an item or neither; clicks outside the image
                    // bounds are ignored.
                    var item = layoutControl.CalcHitInfo(e.Location).Item;
                    var layoutControlGroup = item as LayoutControlGroup;
                    if (layoutControlGroup != null)
                    {
                        var captionImageBounds = layoutControlGroup.ViewInfo.BorderInfo.CaptionImageBounds;
                        if (!captionImageBounds.Contains(e.Location))
                        {
                            return;
                        }
                        model.OpenHelp();
                    }
                    else
                    {
                        var layoutControlItem = item as LayoutControlItem;
                        if (layoutControlItem != null)
                        {
                            var imageBounds = layoutControlItem.ViewInfo.LabelInfo.ImageBounds;
                            if (!imageBounds.Contains(e.Location))
                            {
                                return;
                            }
                            // The Tag holds the property name set in AddControl. The cast below
                            // expects the current editor value to implement IContextHelp.
                            string name = (string)layoutControlItem.Tag;
                            if (controlsDictionary.ContainsKey(name))
                            {
                                ((IContextHelp)controlsDictionary[name].Value).WebDocPage.Open(new WebDocPageUrl(Server.Url));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows a hand cursor over an item image whose editor value is IContextHelp and over any
        /// group caption image. Everywhere else the control's own cursor is kept.
        /// </summary>
        private void layoutControl_MouseMove(object sender, MouseEventArgs e)
        {
            var point = e.Location;
            var item = layoutControl.CalcHitInfo(point).Item;

            var cursor = Cursor;
            var layoutControlItem = item as LayoutControlItem;
            if (layoutControlItem != null)
            {
                if (layoutControlItem.ViewInfo.LabelInfo.ImageBounds.Contains(point))
                {
                    string tag = (string)layoutControlItem.Tag;
                    // Indexes the dictionary directly, so every layout item with a visible image
                    // must carry a property-name Tag.
                    if (controlsDictionary[tag].Value is IContextHelp)
                    {
                        cursor = Cursors.Hand;
                    }
                }
            }
            else
            {
                var layoutControlGroup = item as LayoutControlGroup;
                if (layoutControlGroup != null)
                {
                    if (layoutControlGroup.ViewInfo.BorderInfo.CaptionImageBounds.Contains(point))
                    {
                        cursor = Cursors.Hand;
                    }
                }
            }
            layoutControl.Cursor = cursor;
        }

        #region Editor Events Handlers

        /// <summary>
        /// Subscribers run before IsChanged is set, so if a subscriber throws, the error is
        /// reported and the form is not marked changed.
        /// </summary>
        private void Control_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                EditorValueChanged?.Invoke(sender, e);
                this.IsChanged = true;
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessGUIError(ex);
            }
        }

        private void Control_Validated(object sender, EventArgs e)
        {
            // Re-runs provider validation for the control that lost focus, but only if a rule is
            // registered for it, so its error icon updates right away.
            var control = (Control)sender;
            if (dxValidationProvider.GetValidationRule(control) != null)
            {
                dxValidationProvider.Validate(control);
            }
        }

        /// <summary>
        /// Invoked by the <see cref="Time.SystemClock.DayChanged"/> event.
        /// </summary>
        protected virtual void OnTimeChanged()
        {

        }

        /// <summary>
        /// A time-zone offset change is handled the same way as a day change.
        /// </summary>
        private void OnTimeOffsetChanged(object sender, EventArgs e)
        {
            this.OnTimeChanged();
        }

        #endregion

        /// <summary>
        /// Static event sources would otherwise keep this control alive, so the handlers are
        /// removed whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            TimeZoneManager.Instance.OnTimeOffsetChanged -= this.OnTimeOffsetChanged;
            Time.SystemClock.Instance.DayChanged -= OnTimeChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// ValidateHiddenControls is false, so controls that are not visible are skipped when the
        /// provider validates. Mouse handlers on layoutControl serve the context-help images.
        /// </summary>
        private void InitializeComponent()
        {
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.defaultToolTipController = new DevExpress.Utils.DefaultToolTipController();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // dxValidationProvider
            // 
            this.dxValidationProvider.ValidateHiddenControls = false;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(47, 121, 250, 350);
            this.layoutControl.OptionsFocus.AllowFocusGroups = false;
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(150, 150);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            this.layoutControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.layoutControl_MouseDown);
            this.layoutControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.layoutControl_MouseMove);
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.Size = new System.Drawing.Size(150, 150);
            this.layoutControlGroup.Text = "layoutControlGroup";
            this.layoutControlGroup.TextVisible = false;
            // 
            // defaultToolTipController
            // 
            this.defaultToolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            // 
            // LayoutEditorsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "LayoutEditorsControl";
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
