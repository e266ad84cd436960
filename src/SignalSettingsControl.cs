/*
 * Edits one Signal model in a Windows Forms user control whose visible fields depend on the signal
 * type and on capability objects fetched from the view factory's device provider. SetSignal stores
 * the model and ShowSignal copies its values into the controls. On load, ApplyTexts fills labels
 * and list sources, and UpdateVisibility hides the fields the capabilities don't support.
 * Frequency, offset and tone edits are normalised by Validating handlers and a key filter, and the
 * frequencies are kept in decimal fields rather than read back from text. When the control
 * validates, SaveSignal writes the supported fields back into the same Signal. A signal-type
 * change swaps capabilities, redisplays the values and raises the settings-changed event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using JALBETIX.TR8500.BaseClass.Datas;
using JALBETIX.TR8500.Properties;
using JALBETIX.Windows.Forms;

public sealed class SignalSettingsControl : UserControl
{
	/// <summary>
	/// Backing delegate for the settings-changed notification. It changes only through the
	/// compare-and-swap loops in the Add and Remove methods, and OnSettingsChanged raises it after
	/// a signal-type switch.
	/// </summary>
	private EventHandler<ModelEventArgs> settingsChanged;

	/// <summary>
	/// Source of the device provider that supplies the capabilities, and of the dispatcher. The
	/// dispatcher's profile and binding lists feed frequency clamping, the target lists and the
	/// IP-dependent mode lists.
	/// </summary>
	private ViewFactory viewFactory;

	/// <summary>
	/// Capability set consulted for the fields shared by all signal types. It points at one of the
	/// three sets below: the constructor chooses it, and a change in the signal-type combo chooses
	/// it again.
	/// </summary>
	private ActiveCapabilities activeCapabilities;

	private DigitalCapabilities digitalCapabilities;

	private FeatureSupport analogCapabilities;

	private ProtocolCapabilities compositeCapabilities;

	/// <summary>
	/// Model being edited. ShowSignal copies it into the controls, and SaveSignal copies the
	/// controls back into this same object, so the caller sees edits without a separate result.
	/// </summary>
	private Signal signal;

	/// <summary>
	/// True while ApplyTexts rebinds list sources. Rebinding the signal-type combo raises
	/// SelectedIndexChanged, and this flag makes that handler return instead of changing the
	/// signal's type.
	/// </summary>
	private bool isApplyingTexts;

	private List<CodeEntry> codeEntries;

	private List<SpecialRecord> specialRecords;

	/// <summary>
	/// Working receive and transmit frequencies. The text boxes show formatted copies, while
	/// validation, the offset button and SaveCommonValues all work on these fields, and
	/// SaveCommonValues copies the fields, not the text box contents.
	/// </summary>
	private decimal receiveFrequency;

	private decimal transmitFrequency;

	/// <summary>
	/// Set to 0, 1 or 2 from the selected target type by TargetTypeComboBoxSelectedIndexChanged;
	/// SaveDigitalValues copies it into the signal.
	/// </summary>
	private int targetKind;

	/// <summary>
	/// Rebuilt from scratch by FillOptionItems from the current signal type and the analog
	/// capabilities.
	/// </summary>
	private List<KeyValueItem> optionItems;

	/// <summary>
	/// Container that owns the target binding source; Dispose releases it.
	/// </summary>
	private IContainer components;

	private TableLayoutPanel mainLayoutPanel;

	private Label titleLabel;

	private Label colorCodeLabel;

	private Label receiveHeaderLabel;

	private Label transmitHeaderLabel;

	private Button applyOffsetButton;

	private Label receiveFrequencyLabel;

	private Label transmitFrequencyLabel;

	private Label levelModeLabel;

	private ComboBox levelModeComboBox;

	private Label offsetLabel;

	private TextBox receiveFrequencyTextBox;

	private TextBox transmitFrequencyTextBox;

	private ExNumericUpDown colorCodeNumericUpDown;

	private Label bandwidthLabel;

	private ComboBox bandwidthComboBox;

	private TextBox offsetTextBox;

	private Label squelchLabel;

	private Label receiveToneLabel;

	private ComboBox receiveToneComboBox;

	private Label transmitToneLabel;

	private ComboBox transmitToneComboBox;

	private Label toneModeLabel;

	private ComboBox toneModeComboBox;

	private CheckBox tailCheckBox;

	private Label signalTypeLabel;

	private ComboBox signalTypeComboBox;

	private Label receiveToneOptionLabel;

	private Label transmitToneOptionLabel;

	private ComboBox receiveToneOptionComboBox;

	private ComboBox transmitToneOptionComboBox;

	private Label powerLabel;

	private ComboBox powerComboBox;

	private Label scanListLabel;

	private Label receiveModeLabel;

	private Label transmitModeLabel;

	private Label compatibleTypeLabel;

	private ComboBox scanListComboBox;

	private ComboBox receiveModeComboBox;

	private ComboBox transmitModeComboBox;

	private ComboBox compatibleTypeComboBox;

	private Label privacyLabel;

	private ComboBox privacyComboBox;

	private CheckBox talkaroundCheckBox;

	private CheckBox dataOptionCheckBox;

	private CheckBox remoteCheckBox;

	private Label customLevelLabel;

	private ExNumericUpDown customLevelNumericUpDown;

	private Label rssiThresholdLabel;

	private ExNumericUpDown rssiThresholdNumericUpDown;

	private ExNumericUpDown squelchNumericUpDown;

	private CheckBox systemOptionCheckBox;

	private CheckBox extraOptionCheckBox;

	private TableLayoutPanel targetLayoutPanel;

	private GroupBox targetGroupBox;

	private Label targetTypeLabel;

	private Label targetLabel;

	private CheckBox targetEnabledCheckBox;

	private ComboBox targetTypeComboBox;

	private ComboBox targetComboBox;

	private CheckBox firstTargetOptionCheckBox;

	private CheckBox secondTargetOptionCheckBox;

	private BindingSource targetBindingSource;

	/// <summary>
	/// Signal type the control is currently laid out for. It can differ from the type stored in the
	/// signal until the type-combo handler sets both.
	/// </summary>
	private SignalTypes signalType;

	/// <summary>
	/// Capabilities are fetched once and kept. The active set is the digital one for Digital, the
	/// analog one for Analog and the composite one for every other type. InitializeComponent runs
	/// last, so no control exists before that point and none of the earlier steps may touch one.
	/// The viewFactory argument is passed by reference but only read.
	/// </summary>
	internal SignalSettingsControl(SignalTypes signalType, ref ViewFactory viewFactory)
	{
		this.codeEntries = new List<CodeEntry>();
		this.specialRecords = new List<SpecialRecord>();
		this.optionItems = new List<KeyValueItem>();
		this.viewFactory = viewFactory;
		this.SetSignalType(signalType);
		this.compositeCapabilities = viewFactory.GetDeviceProvider().GetCompositeCapabilities();
		this.digitalCapabilities = viewFactory.GetDeviceProvider().GetDigitalCapabilities();
		this.analogCapabilities = viewFactory.GetDeviceProvider().GetAnalogCapabilities();
		if (this.GetSignalType() == SignalTypes.Digital)
		{
			this.activeCapabilities = this.digitalCapabilities;
		}
		else if (this.GetSignalType() == SignalTypes.Analog)
		{
			this.activeCapabilities = this.analogCapabilities;
		}
		else
		{
			this.activeCapabilities = this.compositeCapabilities;
		}
		this.InitializeComponent();
	}

	/// <summary>
	/// Adds a handler with a lock-free retry loop. It reads the delegate, builds the combined one
	/// and swaps it in only if the field still holds the value it read. If another thread changed
	/// the field meanwhile, CompareExchange returns the newer value and the loop retries with it.
	/// </summary>
	public void AddSettingsChangedHandler(EventHandler<ModelEventArgs> handler)
	{
		EventHandler<ModelEventArgs> eventHandler = this.settingsChanged;
		EventHandler<ModelEventArgs> current;
		do
		{
			current = eventHandler;
			EventHandler<ModelEventArgs> value = (EventHandler<ModelEventArgs>)Delegate.Combine(current, handler);
			eventHandler = Interlocked.CompareExchange<EventHandler<ModelEventArgs>>(ref this.settingsChanged, value, current);
		}
		while (eventHandler != current);
	}

	/// <summary>
	/// Same compare-and-swap loop as AddSettingsChangedHandler, using Delegate.Remove. Removing a
	/// handler that isn't attached leaves the delegate unchanged, and removing the last one leaves
	/// null.
	/// </summary>
	public void RemoveSettingsChangedHandler(EventHandler<ModelEventArgs> handler)
	{
		EventHandler<ModelEventArgs> eventHandler = this.settingsChanged;
		EventHandler<ModelEventArgs> current;
		do
		{
			current = eventHandler;
			EventHandler<ModelEventArgs> value = (EventHandler<ModelEventArgs>)Delegate.Remove(current, handler);
			eventHandler = Interlocked.CompareExchange<EventHandler<ModelEventArgs>>(ref this.settingsChanged, value, current);
		}
		while (eventHandler != current);
	}

	/// <summary>
	/// Returns an empty range when the factory, its dispatcher or the dispatcher's user bindings
	/// are missing. Otherwise it returns the profile's range, which the offset validation and
	/// ApplyTransmitFrequency compare against.
	/// </summary>
	private ChannelTone GetFrequencyRange()
	{
		if (this.viewFactory == null || this.viewFactory.GetDispatcher() == null || this.viewFactory.GetDispatcher().GetUserBindings() == null)
		{
			return ChannelTone.Empty();
		}
		return this.viewFactory.GetDispatcher().GetProfile().GetRange();
	}

	internal Signal GetSignal()
	{
		return this.signal;
	}

	/// <summary>
	/// Setting the signal refreshes the controls at once. ShowSignal returns without filling
	/// anything if the window handle doesn't exist yet.
	/// </summary>
	internal void SetSignal(Signal value)
	{
		this.signal = value;
		this.ShowSignal();
	}

	private SignalTypes GetSignalType()
	{
		return this.signalType;
	}

	private void SetSignalType(SignalTypes value)
	{
		this.signalType = value;
	}

	/// <summary>
	/// Runs on Load. ApplyTexts must come first because it binds the list sources that
	/// UpdateVisibility then uses, for example when it selects a compatible-type value.
	/// </summary>
	private void ControlLoaded(object sender, EventArgs e)
	{
		this.ApplyTexts();
		this.UpdateVisibility();
	}

	/// <summary>
	/// Validated fires after the control as a whole passes validation; this is the point where
	/// edits are written into the signal.
	/// </summary>
	private void ControlValidated(object sender, EventArgs e)
	{
		this.SaveSignal();
	}

	/// <summary>
	/// Sets every caption and binds each fixed option list to KeyValuePair items, whose display and
	/// value members come from resolved resource strings. Calls from another thread are marshalled
	/// to the UI thread with Invoke, and nothing happens before the handle exists. Layout is
	/// suspended across the many property changes so the panel lays out once at the end.
	/// </summary>
	private void ApplyTexts()
	{
		if (this.InvokeRequired)
		{
			this.Invoke(new MethodInvoker(this.ApplyTexts));
			return;
		}
		if (!base.IsHandleCreated)
		{
			return;
		}
		// Raised so that binding the signal-type list below doesn't run the type-change handler,
		// which would write into the signal.
		this.isApplyingTexts = true;
		this.mainLayoutPanel.SuspendLayout();
		base.SuspendLayout();
		this.signalTypeLabel.Text = ResourceText.Get(3663);
		this.powerLabel.Text = ResourceText.Get(4352);
		this.scanListLabel.Text = ResourceText.Get(4435);
		this.receiveModeLabel.Text = ResourceText.Get(4433);
		this.transmitModeLabel.Text = ResourceText.Get(4434);
		this.compatibleTypeLabel.Text = ResourceText.Get(4417);
		this.colorCodeLabel.Text = ResourceText.Get(2325);
		this.bandwidthLabel.Text = ResourceText.Get(3618);
		this.privacyLabel.Text = ResourceText.Get(4430);
		this.squelchLabel.Text = ResourceText.Get(3635);
		this.talkaroundCheckBox.Text = ResourceText.Get(6016);
		this.dataOptionCheckBox.Text = ResourceText.Get(7742);
		this.remoteCheckBox.Text = ResourceText.Get(4359);
		this.rssiThresholdLabel.Text = ResourceText.Get(4412);
		this.systemOptionCheckBox.Text = ResourceText.Get(4441);
		this.extraOptionCheckBox.Text = ResourceText.Get(3675);
		this.offsetLabel.Text = ResourceText.Get(5915);
		this.applyOffsetButton.Text = ResourceText.Get(5916);
		this.receiveHeaderLabel.Text = ResourceText.Get(4355);
		this.receiveFrequencyLabel.Text = ResourceText.Get(4356);
		this.receiveToneLabel.Text = ResourceText.Get(3640);
		this.receiveToneOptionLabel.Text = ResourceText.Get(3664);
		this.toneModeLabel.Text = ResourceText.Get(3646);
		this.transmitHeaderLabel.Text = ResourceText.Get(4357);
		this.transmitFrequencyLabel.Text = ResourceText.Get(4358);
		this.transmitToneLabel.Text = ResourceText.Get(3641);
		this.levelModeLabel.Text = ResourceText.Get(3605);
		this.customLevelLabel.Text = ResourceText.Get(4420);
		this.tailCheckBox.Text = ResourceText.Get(3651);
		this.transmitToneOptionLabel.Text = ResourceText.Get(3665);
		// The type combo's index is cast straight to SignalTypes on save and in the type handler,
		// and ShowCommonValues selects by the enum's integer. These entries must therefore stay in
		// enum order. The third entry exists only when composite is supported.
		List<KeyValuePair<int, string>> signalTypes = new List<KeyValuePair<int, string>>();
		signalTypes.Add(new KeyValuePair<int, string>(0, ResourceText.Get(1046)));
		signalTypes.Add(new KeyValuePair<int, string>(1, ResourceText.Get(1047)));
		if (this.compositeCapabilities.SupportsComposite())
		{
			signalTypes.Add(new KeyValuePair<int, string>(2, ResourceText.Get(1048)));
		}
		this.signalTypeComboBox.DataSource = signalTypes;
		this.signalTypeComboBox.DisplayMember = ResourceStrings.Resolve(323541731);
		this.signalTypeComboBox.ValueMember = ResourceStrings.Resolve(323541751);
		List<KeyValuePair<int, string>> powers = new List<KeyValuePair<int, string>>();
		powers.Add(new KeyValuePair<int, string>(0, ResourceText.Get(4385)));
		powers.Add(new KeyValuePair<int, string>(1, ResourceText.Get(4386)));
		powers.Add(new KeyValuePair<int, string>(2, ResourceText.Get(4390)));
		this.powerComboBox.DisplayMember = ResourceStrings.Resolve(323541731);
		this.powerComboBox.ValueMember = ResourceStrings.Resolve(323541751);
		this.powerComboBox.DataSource = powers;
		List<KeyValuePair<int, string>> scanLists = new List<KeyValuePair<int, string>>();
		scanLists.Add(new KeyValuePair<int, string>(0, ResourceText.Get(4454)));
		this.scanListComboBox.DisplayMember = ResourceStrings.Resolve(323541731);
		this.scanListComboBox.ValueMember = ResourceStrings.Resolve(323541751);
		this.scanListComboBox.DataSource = scanLists;
		// Receive-mode visibility is set here from the digital capabilities and set again later by
		// UpdateVisibility. The mode lists themselves are bound in ShowSignal because their
		// contents depend on the profile.
		this.receiveModeLabel.Visible = this.receiveModeComboBox.Visible = this.digitalCapabilities.SupportsReceiveMode();
		this.receiveModeComboBox.DisplayMember = ResourceStrings.Resolve(323541731);
		this.receiveModeComboBox.ValueMember = ResourceStrings.Resolve(323541751);
		this.transmitModeComboBox.DisplayMember = ResourceStrings.Resolve(323541731);
		this.transmitModeComboBox.ValueMember = ResourceStrings.Resolve(323541751);
		List<KeyValuePair<int, string>> compatibleTypes = new List<KeyValuePair<int, string>>();
		compatibleTypes.Add(new KeyValuePair<int, string>(0, ResourceText.Get(1046)));
		compatibleTypes.Add(new KeyValuePair<int, string>(1, ResourceText.Get(1047)));
		compatibleTypes.Add(new KeyValuePair<int, string>(2, ResourceText.Get(1048)));
		this.compatibleTypeComboBox.DisplayMember = ResourceStrings.Resolve(323541731);
		this.compatibleTypeComboBox.ValueMember = ResourceStrings.Resolve(323541751);
		this.compatibleTypeComboBox.DataSource = compatibleTypes;
		// Bandwidth entries use resolved strings instead of localized text. ShowAnalogValues
		// selects and SaveAnalogValues stores the bandwidth by index, so entry order is the stored
		// value.
		List<KeyValuePair<int, string>> bandwidths = new List<KeyValuePair<int, string>>();
		bandwidths.Add(new KeyValuePair<int, string>(0, ResourceStrings.Resolve(323541757)));
		bandwidths.Add(new KeyValuePair<int, string>(1, ResourceStrings.Resolve(323541633)));
		this.bandwidthComboBox.DisplayMember = ResourceStrings.Resolve(323541731);
		this.bandwidthComboBox.ValueMember = ResourceStrings.Resolve(323541751);
		this.bandwidthComboBox.DataSource = bandwidths;
		List<KeyValuePair<int, string>> privacyModes = new List<KeyValuePair<int, string>>();
		privacyModes.Add(new KeyValuePair<int, string>(0, ResourceText.Get(4366)));
		privacyModes.Add(new KeyValuePair<int, string>(1, ResourceText.Get(4367)));
		this.privacyComboBox.DisplayMember = ResourceStrings.Resolve(323541731);
		this.privacyComboBox.ValueMember = ResourceStrings.Resolve(323541751);
		this.privacyComboBox.DataSource = privacyModes;
		List<KeyValuePair<int, string>> toneModes = new List<KeyValuePair<int, string>>();
		toneModes.Add(new KeyValuePair<int, string>(0, ResourceText.Get(3647)));
		toneModes.Add(new KeyValuePair<int, string>(1, ResourceText.Get(3648)));
		toneModes.Add(new KeyValuePair<int, string>(2, ResourceText.Get(3649)));
		this.toneModeComboBox.DisplayMember = ResourceStrings.Resolve(323541731);
		this.toneModeComboBox.ValueMember = ResourceStrings.Resolve(323541751);
		this.toneModeComboBox.DataSource = toneModes;
		// Values equal their indices, which matters because the level mode is shown by value but
		// saved by index. Value 3, the fourth entry, is the one that enables the custom level box.
		List<KeyValuePair<int, string>> levelModes = new List<KeyValuePair<int, string>>();
		levelModes.Add(new KeyValuePair<int, string>(0, ResourceText.Get(3613)));
		levelModes.Add(new KeyValuePair<int, string>(1, ResourceText.Get(3609)));
		levelModes.Add(new KeyValuePair<int, string>(2, ResourceText.Get(3614)));
		levelModes.Add(new KeyValuePair<int, string>(3, ResourceText.Get(6407)));
		this.levelModeComboBox.DisplayMember = ResourceStrings.Resolve(323541731);
		this.levelModeComboBox.ValueMember = ResourceStrings.Resolve(323541751);
		this.levelModeComboBox.DataSource = levelModes;
		// Both tone option lists are shown and saved by index, so the three entries in each
		// direction map to stored values 0 to 2.
		List<KeyValuePair<int, string>> receiveToneOptions = new List<KeyValuePair<int, string>>();
		receiveToneOptions.Add(new KeyValuePair<int, string>(0, ResourceText.Get(3666)));
		receiveToneOptions.Add(new KeyValuePair<int, string>(1, ResourceText.Get(3668)));
		receiveToneOptions.Add(new KeyValuePair<int, string>(2, ResourceText.Get(3669)));
		this.receiveToneOptionComboBox.DisplayMember = ResourceStrings.Resolve(323541731);
		this.receiveToneOptionComboBox.ValueMember = ResourceStrings.Resolve(323541751);
		this.receiveToneOptionComboBox.DataSource = receiveToneOptions;
		List<KeyValuePair<int, string>> transmitToneOptions = new List<KeyValuePair<int, string>>();
		transmitToneOptions.Add(new KeyValuePair<int, string>(0, ResourceText.Get(3667)));
		transmitToneOptions.Add(new KeyValuePair<int, string>(1, ResourceText.Get(3668)));
		transmitToneOptions.Add(new KeyValuePair<int, string>(2, ResourceText.Get(3669)));
		this.transmitToneOptionComboBox.DisplayMember = ResourceStrings.Resolve(323541731);
		this.transmitToneOptionComboBox.ValueMember = ResourceStrings.Resolve(323541751);
		this.transmitToneOptionComboBox.DataSource = transmitToneOptions;
		this.targetGroupBox.Text = ResourceText.Get(1037);
		this.targetEnabledCheckBox.Text = ResourceText.Get(1037);
		this.targetTypeLabel.Text = ResourceText.Get(3683);
		this.targetLabel.Text = ResourceText.Get(4395);
		this.firstTargetOptionCheckBox.Text = ResourceText.Get(1078);
		this.secondTargetOptionCheckBox.Text = ResourceText.Get(1079);
		// Cleared before layout resumes; from here on, a change in the type combo is treated as a
		// user edit.
		this.isApplyingTexts = false;
		this.mainLayoutPanel.ResumeLayout(false);
		this.mainLayoutPanel.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	/// <summary>
	/// Shows the common fields first. It then runs either the composite pass for CompCH, or the
	/// analog and digital passes for every other type. Each of those two passes shows its fields
	/// only for its own type or CompCH.
	/// </summary>
	private void UpdateVisibility()
	{
		this.mainLayoutPanel.SuspendLayout();
		base.SuspendLayout();
		this.UpdateCommonVisibility();
		if (this.GetSignalType() == SignalTypes.CompCH)
		{
			this.UpdateCompositeVisibility();
		}
		else
		{
			this.UpdateAnalogVisibility();
			this.UpdateDigitalVisibility();
		}
		this.mainLayoutPanel.ResumeLayout(false);
		this.mainLayoutPanel.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	/// <summary>
	/// Fields shared by all types follow activeCapabilities. The compatible-type row is always
	/// hidden, but its selection is still set from the signal's type: 0 for a digital signal, 1 for
	/// an analog one, and unchanged otherwise.
	/// </summary>
	private void UpdateCommonVisibility()
	{
		this.signalTypeLabel.Visible = this.signalTypeComboBox.Visible = this.activeCapabilities.SupportsSignalType();
		this.levelModeLabel.Visible = this.levelModeComboBox.Visible = this.activeCapabilities.SupportsLevelMode();
		this.customLevelLabel.Visible = ((Control)this.customLevelNumericUpDown).Visible = this.activeCapabilities.SupportsCustomLevel();
		this.privacyLabel.Visible = this.privacyComboBox.Visible = this.activeCapabilities.SupportsPrivacy();
		this.powerLabel.Visible = this.powerComboBox.Visible = this.activeCapabilities.SupportsPower();
		this.talkaroundCheckBox.Visible = this.activeCapabilities.SupportsTalkaround();
		this.compatibleTypeLabel.Visible = this.compatibleTypeComboBox.Visible = false;
		if (this.signal != null)
		{
			if (this.signal.GetSignalType() == SignalTypes.Digital)
			{
				this.compatibleTypeComboBox.SelectedValue = 0;
			}
			else if (this.signal.GetSignalType() == SignalTypes.Analog)
			{
				this.compatibleTypeComboBox.SelectedValue = 1;
			}
		}
		this.receiveFrequencyLabel.Visible = this.receiveFrequencyTextBox.Visible = this.activeCapabilities.SupportsReceiveFrequency();
		this.transmitFrequencyLabel.Visible = this.transmitFrequencyTextBox.Visible = this.activeCapabilities.SupportsTransmitFrequency();
	}

	/// <summary>
	/// isDigital is true for Digital and CompCH, and each row appears only when the digital
	/// capabilities allow it and isDigital holds. The system option also needs one of the two
	/// system functions on the profile's coded item. The target type list and the target binding
	/// are built here only when they are shown.
	/// </summary>
	private void UpdateDigitalVisibility()
	{
		bool isDigital = this.GetSignalType() == SignalTypes.Digital || this.GetSignalType() == SignalTypes.CompCH;
		this.colorCodeLabel.Visible = ((Control)this.colorCodeNumericUpDown).Visible = this.digitalCapabilities.SupportsColorCode() & isDigital;
		this.receiveModeLabel.Visible = this.receiveModeComboBox.Visible = this.digitalCapabilities.SupportsReceiveMode() & isDigital;
		this.transmitModeLabel.Visible = this.transmitModeComboBox.Visible = this.digitalCapabilities.SupportsTransmitMode() & isDigital;
		this.rssiThresholdLabel.Visible = ((Control)this.rssiThresholdNumericUpDown).Visible = this.digitalCapabilities.SupportsRssiThreshold() & isDigital;
		this.dataOptionCheckBox.Visible = this.digitalCapabilities.SupportsDataOption() & isDigital;
		this.systemOptionCheckBox.Visible = (this.viewFactory.GetDispatcher().GetProfile().GetCodedItem().System8100Function || this.viewFactory.GetDispatcher().GetProfile().GetCodedItem().System8200Function) && (this.digitalCapabilities.SupportsSystemOption() & isDigital);
		this.extraOptionCheckBox.Visible = this.digitalCapabilities.SupportsExtraOption() & isDigital;
		this.targetGroupBox.Visible = this.digitalCapabilities.SupportsTarget() & isDigital;
		this.secondTargetOptionCheckBox.Visible = this.digitalCapabilities.SupportsTarget() & isDigital;
		this.targetTypeLabel.Visible = this.targetTypeComboBox.Visible = this.digitalCapabilities.SupportsTargetType() & isDigital;
		if (this.digitalCapabilities.SupportsTargetType() & isDigital)
		{
			// Target type values are 0, 1, 5 and 6; TargetTypeComboBoxSelectedIndexChanged maps
			// them to target kinds and binding lists.
			List<KeyValuePair<int, string>> targetTypes = new List<KeyValuePair<int, string>>();
			targetTypes.Add(new KeyValuePair<int, string>(0, ResourceText.Get(3691)));
			targetTypes.Add(new KeyValuePair<int, string>(1, ResourceText.Get(3692)));
			targetTypes.Add(new KeyValuePair<int, string>(5, ResourceText.Get(1076)));
			targetTypes.Add(new KeyValuePair<int, string>(6, ResourceText.Get(1077)));
			this.targetTypeComboBox.DataSource = targetTypes;
			this.targetTypeComboBox.ValueMember = ResourceStrings.Resolve(323541751);
			this.targetTypeComboBox.DisplayMember = ResourceStrings.Resolve(323541731);
		}
		this.targetLabel.Visible = this.targetComboBox.Visible = this.digitalCapabilities.SupportsTargetSelection() & isDigital;
		if (this.digitalCapabilities.SupportsTargetSelection() & isDigital)
		{
			// The target combo starts on the user bindings list; the type handler later swaps the
			// binding source's data for other target types.
			this.targetBindingSource.DataSource = this.viewFactory.GetDispatcher().GetUserBindings();
			this.targetComboBox.ValueMember = ResourceStrings.Resolve(323542905);
			this.targetComboBox.DisplayMember = ResourceStrings.Resolve(323542900);
			this.targetComboBox.DataSource = this.targetBindingSource;
		}
		this.firstTargetOptionCheckBox.Visible = this.digitalCapabilities.SupportsFirstTargetOption() & isDigital;
		this.secondTargetOptionCheckBox.Visible = this.digitalCapabilities.SupportsSecondTargetOption() & isDigital;
	}

	/// <summary>
	/// isAnalog is true for Analog and CompCH. When diagnostics are supported, the tone lists are
	/// refilled from the tone settings. The combos become free-text (DropDown) only if
	/// customisation is enabled; otherwise DropDownList limits them to listed tones.
	/// </summary>
	private void UpdateAnalogVisibility()
	{
		bool isAnalog = this.GetSignalType() == SignalTypes.Analog || this.GetSignalType() == SignalTypes.CompCH;
		this.squelchLabel.Visible = ((Control)this.squelchNumericUpDown).Visible = this.analogCapabilities.SupportsBackup() & isAnalog;
		this.bandwidthLabel.Visible = this.bandwidthComboBox.Visible = isAnalog & this.analogCapabilities.SupportsRotation();
		this.scanListLabel.Visible = this.scanListComboBox.Visible = false;
		this.remoteCheckBox.Visible = this.analogCapabilities.SupportsRemote() & isAnalog;
		this.receiveToneLabel.Visible = this.receiveToneComboBox.Visible = this.analogCapabilities.SupportsDiagnostics() & isAnalog;
		this.toneModeLabel.Visible = this.toneModeComboBox.Visible = this.analogCapabilities.SupportsToneMode() & isAnalog;
		this.receiveToneOptionLabel.Visible = this.receiveToneOptionComboBox.Visible = this.analogCapabilities.SupportsDiagnostics() & isAnalog;
		this.transmitToneLabel.Visible = this.transmitToneComboBox.Visible = this.analogCapabilities.SupportsDiagnostics() & isAnalog;
		this.tailCheckBox.Visible = this.analogCapabilities.SupportsTail() & isAnalog;
		this.transmitToneOptionLabel.Visible = this.transmitToneOptionComboBox.Visible = this.analogCapabilities.SupportsDiagnostics() & isAnalog;
		// Without diagnostics support, the tone combos keep their previous items and style.
		if (!this.analogCapabilities.SupportsDiagnostics())
		{
			return;
		}
		// Cleared before refilling so that repeated calls don't duplicate items.
		this.receiveToneComboBox.Items.Clear();
		this.receiveToneComboBox.Items.AddRange(this.analogCapabilities.GetToneSettings().ToneList());
		this.transmitToneComboBox.Items.Clear();
		this.transmitToneComboBox.Items.AddRange(this.analogCapabilities.GetToneSettings().ToneList());
		if (this.analogCapabilities.GetToneSettings().CustomizeEnable)
		{
			this.receiveToneComboBox.DropDownStyle = ComboBoxStyle.DropDown;
			this.transmitToneComboBox.DropDownStyle = ComboBoxStyle.DropDown;
			return;
		}
		this.receiveToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.transmitToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
	}

	/// <summary>
	/// Composite types take every visibility flag from the composite capabilities. The tone list
	/// refill is gated on the analog diagnostics flag, but its tones and its free-text setting come
	/// from the object returned by the composite SupportsEncoding.
	/// </summary>
	private void UpdateCompositeVisibility()
	{
		this.colorCodeLabel.Visible = ((Control)this.colorCodeNumericUpDown).Visible = this.compositeCapabilities.SupportsColorCode();
		this.receiveModeLabel.Visible = this.receiveModeComboBox.Visible = this.compositeCapabilities.SupportsChecksum();
		this.transmitModeLabel.Visible = this.transmitModeComboBox.Visible = this.compositeCapabilities.SupportsTransmitMode();
		this.rssiThresholdLabel.Visible = ((Control)this.rssiThresholdNumericUpDown).Visible = this.compositeCapabilities.SupportsStreaming();
		this.dataOptionCheckBox.Visible = this.compositeCapabilities.SupportsRetry();
		this.systemOptionCheckBox.Visible = (this.viewFactory.GetDispatcher().GetProfile().GetCodedItem().System8100Function || this.viewFactory.GetDispatcher().GetProfile().GetCodedItem().System8200Function) && this.compositeCapabilities.SupportsBatching();
		this.squelchLabel.Visible = ((Control)this.squelchNumericUpDown).Visible = this.compositeCapabilities.SupportsTracing();
		this.bandwidthLabel.Visible = this.bandwidthComboBox.Visible = this.compositeCapabilities.SupportsCaching() & this.compositeCapabilities.SupportsLogging();
		this.scanListLabel.Visible = this.scanListComboBox.Visible = false;
		this.remoteCheckBox.Visible = this.compositeCapabilities.SupportsPooling();
		this.receiveToneLabel.Visible = this.receiveToneComboBox.Visible = this.compositeCapabilities.SupportsIndexing();
		this.toneModeLabel.Visible = this.toneModeComboBox.Visible = this.compositeCapabilities.SupportsToneMode();
		this.receiveToneOptionLabel.Visible = this.receiveToneOptionComboBox.Visible = this.compositeCapabilities.SupportsIndexing();
		this.transmitToneLabel.Visible = this.transmitToneComboBox.Visible = this.compositeCapabilities.SupportsIndexing();
		this.tailCheckBox.Visible = this.compositeCapabilities.SupportsSorting();
		this.transmitToneOptionLabel.Visible = this.transmitToneOptionComboBox.Visible = this.compositeCapabilities.SupportsIndexing();
		if (!this.analogCapabilities.SupportsDiagnostics())
		{
			return;
		}
		this.receiveToneComboBox.Items.Clear();
		this.receiveToneComboBox.Items.AddRange(this.compositeCapabilities.SupportsEncoding().ToneList());
		this.transmitToneComboBox.Items.Clear();
		this.transmitToneComboBox.Items.AddRange(this.compositeCapabilities.SupportsEncoding().ToneList());
		if (this.compositeCapabilities.SupportsEncoding().CustomizeEnable)
		{
			this.receiveToneComboBox.DropDownStyle = ComboBoxStyle.DropDown;
			this.transmitToneComboBox.DropDownStyle = ComboBoxStyle.DropDown;
			return;
		}
		this.receiveToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.transmitToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
	}

	/// <summary>
	/// Builds option entries for the current type. An analog signal gets value 0 only with
	/// diagnostics support, followed by values 1 and 2. Every other type gets values 0 and 2, with
	/// a different caption for 0.
	/// </summary>
	private void FillOptionItems(int mode)
	{
		this.optionItems.Clear();
		if (this.GetSignalType() == SignalTypes.Analog)
		{
			if (this.analogCapabilities.SupportsDiagnostics())
			{
				this.optionItems.Add(new KeyValueItem(0, ResourceText.Get(3656)));
			}
			this.optionItems.Add(new KeyValueItem(1, ResourceText.Get(3616)));
			this.optionItems.Add(new KeyValueItem(2, ResourceText.Get(3617)));
			return;
		}
		this.optionItems.Add(new KeyValueItem(0, ResourceText.Get(3615)));
		this.optionItems.Add(new KeyValueItem(2, ResourceText.Get(3617)));
	}

	/// <summary>
	/// Rebuilds the receive and transmit mode lists, copies the common values, then dispatches by
	/// type. Digital and SOS use the digital display, Analog uses the analog one, and all other
	/// types use the composite one. It is marshalled to the UI thread like ApplyTexts and does
	/// nothing until the handle exists.
	/// </summary>
	private void ShowSignal()
	{
		if (this.InvokeRequired)
		{
			this.Invoke(new MethodInvoker(this.ShowSignal));
			return;
		}
		if (!base.IsHandleCreated)
		{
			return;
		}
		// Mode value 1 is offered only when the profile's coded item has the IP function and at
		// least one user binding exists; otherwise both lists hold only value 0.
		bool ipEnabled = this.viewFactory.GetDispatcher().GetProfile().GetCodedItem().IPFunction && this.viewFactory.GetDispatcher().GetUserBindings().Count != 0;
		List<KeyValuePair<int, string>> receiveModes = new List<KeyValuePair<int, string>>();
		receiveModes.Add(new KeyValuePair<int, string>(0, ResourceText.Get(4413)));
		if (ipEnabled)
		{
			receiveModes.Add(new KeyValuePair<int, string>(1, ResourceText.Get(4414)));
		}
		// Display and value members were already set in ApplyTexts, so only the data source
		// changes here.
		this.receiveModeComboBox.DataSource = receiveModes;
		List<KeyValuePair<int, string>> transmitModes = new List<KeyValuePair<int, string>>();
		transmitModes.Add(new KeyValuePair<int, string>(0, ResourceText.Get(4413)));
		if (ipEnabled)
		{
			transmitModes.Add(new KeyValuePair<int, string>(1, ResourceText.Get(4414)));
		}
		this.transmitModeComboBox.DataSource = transmitModes;
		this.ShowCommonValues();
		if (this.GetSignalType() == SignalTypes.Digital || this.GetSignalType() == SignalTypes.SOS)
		{
			this.ShowDigitalValues();
			return;
		}
		if (this.GetSignalType() == SignalTypes.Analog)
		{
			this.ShowAnalogValues();
			return;
		}
		this.ShowCompositeValues();
	}

	/// <summary>
	/// Each field is copied only when the active capabilities support it, and the signal's value is
	/// otherwise left as it was. The exception is level mode, which is reset to 0 in the signal
	/// when unsupported.
	/// </summary>
	private void ShowCommonValues()
	{
		// The title is the signal's name with one resolved substring replaced by another; SetTitle
		// repeats the same rule.
		this.titleLabel.Text = this.signal.GetName().Replace(ResourceStrings.Resolve(323538247), ResourceStrings.Resolve(323541655));
		if (this.activeCapabilities.SupportsSignalType())
		{
			this.signalTypeComboBox.SelectedIndex = Convert.ToInt32(this.signal.GetSignalType());
		}
		if (this.activeCapabilities.SupportsLevelMode())
		{
			this.levelModeComboBox.SelectedValue = this.signal.LevelMode;
		}
		else
		{
			this.signal.LevelMode = 0;
		}
		// Custom level is gated by HasCustomLevel rather than by the SupportsCustomLevel flag that
		// drives its visibility.
		if (this.activeCapabilities.HasCustomLevel())
		{
			((NumericUpDown)this.customLevelNumericUpDown).Value = this.signal.CustomLevel;
		}
		if (this.activeCapabilities.SupportsPrivacy())
		{
			this.privacyComboBox.SelectedValue = this.signal.Privacy;
		}
		if (this.activeCapabilities.SupportsPower())
		{
			this.powerComboBox.SelectedValue = this.signal.Power;
		}
		if (this.activeCapabilities.SupportsTalkaround())
		{
			this.talkaroundCheckBox.Checked = this.signal.Talkaround;
		}
		if (this.activeCapabilities.SupportsCompatibleType())
		{
			this.compatibleTypeComboBox.SelectedValue = this.signal.CompatibleType;
		}
		// Frequencies are copied into the working fields before formatting, so later validation
		// and the offset button start from the signal's values.
		if (this.activeCapabilities.SupportsReceiveFrequency())
		{
			this.receiveFrequency = this.signal.ReceiveFrequency;
			this.receiveFrequencyTextBox.Text = this.receiveFrequency.ToString(ResourceStrings.Resolve(323541662));
		}
		if (this.activeCapabilities.SupportsTransmitFrequency())
		{
			this.transmitFrequency = this.signal.TransmitFrequency;
			this.transmitFrequencyTextBox.Text = this.transmitFrequency.ToString(ResourceStrings.Resolve(323541662));
		}
		// The offset isn't part of the signal. It comes from the application settings and is
		// written back there on save.
		if (this.activeCapabilities.SupportsFrequencyOffset())
		{
			decimal offset = Settings.Default.FrequencyOffset;
			this.offsetTextBox.Text = offset.ToString(ResourceStrings.Resolve(323541662));
		}
	}

	/// <summary>
	/// Digital fields are copied under the digital capabilities' flags. Mode combos fall back to
	/// their first entry when the stored value isn't in the list. Example: a stored receive mode 1
	/// on a profile without IP gives a list holding only 0, so SelectedValue stays null and index 0
	/// is chosen.
	/// </summary>
	private void ShowDigitalValues()
	{
		this.digitalCapabilities.IsAvailable();
		if (this.digitalCapabilities.SupportsColorCode())
		{
			((NumericUpDown)this.colorCodeNumericUpDown).Value = this.signal.ColorCode;
		}
		if (this.digitalCapabilities.SupportsReceiveMode())
		{
			this.receiveModeComboBox.SelectedValue = this.signal.ReceiveMode;
			if (this.receiveModeComboBox.SelectedValue == null && this.receiveModeComboBox.Items.Count > 0)
			{
				this.receiveModeComboBox.SelectedIndex = 0;
			}
		}
		if (this.digitalCapabilities.SupportsTransmitMode())
		{
			this.transmitModeComboBox.SelectedValue = this.signal.TransmitMode;
			if (this.transmitModeComboBox.SelectedValue == null && this.transmitModeComboBox.Items.Count > 0)
			{
				this.transmitModeComboBox.SelectedIndex = 0;
			}
		}
		if (this.digitalCapabilities.SupportsRssiThreshold())
		{
			((NumericUpDown)this.rssiThresholdNumericUpDown).Value = this.signal.RssiThreshold;
		}
		if (this.digitalCapabilities.SupportsDataOption())
		{
			this.dataOptionCheckBox.Checked = this.signal.DataOption;
		}
		if (this.digitalCapabilities.SupportsSystemOption())
		{
			this.systemOptionCheckBox.Checked = this.signal.SystemOption;
		}
		if (this.digitalCapabilities.SupportsExtraOption())
		{
			this.extraOptionCheckBox.Checked = this.signal.ExtraOption;
		}
		if (this.digitalCapabilities.SupportsTarget())
		{
			// The target group is enabled only when the user bindings report targets as enabled.
			this.targetGroupBox.Enabled = this.viewFactory.GetDispatcher().GetUserBindings().IsTargetEnabled();
			if (this.digitalCapabilities.SupportsTargetSwitch())
			{
				// The handler is called directly after setting Checked, and below after setting
				// the type. Assigning a value equal to the current one raises no change event, and
				// the dependent controls would otherwise keep stale enabled states.
				this.targetEnabledCheckBox.Checked = this.signal.TargetEnabled;
				this.TargetEnabledCheckBoxCheckedChanged(null, null);
			}
			if (this.digitalCapabilities.SupportsTargetType())
			{
				// Same fallback as the mode combos: an unknown stored target type selects the
				// first entry.
				this.targetTypeComboBox.SelectedValue = this.signal.TargetType;
				if (this.targetTypeComboBox.SelectedValue == null && this.targetTypeComboBox.Items.Count > 0)
				{
					this.targetTypeComboBox.SelectedIndex = 0;
				}
				this.TargetTypeComboBoxSelectedIndexChanged(null, null);
			}
			if (this.digitalCapabilities.SupportsFirstTargetOption())
			{
				this.firstTargetOptionCheckBox.Checked = this.signal.FirstTargetOption;
			}
			if (this.digitalCapabilities.SupportsSecondTargetOption())
			{
				this.secondTargetOptionCheckBox.Checked = this.signal.SecondTargetOption;
			}
		}
	}

	/// <summary>
	/// Fills the analog fields. With customisation enabled, the stored tone is normalised through
	/// the tone settings. Otherwise a blank tone, or one not in the list, shows as the none label,
	/// and a listed tone is shown as is. UpdateToneModeEnabled runs right after the receive tone is
	/// set, so the tone mode's enabled state matches the tone shown.
	/// </summary>
	private void ShowAnalogValues()
	{
		if (this.analogCapabilities.SupportsRotation())
		{
			this.bandwidthComboBox.SelectedIndex = this.signal.Bandwidth;
		}
		if (this.analogCapabilities.SupportsLogging())
		{
			this.scanListComboBox.SelectedValue = this.signal.ScanList;
		}
		if (this.analogCapabilities.SupportsBackup())
		{
			((NumericUpDown)this.squelchNumericUpDown).Value = this.signal.Squelch;
		}
		if (this.analogCapabilities.SupportsRemote())
		{
			this.remoteCheckBox.Checked = this.signal.Remote;
		}
		if (this.analogCapabilities.SupportsToneMode())
		{
			this.toneModeComboBox.SelectedValue = this.signal.ToneMode;
		}
		if (this.analogCapabilities.SupportsTail())
		{
			this.tailCheckBox.Checked = this.signal.Tail;
		}
		if (this.analogCapabilities.SupportsDiagnostics())
		{
			if (this.analogCapabilities.GetToneSettings().CustomizeEnable)
			{
				this.receiveToneComboBox.Text = this.analogCapabilities.GetToneSettings().NormalizeTone(this.signal.ReceiveTone);
			}
			else if (string.IsNullOrWhiteSpace(this.signal.ReceiveTone) || !this.receiveToneComboBox.Items.Contains(this.signal.ReceiveTone))
			{
				this.receiveToneComboBox.Text = ToneSettings.NoneLabel;
			}
			else
			{
				this.receiveToneComboBox.Text = this.signal.ReceiveTone;
			}
			this.receiveToneOptionComboBox.SelectedIndex = this.signal.ReceiveToneOption;
			this.UpdateToneModeEnabled();
		}
		if (this.analogCapabilities.SupportsToneMode())
		{
			this.toneModeComboBox.SelectedIndex = this.signal.ToneMode;
		}
		if (this.analogCapabilities.SupportsDiagnostics())
		{
			if (this.analogCapabilities.GetToneSettings().CustomizeEnable)
			{
				this.transmitToneComboBox.Text = this.analogCapabilities.GetToneSettings().NormalizeTone(this.signal.TransmitTone);
			}
			else if (string.IsNullOrWhiteSpace(this.signal.TransmitTone) || !this.transmitToneComboBox.Items.Contains(this.signal.TransmitTone))
			{
				this.transmitToneComboBox.Text = ToneSettings.NoneLabel;
			}
			else
			{
				this.transmitToneComboBox.Text = this.signal.TransmitTone;
			}
			this.transmitToneOptionComboBox.SelectedIndex = this.signal.TransmitToneOption;
		}
		if (this.analogCapabilities.SupportsTransfer())
		{
			this.transmitToneOptionComboBox.SelectedIndex = this.signal.TransmitToneOption;
		}
	}

	/// <summary>
	/// Same order as ShowAnalogValues, but gated by composite flags. In the fixed-list case, a
	/// blank, unlisted or none-label tone is replaced in the signal itself by a resolved default
	/// before display, so showing a composite signal can change its stored tones.
	/// </summary>
	private void ShowCompositeValues()
	{
		this.compositeCapabilities.SupportsEncoding();
		if (this.compositeCapabilities.SupportsColorCode())
		{
			((NumericUpDown)this.colorCodeNumericUpDown).Value = this.signal.ColorCode;
		}
		if (this.compositeCapabilities.SupportsChecksum())
		{
			this.receiveModeComboBox.SelectedValue = this.signal.ReceiveMode;
		}
		if (this.compositeCapabilities.SupportsTransmitMode())
		{
			this.transmitModeComboBox.SelectedValue = this.signal.TransmitMode;
		}
		if (this.compositeCapabilities.SupportsStreaming())
		{
			((NumericUpDown)this.rssiThresholdNumericUpDown).Value = this.signal.RssiThreshold;
		}
		if (this.compositeCapabilities.SupportsRetry())
		{
			this.dataOptionCheckBox.Checked = this.signal.DataOption;
		}
		if (this.compositeCapabilities.SupportsCaching())
		{
			this.bandwidthComboBox.SelectedIndex = this.signal.Bandwidth;
		}
		if (this.compositeCapabilities.SupportsScanList())
		{
			this.scanListComboBox.SelectedValue = this.signal.ScanList;
		}
		if (this.compositeCapabilities.SupportsTracing())
		{
			((NumericUpDown)this.squelchNumericUpDown).Value = this.signal.Squelch;
		}
		if (this.compositeCapabilities.SupportsPooling())
		{
			this.remoteCheckBox.Checked = this.signal.Remote;
		}
		if (this.compositeCapabilities.SupportsToneMode())
		{
			this.toneModeComboBox.SelectedValue = this.signal.ToneMode;
		}
		if (this.compositeCapabilities.SupportsSorting())
		{
			this.tailCheckBox.Checked = this.signal.Tail;
		}
		if (this.compositeCapabilities.SupportsIndexing())
		{
			if (this.compositeCapabilities.SupportsEncoding().CustomizeEnable)
			{
				this.receiveToneComboBox.Text = this.compositeCapabilities.SupportsEncoding().NormalizeTone(this.signal.ReceiveTone);
			}
			else
			{
				if (string.IsNullOrWhiteSpace(this.signal.ReceiveTone) || !this.receiveToneComboBox.Items.Contains(this.signal.ReceiveTone) || this.signal.ReceiveTone == ToneSettings.NoneLabel)
				{
					this.signal.ReceiveTone = ResourceStrings.Resolve(323541669);
				}
				this.receiveToneComboBox.Text = this.signal.ReceiveTone;
			}
			this.receiveToneOptionComboBox.SelectedIndex = this.signal.ReceiveToneOption;
			this.UpdateToneModeEnabled();
		}
		if (this.compositeCapabilities.SupportsToneMode())
		{
			this.toneModeComboBox.SelectedIndex = this.signal.ToneMode;
		}
		if (this.compositeCapabilities.SupportsIndexing())
		{
			if (this.compositeCapabilities.SupportsEncoding().CustomizeEnable)
			{
				this.transmitToneComboBox.Text = this.compositeCapabilities.SupportsEncoding().NormalizeTone(this.signal.TransmitTone);
			}
			else
			{
				if (string.IsNullOrWhiteSpace(this.signal.TransmitTone) || !this.transmitToneComboBox.Items.Contains(this.signal.TransmitTone) || this.signal.TransmitTone == ToneSettings.NoneLabel)
				{
					this.signal.TransmitTone = ResourceStrings.Resolve(323541669);
				}
				this.transmitToneComboBox.Text = this.signal.TransmitTone;
			}
			this.transmitToneOptionComboBox.SelectedIndex = this.signal.TransmitToneOption;
		}
		if (this.compositeCapabilities.SupportsFiltering())
		{
			this.transmitToneOptionComboBox.SelectedIndex = this.signal.TransmitToneOption;
		}
	}

	/// <summary>
	/// Writes back only when a signal is set. The type-specific part follows ShowSignal's dispatch:
	/// SOS saves through the digital path, and types other than Digital, SOS and Analog save
	/// through the composite path.
	/// </summary>
	private void SaveSignal()
	{
		if (this.signal == null)
		{
			return;
		}
		this.SaveCommonValues();
		if (this.GetSignalType() == SignalTypes.Digital || this.GetSignalType() == SignalTypes.SOS)
		{
			this.SaveDigitalValues();
			return;
		}
		if (this.GetSignalType() == SignalTypes.Analog)
		{
			this.SaveAnalogValues();
			return;
		}
		this.SaveCompositeValues();
	}

	/// <summary>
	/// Mirrors ShowCommonValues field by field under the same capability checks. Level mode is
	/// saved by index, which equals its value because the list holds 0 to 3 in order. The
	/// value-bound combos are unboxed to int, so each needs a selection when its feature is
	/// supported.
	/// </summary>
	private void SaveCommonValues()
	{
		if (this.activeCapabilities.SupportsSignalType())
		{
			// The type comes from the combo's index, relying on the list being in enum order.
			this.signal.SetSignalType((SignalTypes)this.signalTypeComboBox.SelectedIndex);
		}
		if (this.activeCapabilities.SupportsLevelMode())
		{
			this.signal.LevelMode = this.levelModeComboBox.SelectedIndex;
		}
		if (this.activeCapabilities.HasCustomLevel())
		{
			this.signal.CustomLevel = (int)((NumericUpDown)this.customLevelNumericUpDown).Value;
		}
		if (this.activeCapabilities.SupportsPrivacy())
		{
			this.signal.Privacy = (int)this.privacyComboBox.SelectedValue;
		}
		if (this.activeCapabilities.SupportsPower())
		{
			this.signal.Power = (int)this.powerComboBox.SelectedValue;
		}
		if (this.activeCapabilities.SupportsTalkaround())
		{
			this.signal.Talkaround = this.talkaroundCheckBox.Checked;
		}
		if (this.activeCapabilities.SupportsCompatibleType())
		{
			this.signal.CompatibleType = (int)this.compatibleTypeComboBox.SelectedValue;
		}
		// The working fields are saved rather than the text boxes; validation and the offset
		// button have already clamped them.
		if (this.activeCapabilities.SupportsReceiveFrequency())
		{
			this.signal.ReceiveFrequency = this.receiveFrequency;
		}
		if (this.activeCapabilities.SupportsTransmitFrequency())
		{
			this.signal.TransmitFrequency = this.transmitFrequency;
		}
		// An offset that doesn't parse leaves the stored setting unchanged. A parsed one is
		// persisted at once with Settings.Default.Save.
		if (this.activeCapabilities.SupportsFrequencyOffset())
		{
			decimal offset = 0m;
			if (decimal.TryParse(this.offsetTextBox.Text, out offset))
			{
				Settings.Default.FrequencyOffset = offset;
				Settings.Default.Save();
			}
		}
	}

	/// <summary>
	/// Digital fields are copied under the same flags used to show them. The target kind comes from
	/// the field the type handler maintains. Target type and target id are written only when their
	/// combos hold an int, so an empty target list leaves the signal's id as it was.
	/// </summary>
	private void SaveDigitalValues()
	{
		this.digitalCapabilities.IsAvailable();
		if (this.digitalCapabilities.SupportsColorCode())
		{
			this.signal.ColorCode = (int)((NumericUpDown)this.colorCodeNumericUpDown).Value;
		}
		if (this.digitalCapabilities.SupportsReceiveMode())
		{
			this.signal.ReceiveMode = (int)this.receiveModeComboBox.SelectedValue;
		}
		if (this.digitalCapabilities.SupportsTransmitMode())
		{
			this.signal.TransmitMode = (int)this.transmitModeComboBox.SelectedValue;
		}
		if (this.digitalCapabilities.SupportsRssiThreshold())
		{
			this.signal.RssiThreshold = (int)((NumericUpDown)this.rssiThresholdNumericUpDown).Value;
		}
		if (this.digitalCapabilities.SupportsDataOption())
		{
			this.signal.DataOption = this.dataOptionCheckBox.Checked;
		}
		if (this.digitalCapabilities.SupportsSystemOption())
		{
			this.signal.SystemOption = this.systemOptionCheckBox.Checked;
		}
		if (this.digitalCapabilities.SupportsExtraOption())
		{
			this.signal.ExtraOption = this.extraOptionCheckBox.Checked;
		}
		if (this.digitalCapabilities.SupportsTarget())
		{
			this.signal.TargetKind = this.targetKind;
			if (this.digitalCapabilities.SupportsTargetSwitch())
			{
				this.signal.TargetEnabled = this.targetEnabledCheckBox.Checked;
			}
			if (this.digitalCapabilities.SupportsTargetType() && this.targetTypeComboBox.SelectedValue is int)
			{
				this.signal.TargetType = (int)this.targetTypeComboBox.SelectedValue;
			}
			if (this.digitalCapabilities.SupportsTargetSelection() && this.targetComboBox.SelectedValue is int)
			{
				this.signal.TargetId = (int)this.targetComboBox.SelectedValue;
			}
			if (this.digitalCapabilities.SupportsFirstTargetOption())
			{
				this.signal.FirstTargetOption = this.firstTargetOptionCheckBox.Checked;
			}
			if (this.digitalCapabilities.SupportsSecondTargetOption())
			{
				this.signal.SecondTargetOption = this.secondTargetOptionCheckBox.Checked;
			}
		}
	}

	/// <summary>
	/// Tone text is stored as typed or selected. ToneSettings.ParseTone also splits it into type,
	/// code and inverted flag, so the text and the three derived fields are written together. The
	/// transmit tone option is saved with the tail flag, under SupportsTail.
	/// </summary>
	private void SaveAnalogValues()
	{
		if (this.analogCapabilities.SupportsRotation())
		{
			this.signal.Bandwidth = this.bandwidthComboBox.SelectedIndex;
		}
		if (this.analogCapabilities.SupportsLogging())
		{
			this.signal.ScanList = (int)this.scanListComboBox.SelectedValue;
		}
		if (this.analogCapabilities.SupportsBackup())
		{
			this.signal.Squelch = (int)((NumericUpDown)this.squelchNumericUpDown).Value;
		}
		if (this.analogCapabilities.SupportsRemote())
		{
			this.signal.Remote = this.remoteCheckBox.Checked;
		}
		if (this.analogCapabilities.SupportsDiagnostics())
		{
			this.signal.ReceiveTone = this.receiveToneComboBox.Text;
			SignalKey receiveKey = ToneSettings.ParseTone(this.signal.ReceiveTone);
			this.signal.ReceiveToneType = receiveKey.ToneType;
			this.signal.ReceiveToneCode = receiveKey.ToneCode;
			this.signal.ReceiveToneInverted = receiveKey.IsInverted;
			this.signal.ReceiveToneOption = this.receiveToneOptionComboBox.SelectedIndex;
		}
		if (this.analogCapabilities.SupportsToneMode())
		{
			this.signal.ToneMode = this.toneModeComboBox.SelectedIndex;
		}
		if (this.analogCapabilities.SupportsDiagnostics())
		{
			this.signal.TransmitTone = this.transmitToneComboBox.Text;
			SignalKey transmitKey = ToneSettings.ParseTone(this.signal.TransmitTone);
			this.signal.TransmitToneType = transmitKey.ToneType;
			this.signal.TransmitToneCode = transmitKey.ToneCode;
			this.signal.TransmitToneInverted = transmitKey.IsInverted;
		}
		if (this.analogCapabilities.SupportsTail())
		{
			this.signal.Tail = this.tailCheckBox.Checked;
			this.signal.TransmitToneOption = this.transmitToneOptionComboBox.SelectedIndex;
		}
	}

	/// <summary>
	/// Composite signals save digital fields under the digital capabilities' flags and analog
	/// fields under the analog flags. Receive and transmit modes are written as 0 whenever the
	/// digital capabilities support them, whatever the combos show.
	/// </summary>
	private void SaveCompositeValues()
	{
		this.digitalCapabilities.IsAvailable();
		if (this.digitalCapabilities.SupportsColorCode())
		{
			this.signal.ColorCode = (int)((NumericUpDown)this.colorCodeNumericUpDown).Value;
		}
		if (this.digitalCapabilities.SupportsReceiveMode())
		{
			this.signal.ReceiveMode = 0;
		}
		if (this.digitalCapabilities.SupportsTransmitMode())
		{
			this.signal.TransmitMode = 0;
		}
		if (this.digitalCapabilities.SupportsRssiThreshold())
		{
			this.signal.RssiThreshold = (int)((NumericUpDown)this.rssiThresholdNumericUpDown).Value;
		}
		if (this.digitalCapabilities.SupportsDataOption())
		{
			this.signal.DataOption = this.dataOptionCheckBox.Checked;
		}
		if (this.analogCapabilities.SupportsRotation())
		{
			this.signal.Bandwidth = this.bandwidthComboBox.SelectedIndex;
		}
		if (this.analogCapabilities.SupportsLogging())
		{
			this.signal.ScanList = (int)this.scanListComboBox.SelectedValue;
		}
		if (this.analogCapabilities.SupportsBackup())
		{
			this.signal.Squelch = (int)((NumericUpDown)this.squelchNumericUpDown).Value;
		}
		if (this.analogCapabilities.SupportsRemote())
		{
			this.signal.Remote = this.remoteCheckBox.Checked;
		}
		if (this.analogCapabilities.SupportsDiagnostics())
		{
			this.signal.ReceiveTone = this.receiveToneComboBox.Text;
			SignalKey receiveKey = ToneSettings.ParseTone(this.signal.ReceiveTone);
			this.signal.ReceiveToneType = receiveKey.ToneType;
			this.signal.ReceiveToneCode = receiveKey.ToneCode;
			this.signal.ReceiveToneInverted = receiveKey.IsInverted;
			this.signal.ReceiveToneOption = this.receiveToneOptionComboBox.SelectedIndex;
		}
		if (this.analogCapabilities.SupportsToneMode())
		{
			this.signal.ToneMode = this.toneModeComboBox.SelectedIndex;
		}
		if (this.analogCapabilities.SupportsDiagnostics())
		{
			this.signal.TransmitTone = this.transmitToneComboBox.Text;
			SignalKey transmitKey = ToneSettings.ParseTone(this.signal.TransmitTone);
			this.signal.TransmitToneType = transmitKey.ToneType;
			this.signal.TransmitToneCode = transmitKey.ToneCode;
			this.signal.TransmitToneInverted = transmitKey.IsInverted;
		}
		if (this.analogCapabilities.SupportsTail())
		{
			this.signal.Tail = this.tailCheckBox.Checked;
			this.signal.TransmitToneOption = this.transmitToneOptionComboBox.SelectedIndex;
		}
	}

	/// <summary>
	/// Wired to both SelectedIndexChanged and TextChanged, so it also runs while text is typed in
	/// free-text mode. The tone mode is refreshed first. The receive option combo is enabled only
	/// when the text is a frequency-type tone.
	/// </summary>
	private void ReceiveToneChanged(object sender, EventArgs e)
	{
		this.UpdateToneModeEnabled();
		if (ToneSettings.IsFrequency(this.receiveToneComboBox.Text))
		{
			this.receiveToneOptionComboBox.Enabled = true;
			return;
		}
		this.receiveToneOptionComboBox.Enabled = false;
	}

	/// <summary>
	/// Same rule for the transmit side, without the tone-mode refresh, which depends only on the
	/// receive tone.
	/// </summary>
	private void TransmitToneChanged(object sender, EventArgs e)
	{
		if (ToneSettings.IsFrequency(this.transmitToneComboBox.Text))
		{
			this.transmitToneOptionComboBox.Enabled = true;
			return;
		}
		this.transmitToneOptionComboBox.Enabled = false;
	}

	/// <summary>
	/// The tone mode is disabled whenever the receive tone text is the none tone.
	/// </summary>
	private void UpdateToneModeEnabled()
	{
		this.toneModeComboBox.Enabled = !ToneSettings.IsNoneTone(this.receiveToneComboBox.Text);
	}

	/// <summary>
	/// Shifts an offset so that baseFrequency plus offset stays inside the range. Example: with a
	/// range of 400 to 470, base 465 and offset 10, the sum 475 exceeds the maximum, so the offset
	/// becomes 470 - 465 = 5. A sum inside the range returns the offset unchanged.
	/// </summary>
	private decimal ClampOffset(decimal offset, decimal baseFrequency, ChannelTone range)
	{
		if (baseFrequency + offset < (decimal)range.MinFrequency())
		{
			offset = (decimal)range.MinFrequency() - baseFrequency;
		}
		else if (baseFrequency + offset > (decimal)range.MaxFrequency())
		{
			offset = (decimal)range.MaxFrequency() - baseFrequency;
		}
		return offset;
	}

	/// <summary>
	/// Clamps the typed offset so that the receive frequency plus the offset stays in the profile
	/// range, then normalises it: zero becomes 1.0, and other values are cut to a multiple of
	/// 0.00005. The result is written back formatted, so after validation the box holds a number
	/// produced by the code.
	/// </summary>
	private void OffsetTextBoxValidating(object sender, CancelEventArgs e)
	{
		TextBox textBox = sender as TextBox;
		if (textBox == null)
		{
			return;
		}
		decimal offset = 0m;
		if (decimal.TryParse(textBox.Text, out offset))
		{
			if (this.receiveFrequency + offset < (decimal)this.GetFrequencyRange().MinFrequency())
			{
				offset = (decimal)this.GetFrequencyRange().MinFrequency() - this.receiveFrequency;
			}
			else if (this.receiveFrequency + offset > (decimal)this.GetFrequencyRange().MaxFrequency())
			{
				offset = (decimal)this.GetFrequencyRange().MaxFrequency() - this.receiveFrequency;
			}
		}
		// Text that failed to parse reaches this point with offset 0, so it also becomes 1.0.
		if (offset == 0m)
		{
			offset = 1.0m;
		}
		else if (offset % 0.00005m != 0m)
		{
			offset -= offset % 0.00005m;
		}
		textBox.Text = offset.ToString(ResourceStrings.Resolve(323541662));
	}

	/// <summary>
	/// Sets transmit to receive plus the offset, using 0 if the text doesn't parse, then clamps and
	/// separates the pair through ApplyTransmitFrequency. The offset is rewritten from the actual
	/// difference so it reflects any clamping. Example: receive 450 and offset 5 give transmit 455
	/// and offset text 5 when 455 is inside the range.
	/// </summary>
	private void ApplyOffsetButtonClick(object sender, EventArgs e)
	{
		decimal offset;
		if (!decimal.TryParse(this.offsetTextBox.Text, out offset))
		{
			offset = 0m;
		}
		this.transmitFrequency = this.receiveFrequency + offset;
		this.ApplyTransmitFrequency();
		this.offsetTextBox.Text = (this.transmitFrequency - this.receiveFrequency).ToString(ResourceStrings.Resolve(323541662));
		// For non-digital types with diagnostics support, the transmit tone is copied from the
		// receive tone along with the frequency.
		if (this.GetSignalType() != SignalTypes.Digital)
		{
			if (this.analogCapabilities.SupportsDiagnostics())
			{
				this.transmitToneComboBox.Text = this.receiveToneComboBox.Text;
			}
		}
	}

	/// <summary>
	/// Formats and reparses the transmit frequency so it passes through the profile's clamp in
	/// ParseFrequency. If it then equals the receive frequency, the receive frequency moves by 1.0:
	/// down when transmit sits at the range maximum, up otherwise. Example: with both at 450 and a
	/// maximum of 470, receive becomes 451. Both boxes are then rewritten from the fields.
	/// </summary>
	private void ApplyTransmitFrequency()
	{
		this.transmitFrequency = this.ParseFrequency(this.transmitFrequency.ToString(ResourceStrings.Resolve(323541662)));
		if (this.transmitFrequency == this.receiveFrequency)
		{
			if (this.transmitFrequency == (decimal)this.GetFrequencyRange().MaxFrequency())
			{
				this.receiveFrequency = this.transmitFrequency - 1.0m;
			}
			else
			{
				this.receiveFrequency = this.transmitFrequency + 1.0m;
			}
		}
		this.transmitFrequencyTextBox.Text = this.transmitFrequency.ToString(ResourceStrings.Resolve(323541662));
		this.receiveFrequencyTextBox.Text = this.receiveFrequency.ToString(ResourceStrings.Resolve(323541662));
	}

	/// <summary>
	/// Text that doesn't parse becomes 0 before the profile's ClampToRange, so bad input yields
	/// whatever that clamp makes of 0 instead of an error.
	/// </summary>
	private decimal ParseFrequency(string text)
	{
		decimal frequency;
		if (!decimal.TryParse(text, out frequency))
		{
			frequency = 0m;
		}
		frequency = this.viewFactory.GetDispatcher().GetProfile().ClampToRange(frequency);
		return frequency;
	}

	/// <summary>
	/// Shared by both frequency boxes; the sender decides which working field receives the clamped
	/// value. If the two frequencies are then equal, transmit moves up by 0.00005, whichever box
	/// was edited. Example: receive 450 with transmit edited to 450 gives transmit 450.00005.
	/// </summary>
	private void FrequencyTextBoxValidating(object sender, CancelEventArgs e)
	{
		TextBox textBox = sender as TextBox;
		if (textBox == null)
		{
			return;
		}
		decimal frequency = this.ParseFrequency(textBox.Text);
		textBox.Text = frequency.ToString(ResourceStrings.Resolve(323541662));
		if (textBox == this.receiveFrequencyTextBox)
		{
			this.receiveFrequency = frequency;
		}
		else
		{
			this.transmitFrequency = frequency;
		}
		if (this.receiveFrequency == this.transmitFrequency)
		{
			this.transmitFrequency = this.receiveFrequency + 0.00005m;
			this.transmitFrequencyTextBox.Text = this.transmitFrequency.ToString(ResourceStrings.Resolve(323541662));
		}
	}

	/// <summary>
	/// Normalises a tone typed by the user, using the analog capabilities' tone settings for both
	/// combos; hidden combos are left alone.
	/// </summary>
	private void ToneComboBoxValidating(object sender, CancelEventArgs e)
	{
		ComboBox comboBox = sender as ComboBox;
		if (comboBox == null)
		{
			return;
		}
		if (comboBox.Visible)
		{
			comboBox.Text = this.analogCapabilities.GetToneSettings().NormalizeTone(comboBox.Text);
		}
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		KeyEventArgs keyArgs = new KeyEventArgs(keyData);
		if (Control.ModifierKeys == Keys.Alt)
		{
			return base.ProcessCmdKey(ref msg, keyData);
		}
		if ((keyArgs.KeyCode >= Keys.End && keyArgs.KeyCode <= Keys.Down) || keyArgs.KeyCode == Keys.Delete || keyArgs.KeyCode == Keys.Back)
		{
			return base.ProcessCmdKey(ref msg, keyData);
		}
		bool isDigitKey = (keyArgs.KeyCode >= Keys.NumPad0 && keyArgs.KeyCode <= Keys.NumPad9) || (keyArgs.KeyCode >= Keys.D0 && keyArgs.KeyCode <= Keys.D9);
		// The separator comes from the current culture, so the period and numpad decimal keys
		// insert a comma on cultures that use one.
		string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
		if (this.ActiveControl is TextBox)
		{
			TextBox textBox = this.ActiveControl as TextBox;
			if (textBox == null || (textBox != this.receiveFrequencyTextBox && textBox != this.transmitFrequencyTextBox && textBox != this.offsetTextBox))
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			if (isDigitKey)
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			if (keyArgs.KeyCode == Keys.Decimal || keyArgs.KeyCode == Keys.OemPeriod)
			{
				// Checks run on the text as it would be after the selection is replaced. The
				// separator is inserted only if that text is non-empty, the caret isn't at the
				// start, no separator exists yet, and the text parses as a number. Example: '145'
				// with the caret at the end becomes '145.' when the separator is a period, and a
				// second press does nothing.
				string remaining = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength);
				if (remaining.Length > 0)
				{
					double parsed;
					if (textBox.SelectionStart > 0 && remaining.IndexOf(decimalSeparator) < 0 && double.TryParse(remaining, out parsed))
					{
						textBox.SelectedText = decimalSeparator;
					}
				}
				// Swallowed even after an insertion, because the separator was already placed
				// through SelectedText.
				return true;
			}
			// Minus passes only in the offset box; the frequency boxes swallow it, so an offset
			// can be typed as negative but a frequency cannot.
			if (keyArgs.KeyCode == Keys.Subtract || keyArgs.KeyCode == Keys.OemMinus)
			{
				if (textBox == this.offsetTextBox)
				{
					return base.ProcessCmdKey(ref msg, keyData);
				}
			}
			// Any other key in these three boxes, letters included, is swallowed.
			return true;
		}
		// Only the two tone combos are filtered; other combos fall through to default handling.
		if (this.ActiveControl is ComboBox)
		{
			ComboBox comboBox = this.ActiveControl as ComboBox;
			if (comboBox == null)
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			if (comboBox == this.receiveToneComboBox || comboBox == this.transmitToneComboBox)
			{
				// Text with the current selection removed, used to test what is already present.
				string remaining = comboBox.Text.Remove(comboBox.SelectionStart, comboBox.SelectionLength);
				if (isDigitKey)
				{
					return base.ProcessCmdKey(ref msg, keyData);
				}
				// The D key inserts its resolved text only when the text is empty or the caret is
				// at the start, and when no D and no separator exist yet.
				if (keyArgs.KeyCode == Keys.D)
				{
					if (remaining.Length == 0 || comboBox.SelectionStart == 0)
					{
						if (remaining.IndexOf('D') < 0 && remaining.IndexOf(decimalSeparator) < 0)
						{
							comboBox.SelectedText = ResourceStrings.Resolve(323535725);
						}
					}
					return true;
				}
				if (keyArgs.KeyCode == Keys.N)
				{
					if (remaining.Length > 2 && comboBox.SelectionStart > 1 && remaining.IndexOf('N') < 0 && remaining.IndexOf('I') < 0 && remaining.IndexOf('D') == 0)
					{
						comboBox.SelectedText = ResourceStrings.Resolve(323535733);
					}
					return true;
				}
				if (keyArgs.KeyCode == Keys.I)
				{
					if (remaining.Length > 2 && comboBox.SelectionStart > 1 && remaining.IndexOf('N') < 0 && remaining.IndexOf('I') < 0 && remaining.IndexOf('D') == 0)
					{
						comboBox.SelectedText = ResourceStrings.Resolve(323535741);
					}
					return true;
				}
				if (keyArgs.KeyCode == Keys.Decimal || keyArgs.KeyCode == Keys.OemPeriod)
				{
					double parsed;
					if (remaining.Length > 0 && comboBox.SelectionStart > 0 && remaining.IndexOf(decimalSeparator) < 0 && double.TryParse(remaining, out parsed))
					{
						comboBox.SelectedText = decimalSeparator;
					}
					return true;
				}
				// Every other key in a tone combo is swallowed.
				return true;
			}
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	private void MainLayoutPanelClick(object sender, EventArgs e)
	{
		TableLayoutPanel panel = sender as TableLayoutPanel;
		if (panel != null)
		{
			panel.Select();
		}
	}

	/// <summary>
	/// Ignored while ApplyTexts rebinds the list. Otherwise the index becomes the new type for both
	/// the control and the signal, the matching capability set becomes active, visibility is
	/// recomputed and the type's values are redisplayed. The event is raised for every change,
	/// including types not listed in the switch, which keep the current capability set.
	/// </summary>
	private void SignalTypeComboBoxSelectedIndexChanged(object sender, EventArgs e)
	{
		if (this.isApplyingTexts)
		{
			return;
		}
		this.SetSignalType((SignalTypes)this.signalTypeComboBox.SelectedIndex);
		this.signal.SetSignalType((SignalTypes)this.signalTypeComboBox.SelectedIndex);
		switch (this.GetSignalType())
		{
		case SignalTypes.Digital:
			this.activeCapabilities = this.digitalCapabilities;
			this.UpdateVisibility();
			this.ShowDigitalValues();
			break;
		case SignalTypes.Analog:
			this.activeCapabilities = this.analogCapabilities;
			this.UpdateVisibility();
			((NumericUpDown)this.squelchNumericUpDown).Value = this.signal.Squelch;
			this.ShowAnalogValues();
			break;
		case SignalTypes.CompCH:
		case SignalTypes.DigitalCompAnalog:
		case SignalTypes.AnalogCompDigital:
			this.activeCapabilities = this.compositeCapabilities;
			this.UpdateVisibility();
			((NumericUpDown)this.squelchNumericUpDown).Value = this.signal.Squelch;
			this.ShowCompositeValues();
			break;
		}
		this.OnSettingsChanged(this, new ModelEventArgs(this.signal));
	}

	/// <summary>
	/// The delegate is copied to a local first, so a handler removed on another thread between the
	/// null check and the call can't leave a null delegate to invoke.
	/// </summary>
	private void OnSettingsChanged(object sender, ModelEventArgs e)
	{
		EventHandler<ModelEventArgs> handler = this.settingsChanged;
		if (handler != null)
		{
			handler(sender, e);
		}
	}

	/// <summary>
	/// Reloads the color code from the signal only when asked; false leaves the box as edited.
	/// </summary>
	private void RestoreColorCode(bool restore)
	{
		if (restore)
		{
			((NumericUpDown)this.colorCodeNumericUpDown).Value = this.signal.ColorCode;
		}
	}

	/// <summary>
	/// The is-check skips non-int values such as null. The custom level box is editable only for
	/// level mode 3.
	/// </summary>
	private void LevelModeComboBoxSelectedIndexChanged(object sender, EventArgs e)
	{
		if (this.levelModeComboBox.SelectedValue is int)
		{
			int levelMode = (int)this.levelModeComboBox.SelectedValue;
			((Control)this.customLevelNumericUpDown).Enabled = levelMode == 3;
		}
	}

	/// <summary>
	/// Maps the target type to a target kind and a binding list. Types 0 and 1 give kind 0, the
	/// user bindings, and cleared, disabled options. Type 5 gives kind 1 and the dispatcher's
	/// bindings, and type 6 gives kind 2 and the alternate bindings. The options end disabled
	/// whenever the enable box is unchecked.
	/// </summary>
	private void TargetTypeComboBoxSelectedIndexChanged(object sender, EventArgs e)
	{
		bool optionsEnabled = false;
		if (this.targetTypeComboBox.SelectedValue is int)
		{
			int targetType = (int)this.targetTypeComboBox.SelectedValue;
			if (targetType == 0 || targetType == 1)
			{
				this.targetKind = 0;
				optionsEnabled = false;
				this.firstTargetOptionCheckBox.Checked = this.secondTargetOptionCheckBox.Checked = false;
				this.targetBindingSource.DataSource = this.viewFactory.GetDispatcher().GetUserBindings();
			}
			else if (targetType == 5)
			{
				this.targetKind = 1;
				optionsEnabled = true;
				this.targetBindingSource.DataSource = this.viewFactory.GetDispatcher().GetBindings();
			}
			else if (targetType == 6)
			{
				this.targetKind = 2;
				optionsEnabled = true;
				this.targetBindingSource.DataSource = this.viewFactory.GetDispatcher().GetBindingsAlt();
			}
			// ResetBindings(false) makes the bound combo reread the list after its data source
			// changed. The signal's target id is then reselected, falling back to the first entry
			// when it is absent.
			this.targetBindingSource.ResetBindings(false);
			if (this.signal != null)
			{
				this.targetComboBox.SelectedValue = this.signal.TargetId;
				if (this.targetComboBox.SelectedValue == null && this.targetComboBox.Items.Count > 0)
				{
					this.targetComboBox.SelectedIndex = 0;
				}
			}
		}
		if (!this.targetEnabledCheckBox.Checked)
		{
			optionsEnabled = false;
		}
		this.firstTargetOptionCheckBox.Enabled = this.secondTargetOptionCheckBox.Enabled = optionsEnabled;
	}

	/// <summary>
	/// Enables the target type and target rows with the checkbox. When checked, the options are
	/// enabled only for target types 5 and 6, and the type handler reruns so the list and kind
	/// match the current type. The final assignment applies this method's result after the
	/// handler's own.
	/// </summary>
	private void TargetEnabledCheckBoxCheckedChanged(object sender, EventArgs e)
	{
		this.targetTypeLabel.Enabled = this.targetTypeComboBox.Enabled = this.targetLabel.Enabled = this.targetComboBox.Enabled = this.targetEnabledCheckBox.Checked;
		bool optionsEnabled = false;
		if (this.targetEnabledCheckBox.Checked)
		{
			if (this.targetTypeComboBox.SelectedValue is int)
			{
				int targetType = (int)this.targetTypeComboBox.SelectedValue;
				if (targetType == 5 || targetType == 6)
				{
					optionsEnabled = true;
				}
			}
			this.TargetTypeComboBoxSelectedIndexChanged(null, null);
		}
		this.firstTargetOptionCheckBox.Enabled = this.secondTargetOptionCheckBox.Enabled = optionsEnabled;
	}

	/// <summary>
	/// Rebuilds the title from the signal's name with the same replacement as ShowCommonValues, so
	/// a signal must already be set.
	/// </summary>
	public void SetTitle(string title)
	{
		this.titleLabel.Text = this.signal.GetName().Replace(ResourceStrings.Resolve(323538247), ResourceStrings.Resolve(323541655));
	}

	/// <summary>
	/// Disposes the components container, and with it the binding source, only when disposing is
	/// true, then disposes the base control.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the control tree. The main panel has seven columns, with the outer two at 50 percent
	/// so the content stays centred, and 26 rows. The frequency and offset boxes accept at most 10
	/// characters, with IME and clipboard shortcuts disabled, and the tone combos accept 5. The
	/// numeric boxes take 0 to 15 for color code and squelch, 1 to 50 for custom level (default
	/// 15), and -130 to -40 for the RSSI threshold (default -40). Load and Validated are wired to
	/// ControlLoaded and ControlValidated.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		this.mainLayoutPanel = new TableLayoutPanel();
		this.transmitToneLabel = new Label();
		this.transmitToneComboBox = new ComboBox();
		this.transmitFrequencyLabel = new Label();
		this.receiveToneComboBox = new ComboBox();
		this.transmitFrequencyTextBox = new TextBox();
		this.receiveFrequencyLabel = new Label();
		this.receiveFrequencyTextBox = new TextBox();
		this.receiveHeaderLabel = new Label();
		this.transmitHeaderLabel = new Label();
		this.bandwidthLabel = new Label();
		this.bandwidthComboBox = new ComboBox();
		this.receiveToneLabel = new Label();
		this.offsetLabel = new Label();
		this.offsetTextBox = new TextBox();
		this.applyOffsetButton = new Button();
		this.signalTypeLabel = new Label();
		this.signalTypeComboBox = new ComboBox();
		this.receiveToneOptionLabel = new Label();
		this.receiveToneOptionComboBox = new ComboBox();
		this.powerLabel = new Label();
		this.powerComboBox = new ComboBox();
		this.scanListLabel = new Label();
		this.receiveModeLabel = new Label();
		this.transmitModeLabel = new Label();
		this.compatibleTypeLabel = new Label();
		this.scanListComboBox = new ComboBox();
		this.receiveModeComboBox = new ComboBox();
		this.transmitModeComboBox = new ComboBox();
		this.compatibleTypeComboBox = new ComboBox();
		this.colorCodeLabel = new Label();
		this.colorCodeNumericUpDown = new ExNumericUpDown();
		this.squelchLabel = new Label();
		this.privacyLabel = new Label();
		this.privacyComboBox = new ComboBox();
		this.talkaroundCheckBox = new CheckBox();
		this.dataOptionCheckBox = new CheckBox();
		this.remoteCheckBox = new CheckBox();
		this.toneModeLabel = new Label();
		this.toneModeComboBox = new ComboBox();
		this.levelModeLabel = new Label();
		this.levelModeComboBox = new ComboBox();
		this.customLevelLabel = new Label();
		this.customLevelNumericUpDown = new ExNumericUpDown();
		this.transmitToneOptionLabel = new Label();
		this.transmitToneOptionComboBox = new ComboBox();
		this.tailCheckBox = new CheckBox();
		this.rssiThresholdLabel = new Label();
		this.rssiThresholdNumericUpDown = new ExNumericUpDown();
		this.squelchNumericUpDown = new ExNumericUpDown();
		this.systemOptionCheckBox = new CheckBox();
		this.extraOptionCheckBox = new CheckBox();
		this.targetGroupBox = new GroupBox();
		this.targetLayoutPanel = new TableLayoutPanel();
		this.targetTypeLabel = new Label();
		this.targetLabel = new Label();
		this.targetEnabledCheckBox = new CheckBox();
		this.targetTypeComboBox = new ComboBox();
		this.targetComboBox = new ComboBox();
		this.firstTargetOptionCheckBox = new CheckBox();
		this.secondTargetOptionCheckBox = new CheckBox();
		this.titleLabel = new Label();
		this.targetBindingSource = new BindingSource(this.components);
		this.mainLayoutPanel.SuspendLayout();
		((ISupportInitialize)this.colorCodeNumericUpDown).BeginInit();
		((ISupportInitialize)this.customLevelNumericUpDown).BeginInit();
		((ISupportInitialize)this.rssiThresholdNumericUpDown).BeginInit();
		((ISupportInitialize)this.squelchNumericUpDown).BeginInit();
		this.targetGroupBox.SuspendLayout();
		this.targetLayoutPanel.SuspendLayout();
		((ISupportInitialize)this.targetBindingSource).BeginInit();
		base.SuspendLayout();
		this.mainLayoutPanel.AutoScroll = true;
		this.mainLayoutPanel.AutoSize = true;
		this.mainLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.mainLayoutPanel.ColumnCount = 7;
		this.mainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		this.mainLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.mainLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.mainLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.mainLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.mainLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.mainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		this.mainLayoutPanel.Controls.Add(this.transmitToneLabel, 4, 19);
		this.mainLayoutPanel.Controls.Add(this.transmitToneComboBox, 5, 19);
		this.mainLayoutPanel.Controls.Add(this.transmitFrequencyLabel, 4, 18);
		this.mainLayoutPanel.Controls.Add(this.receiveToneComboBox, 2, 19);
		this.mainLayoutPanel.Controls.Add(this.transmitFrequencyTextBox, 5, 18);
		this.mainLayoutPanel.Controls.Add(this.receiveFrequencyLabel, 1, 18);
		this.mainLayoutPanel.Controls.Add(this.receiveFrequencyTextBox, 2, 18);
		this.mainLayoutPanel.Controls.Add(this.receiveHeaderLabel, 1, 17);
		this.mainLayoutPanel.Controls.Add(this.transmitHeaderLabel, 4, 17);
		this.mainLayoutPanel.Controls.Add(this.bandwidthLabel, 2, 9);
		this.mainLayoutPanel.Controls.Add(this.bandwidthComboBox, 4, 9);
		this.mainLayoutPanel.Controls.Add(this.receiveToneLabel, 1, 19);
		this.mainLayoutPanel.Controls.Add(this.offsetLabel, 3, 17);
		this.mainLayoutPanel.Controls.Add(this.offsetTextBox, 3, 18);
		this.mainLayoutPanel.Controls.Add(this.applyOffsetButton, 3, 19);
		this.mainLayoutPanel.Controls.Add(this.signalTypeLabel, 2, 1);
		this.mainLayoutPanel.Controls.Add(this.signalTypeComboBox, 4, 1);
		this.mainLayoutPanel.Controls.Add(this.receiveToneOptionLabel, 1, 20);
		this.mainLayoutPanel.Controls.Add(this.receiveToneOptionComboBox, 2, 20);
		this.mainLayoutPanel.Controls.Add(this.powerLabel, 2, 2);
		this.mainLayoutPanel.Controls.Add(this.powerComboBox, 4, 2);
		this.mainLayoutPanel.Controls.Add(this.scanListLabel, 2, 3);
		this.mainLayoutPanel.Controls.Add(this.receiveModeLabel, 2, 4);
		this.mainLayoutPanel.Controls.Add(this.transmitModeLabel, 2, 5);
		this.mainLayoutPanel.Controls.Add(this.compatibleTypeLabel, 2, 6);
		this.mainLayoutPanel.Controls.Add(this.scanListComboBox, 4, 3);
		this.mainLayoutPanel.Controls.Add(this.receiveModeComboBox, 4, 4);
		this.mainLayoutPanel.Controls.Add(this.transmitModeComboBox, 4, 5);
		this.mainLayoutPanel.Controls.Add(this.compatibleTypeComboBox, 4, 6);
		this.mainLayoutPanel.Controls.Add(this.colorCodeLabel, 2, 7);
		this.mainLayoutPanel.Controls.Add(this.colorCodeNumericUpDown, 4, 7);
		this.mainLayoutPanel.Controls.Add(this.squelchLabel, 2, 11);
		this.mainLayoutPanel.Controls.Add(this.privacyLabel, 2, 10);
		this.mainLayoutPanel.Controls.Add(this.privacyComboBox, 4, 10);
		this.mainLayoutPanel.Controls.Add(this.talkaroundCheckBox, 2, 12);
		this.mainLayoutPanel.Controls.Add(this.dataOptionCheckBox, 2, 13);
		this.mainLayoutPanel.Controls.Add(this.remoteCheckBox, 2, 15);
		this.mainLayoutPanel.Controls.Add(this.toneModeLabel, 1, 21);
		this.mainLayoutPanel.Controls.Add(this.toneModeComboBox, 2, 21);
		this.mainLayoutPanel.Controls.Add(this.levelModeComboBox, 5, 20);
		this.mainLayoutPanel.Controls.Add(this.customLevelLabel, 3, 21);
		this.mainLayoutPanel.Controls.Add(this.customLevelNumericUpDown, 5, 21);
		this.mainLayoutPanel.Controls.Add(this.transmitToneOptionLabel, 3, 23);
		this.mainLayoutPanel.Controls.Add(this.transmitToneOptionComboBox, 5, 23);
		this.mainLayoutPanel.Controls.Add(this.tailCheckBox, 3, 22);
		this.mainLayoutPanel.Controls.Add(this.rssiThresholdLabel, 2, 8);
		this.mainLayoutPanel.Controls.Add(this.rssiThresholdNumericUpDown, 4, 8);
		this.mainLayoutPanel.Controls.Add(this.squelchNumericUpDown, 4, 11);
		this.mainLayoutPanel.Controls.Add(this.systemOptionCheckBox, 2, 14);
		this.mainLayoutPanel.Controls.Add(this.extraOptionCheckBox, 2, 16);
		this.mainLayoutPanel.Controls.Add(this.targetGroupBox, 1, 22);
		this.mainLayoutPanel.Controls.Add(this.levelModeLabel, 3, 20);
		this.mainLayoutPanel.Dock = DockStyle.Fill;
		this.mainLayoutPanel.Location = new Point(0, 21);
		this.mainLayoutPanel.Name = ResourceStrings.Resolve(323542784);
		this.mainLayoutPanel.RowCount = 26;
		this.mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle());
		this.mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.mainLayoutPanel.Size = new Size(715, 726);
		this.mainLayoutPanel.TabIndex = 0;
		this.mainLayoutPanel.Click += new EventHandler(this.MainLayoutPanelClick);
		this.transmitToneLabel.Anchor = AnchorStyles.Right;
		this.transmitToneLabel.AutoSize = true;
		this.transmitToneLabel.Location = new Point(506, 473);
		this.transmitToneLabel.Name = ResourceStrings.Resolve(323541674);
		this.transmitToneLabel.Size = new Size(29, 12);
		this.transmitToneLabel.TabIndex = 72;
		this.transmitToneLabel.Text = ResourceStrings.Resolve(323541690);
		this.transmitToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.transmitToneComboBox.Location = new Point(541, 468);
		this.transmitToneComboBox.MaxLength = 5;
		this.transmitToneComboBox.Name = ResourceStrings.Resolve(323541583);
		this.transmitToneComboBox.Size = new Size(100, 20);
		this.transmitToneComboBox.TabIndex = 1;
		this.transmitToneComboBox.SelectedIndexChanged += new EventHandler(this.TransmitToneChanged);
		this.transmitToneComboBox.TextChanged += new EventHandler(this.TransmitToneChanged);
		this.transmitToneComboBox.Validating += new CancelEventHandler(this.ToneComboBoxValidating);
		this.transmitFrequencyLabel.Anchor = AnchorStyles.Right;
		this.transmitFrequencyLabel.AutoSize = true;
		this.transmitFrequencyLabel.Font = new Font(ResourceStrings.Resolve(323542971), 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
		this.transmitFrequencyLabel.Location = new Point(428, 444);
		this.transmitFrequencyLabel.Name = ResourceStrings.Resolve(323541599);
		this.transmitFrequencyLabel.Size = new Size(107, 14);
		this.transmitFrequencyLabel.TabIndex = 12;
		this.transmitFrequencyLabel.Text = ResourceStrings.Resolve(323541610);
		this.receiveToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.receiveToneComboBox.Location = new Point(116, 468);
		this.receiveToneComboBox.MaxLength = 5;
		this.receiveToneComboBox.Name = ResourceStrings.Resolve(323541505);
		this.receiveToneComboBox.Size = new Size(100, 20);
		this.receiveToneComboBox.TabIndex = 1;
		this.receiveToneComboBox.SelectedIndexChanged += new EventHandler(this.ReceiveToneChanged);
		this.receiveToneComboBox.TextChanged += new EventHandler(this.ReceiveToneChanged);
		this.receiveToneComboBox.Validating += new CancelEventHandler(this.ToneComboBoxValidating);
		this.transmitFrequencyTextBox.Anchor = AnchorStyles.Left;
		this.transmitFrequencyTextBox.ImeMode = ImeMode.Disable;
		this.transmitFrequencyTextBox.Location = new Point(541, 441);
		this.transmitFrequencyTextBox.MaxLength = 10;
		this.transmitFrequencyTextBox.Name = ResourceStrings.Resolve(323541521);
		this.transmitFrequencyTextBox.ShortcutsEnabled = false;
		this.transmitFrequencyTextBox.Size = new Size(100, 21);
		this.transmitFrequencyTextBox.TabIndex = 0;
		this.transmitFrequencyTextBox.Validating += new CancelEventHandler(this.FrequencyTextBoxValidating);
		this.receiveFrequencyLabel.Anchor = AnchorStyles.Right;
		this.receiveFrequencyLabel.AutoSize = true;
		this.receiveFrequencyLabel.Font = new Font(ResourceStrings.Resolve(323542971), 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
		this.receiveFrequencyLabel.Location = new Point(3, 444);
		this.receiveFrequencyLabel.Name = ResourceStrings.Resolve(323541548);
		this.receiveFrequencyLabel.Size = new Size(107, 14);
		this.receiveFrequencyLabel.TabIndex = 11;
		this.receiveFrequencyLabel.Text = ResourceStrings.Resolve(323541959);
		this.receiveFrequencyTextBox.Anchor = AnchorStyles.Left;
		this.receiveFrequencyTextBox.ImeMode = ImeMode.Disable;
		this.receiveFrequencyTextBox.Location = new Point(116, 441);
		this.receiveFrequencyTextBox.MaxLength = 10;
		this.receiveFrequencyTextBox.Name = ResourceStrings.Resolve(323541982);
		this.receiveFrequencyTextBox.ShortcutsEnabled = false;
		this.receiveFrequencyTextBox.Size = new Size(100, 21);
		this.receiveFrequencyTextBox.TabIndex = 0;
		this.receiveFrequencyTextBox.Validating += new CancelEventHandler(this.FrequencyTextBoxValidating);
		this.receiveHeaderLabel.AutoSize = true;
		this.receiveHeaderLabel.BackColor = Color.Silver;
		this.mainLayoutPanel.SetColumnSpan(this.receiveHeaderLabel, 2);
		this.receiveHeaderLabel.Dock = DockStyle.Fill;
		this.receiveHeaderLabel.Font = new Font(ResourceStrings.Resolve(323542971), 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
		this.receiveHeaderLabel.Location = new Point(3, 419);
		this.receiveHeaderLabel.Name = ResourceStrings.Resolve(323541993);
		this.receiveHeaderLabel.Size = new Size(313, 19);
		this.receiveHeaderLabel.TabIndex = 6;
		this.receiveHeaderLabel.Text = ResourceStrings.Resolve(323542008);
		this.receiveHeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.transmitHeaderLabel.AutoSize = true;
		this.transmitHeaderLabel.BackColor = Color.Silver;
		this.mainLayoutPanel.SetColumnSpan(this.transmitHeaderLabel, 2);
		this.transmitHeaderLabel.Dock = DockStyle.Fill;
		this.transmitHeaderLabel.Font = new Font(ResourceStrings.Resolve(323542971), 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
		this.transmitHeaderLabel.Location = new Point(428, 419);
		this.transmitHeaderLabel.Name = ResourceStrings.Resolve(323541901);
		this.transmitHeaderLabel.Size = new Size(284, 19);
		this.transmitHeaderLabel.TabIndex = 7;
		this.transmitHeaderLabel.Text = ResourceStrings.Resolve(323541916);
		this.transmitHeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.bandwidthLabel.Anchor = AnchorStyles.Right;
		this.bandwidthLabel.AutoSize = true;
		this.mainLayoutPanel.SetColumnSpan(this.bandwidthLabel, 2);
		this.bandwidthLabel.Location = new Point(393, 237);
		this.bandwidthLabel.Name = ResourceStrings.Resolve(323541921);
		this.bandwidthLabel.Size = new Size(29, 12);
		this.bandwidthLabel.TabIndex = 58;
		this.bandwidthLabel.Text = ResourceStrings.Resolve(323541950);
		this.mainLayoutPanel.SetColumnSpan(this.bandwidthComboBox, 2);
		this.bandwidthComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.bandwidthComboBox.FormattingEnabled = true;
		this.bandwidthComboBox.Location = new Point(428, 233);
		this.bandwidthComboBox.Name = ResourceStrings.Resolve(323541827);
		this.bandwidthComboBox.Size = new Size(284, 20);
		this.bandwidthComboBox.TabIndex = 0;
		this.receiveToneLabel.Anchor = AnchorStyles.Right;
		this.receiveToneLabel.AutoSize = true;
		this.receiveToneLabel.Location = new Point(81, 473);
		this.receiveToneLabel.Name = ResourceStrings.Resolve(323541840);
		this.receiveToneLabel.Size = new Size(29, 12);
		this.receiveToneLabel.TabIndex = 72;
		this.receiveToneLabel.Text = ResourceStrings.Resolve(323541856);
		this.offsetLabel.Anchor = AnchorStyles.Bottom;
		this.offsetLabel.AutoSize = true;
		this.offsetLabel.Location = new Point(342, 426);
		this.offsetLabel.Name = ResourceStrings.Resolve(323541877);
		this.offsetLabel.Size = new Size(59, 12);
		this.offsetLabel.TabIndex = 45;
		this.offsetLabel.Text = ResourceStrings.Resolve(323541765);
		this.offsetTextBox.Anchor = AnchorStyles.Top;
		this.offsetTextBox.ImeMode = ImeMode.Disable;
		this.offsetTextBox.Location = new Point(322, 441);
		this.offsetTextBox.MaxLength = 10;
		this.offsetTextBox.Name = ResourceStrings.Resolve(323541776);
		this.offsetTextBox.ShortcutsEnabled = false;
		this.offsetTextBox.Size = new Size(100, 21);
		this.offsetTextBox.TabIndex = 15;
		this.offsetTextBox.Validating += new CancelEventHandler(this.OffsetTextBoxValidating);
		this.applyOffsetButton.Anchor = AnchorStyles.Top;
		this.applyOffsetButton.AutoSize = true;
		this.applyOffsetButton.Location = new Point(334, 468);
		this.applyOffsetButton.Name = ResourceStrings.Resolve(323541792);
		this.applyOffsetButton.Size = new Size(75, 22);
		this.applyOffsetButton.TabIndex = 16;
		this.applyOffsetButton.Text = ResourceStrings.Resolve(323541823);
		this.applyOffsetButton.UseVisualStyleBackColor = true;
		this.applyOffsetButton.Click += new EventHandler(this.ApplyOffsetButtonClick);
		this.signalTypeLabel.Anchor = AnchorStyles.Right;
		this.signalTypeLabel.AutoSize = true;
		this.mainLayoutPanel.SetColumnSpan(this.signalTypeLabel, 2);
		this.signalTypeLabel.Location = new Point(369, 27);
		this.signalTypeLabel.Name = ResourceStrings.Resolve(323540182);
		this.signalTypeLabel.Size = new Size(53, 12);
		this.signalTypeLabel.TabIndex = 81;
		this.signalTypeLabel.Text = ResourceStrings.Resolve(323540193);
		this.mainLayoutPanel.SetColumnSpan(this.signalTypeComboBox, 2);
		this.signalTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.signalTypeComboBox.FormattingEnabled = true;
		this.signalTypeComboBox.Location = new Point(428, 23);
		this.signalTypeComboBox.Name = ResourceStrings.Resolve(323540210);
		this.signalTypeComboBox.Size = new Size(284, 20);
		this.signalTypeComboBox.TabIndex = 82;
		this.signalTypeComboBox.SelectedIndexChanged += new EventHandler(this.SignalTypeComboBoxSelectedIndexChanged);
		this.receiveToneOptionLabel.Anchor = AnchorStyles.Right;
		this.receiveToneOptionLabel.AutoSize = true;
		this.receiveToneOptionLabel.Location = new Point(57, 500);
		this.receiveToneOptionLabel.Name = ResourceStrings.Resolve(323540109);
		this.receiveToneOptionLabel.Size = new Size(53, 12);
		this.receiveToneOptionLabel.TabIndex = 83;
		this.receiveToneOptionLabel.Text = ResourceStrings.Resolve(323540126);
		this.receiveToneOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.receiveToneOptionComboBox.FormattingEnabled = true;
		this.receiveToneOptionComboBox.Location = new Point(116, 496);
		this.receiveToneOptionComboBox.Name = ResourceStrings.Resolve(323540143);
		this.receiveToneOptionComboBox.Size = new Size(200, 20);
		this.receiveToneOptionComboBox.TabIndex = 85;
		this.powerLabel.Anchor = AnchorStyles.Right;
		this.powerLabel.AutoSize = true;
		this.mainLayoutPanel.SetColumnSpan(this.powerLabel, 2);
		this.powerLabel.Location = new Point(345, 53);
		this.powerLabel.Name = ResourceStrings.Resolve(323540144);
		this.powerLabel.Size = new Size(77, 12);
		this.powerLabel.TabIndex = 0;
		this.powerLabel.Text = ResourceStrings.Resolve(323540047);
		this.mainLayoutPanel.SetColumnSpan(this.powerComboBox, 2);
		this.powerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.powerComboBox.FormattingEnabled = true;
		this.powerComboBox.Location = new Point(428, 49);
		this.powerComboBox.Name = ResourceStrings.Resolve(323540060);
		this.powerComboBox.Size = new Size(284, 20);
		this.powerComboBox.TabIndex = 0;
		this.scanListLabel.Anchor = AnchorStyles.Right;
		this.scanListLabel.AutoSize = true;
		this.mainLayoutPanel.SetColumnSpan(this.scanListLabel, 2);
		this.scanListLabel.Location = new Point(345, 79);
		this.scanListLabel.Name = ResourceStrings.Resolve(323540075);
		this.scanListLabel.Size = new Size(77, 12);
		this.scanListLabel.TabIndex = 0;
		this.scanListLabel.Text = ResourceStrings.Resolve(323539975);
		this.receiveModeLabel.Anchor = AnchorStyles.Right;
		this.receiveModeLabel.AutoSize = true;
		this.mainLayoutPanel.SetColumnSpan(this.receiveModeLabel, 2);
		this.receiveModeLabel.Location = new Point(339, 105);
		this.receiveModeLabel.Name = ResourceStrings.Resolve(323539988);
		this.receiveModeLabel.Size = new Size(83, 12);
		this.receiveModeLabel.TabIndex = 0;
		this.receiveModeLabel.Text = ResourceStrings.Resolve(323540005);
		this.transmitModeLabel.Anchor = AnchorStyles.Right;
		this.transmitModeLabel.AutoSize = true;
		this.mainLayoutPanel.SetColumnSpan(this.transmitModeLabel, 2);
		this.transmitModeLabel.Location = new Point(339, 131);
		this.transmitModeLabel.Name = ResourceStrings.Resolve(323540016);
		this.transmitModeLabel.Size = new Size(83, 12);
		this.transmitModeLabel.TabIndex = 0;
		this.transmitModeLabel.Text = ResourceStrings.Resolve(323540417);
		this.compatibleTypeLabel.Anchor = AnchorStyles.Right;
		this.compatibleTypeLabel.AutoSize = true;
		this.mainLayoutPanel.SetColumnSpan(this.compatibleTypeLabel, 2);
		this.compatibleTypeLabel.Location = new Point(333, 157);
		this.compatibleTypeLabel.Name = ResourceStrings.Resolve(323540444);
		this.compatibleTypeLabel.Size = new Size(89, 12);
		this.compatibleTypeLabel.TabIndex = 0;
		this.compatibleTypeLabel.Text = ResourceStrings.Resolve(323540456);
		this.mainLayoutPanel.SetColumnSpan(this.scanListComboBox, 2);
		this.scanListComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.scanListComboBox.FormattingEnabled = true;
		this.scanListComboBox.Location = new Point(428, 75);
		this.scanListComboBox.Name = ResourceStrings.Resolve(323540355);
		this.scanListComboBox.Size = new Size(284, 20);
		this.scanListComboBox.TabIndex = 0;
		this.mainLayoutPanel.SetColumnSpan(this.receiveModeComboBox, 2);
		this.receiveModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.receiveModeComboBox.FormattingEnabled = true;
		this.receiveModeComboBox.Location = new Point(428, 101);
		this.receiveModeComboBox.Name = ResourceStrings.Resolve(323540383);
		this.receiveModeComboBox.Size = new Size(284, 20);
		this.receiveModeComboBox.TabIndex = 0;
		this.mainLayoutPanel.SetColumnSpan(this.transmitModeComboBox, 2);
		this.transmitModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.transmitModeComboBox.FormattingEnabled = true;
		this.transmitModeComboBox.Location = new Point(428, 127);
		this.transmitModeComboBox.Name = ResourceStrings.Resolve(323540384);
		this.transmitModeComboBox.Size = new Size(284, 20);
		this.transmitModeComboBox.TabIndex = 0;
		this.mainLayoutPanel.SetColumnSpan(this.compatibleTypeComboBox, 2);
		this.compatibleTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.compatibleTypeComboBox.FormattingEnabled = true;
		this.compatibleTypeComboBox.Location = new Point(428, 153);
		this.compatibleTypeComboBox.Name = ResourceStrings.Resolve(323540401);
		this.compatibleTypeComboBox.Size = new Size(284, 20);
		this.compatibleTypeComboBox.TabIndex = 0;
		this.colorCodeLabel.Anchor = AnchorStyles.Right;
		this.colorCodeLabel.AutoSize = true;
		this.mainLayoutPanel.SetColumnSpan(this.colorCodeLabel, 2);
		this.colorCodeLabel.Location = new Point(381, 183);
		this.colorCodeLabel.Name = ResourceStrings.Resolve(323540301);
		this.colorCodeLabel.Size = new Size(41, 12);
		this.colorCodeLabel.TabIndex = 2;
		this.colorCodeLabel.Text = ResourceStrings.Resolve(323540314);
		this.colorCodeNumericUpDown.Arithmetic = false;
		this.mainLayoutPanel.SetColumnSpan(this.colorCodeNumericUpDown, 2);
		((Control)this.colorCodeNumericUpDown).Location = new Point(428, 179);
		((NumericUpDown)this.colorCodeNumericUpDown).Maximum = new decimal(new int[] { 15, 0, 0, 0 });
		this.colorCodeNumericUpDown.MaximumText = null;
		this.colorCodeNumericUpDown.MinimumText = null;
		((Control)this.colorCodeNumericUpDown).Name = ResourceStrings.Resolve(323540333);
		((Control)this.colorCodeNumericUpDown).Size = new Size(100, 21);
		((Control)this.colorCodeNumericUpDown).TabIndex = 3;
		this.squelchLabel.Anchor = AnchorStyles.Right;
		this.squelchLabel.AutoSize = true;
		this.mainLayoutPanel.SetColumnSpan(this.squelchLabel, 2);
		this.squelchLabel.Location = new Point(393, 289);
		this.squelchLabel.Name = ResourceStrings.Resolve(323540346);
		this.squelchLabel.Size = new Size(29, 12);
		this.squelchLabel.TabIndex = 68;
		this.squelchLabel.Text = ResourceStrings.Resolve(323540233);
		this.privacyLabel.Anchor = AnchorStyles.Right;
		this.privacyLabel.AutoSize = true;
		this.mainLayoutPanel.SetColumnSpan(this.privacyLabel, 2);
		this.privacyLabel.Location = new Point(369, 263);
		this.privacyLabel.Name = ResourceStrings.Resolve(323540254);
		this.privacyLabel.Size = new Size(53, 12);
		this.privacyLabel.TabIndex = 68;
		this.privacyLabel.Text = ResourceStrings.Resolve(323540270);
		this.mainLayoutPanel.SetColumnSpan(this.privacyComboBox, 2);
		this.privacyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.privacyComboBox.FormattingEnabled = true;
		this.privacyComboBox.Location = new Point(428, 259);
		this.privacyComboBox.Name = ResourceStrings.Resolve(323540287);
		this.privacyComboBox.Size = new Size(284, 20);
		this.privacyComboBox.TabIndex = 5;
		this.talkaroundCheckBox.Anchor = AnchorStyles.Right;
		this.talkaroundCheckBox.AutoSize = true;
		this.talkaroundCheckBox.CheckAlign = ContentAlignment.MiddleRight;
		this.mainLayoutPanel.SetColumnSpan(this.talkaroundCheckBox, 2);
		this.talkaroundCheckBox.Location = new Point(308, 312);
		this.talkaroundCheckBox.Name = ResourceStrings.Resolve(323540687);
		this.talkaroundCheckBox.Size = new Size(114, 16);
		this.talkaroundCheckBox.TabIndex = 8;
		this.talkaroundCheckBox.Text = ResourceStrings.Resolve(323540702);
		this.talkaroundCheckBox.UseVisualStyleBackColor = true;
		this.dataOptionCheckBox.Anchor = AnchorStyles.Right;
		this.dataOptionCheckBox.AutoSize = true;
		this.dataOptionCheckBox.CheckAlign = ContentAlignment.MiddleRight;
		this.mainLayoutPanel.SetColumnSpan(this.dataOptionCheckBox, 2);
		this.dataOptionCheckBox.Location = new Point(314, 334);
		this.dataOptionCheckBox.Name = ResourceStrings.Resolve(323540723);
		this.dataOptionCheckBox.Size = new Size(108, 16);
		this.dataOptionCheckBox.TabIndex = 8;
		this.dataOptionCheckBox.Text = ResourceStrings.Resolve(323540623);
		this.dataOptionCheckBox.UseVisualStyleBackColor = true;
		this.remoteCheckBox.Anchor = AnchorStyles.Right;
		this.remoteCheckBox.AutoSize = true;
		this.remoteCheckBox.CheckAlign = ContentAlignment.MiddleRight;
		this.mainLayoutPanel.SetColumnSpan(this.remoteCheckBox, 2);
		this.remoteCheckBox.Location = new Point(350, 378);
		this.remoteCheckBox.Name = ResourceStrings.Resolve(323540634);
		this.remoteCheckBox.Size = new Size(72, 16);
		this.remoteCheckBox.TabIndex = 8;
		this.remoteCheckBox.Text = ResourceStrings.Resolve(323540652);
		this.remoteCheckBox.UseVisualStyleBackColor = true;
		this.toneModeLabel.Anchor = AnchorStyles.Right;
		this.toneModeLabel.AutoSize = true;
		this.toneModeLabel.Location = new Point(57, 526);
		this.toneModeLabel.Name = ResourceStrings.Resolve(323540669);
		this.toneModeLabel.Size = new Size(53, 12);
		this.toneModeLabel.TabIndex = 73;
		this.toneModeLabel.Text = ResourceStrings.Resolve(323540554);
		this.toneModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.toneModeComboBox.FormattingEnabled = true;
		this.toneModeComboBox.Location = new Point(116, 522);
		this.toneModeComboBox.Name = ResourceStrings.Resolve(323540571);
		this.toneModeComboBox.Size = new Size(200, 20);
		this.toneModeComboBox.TabIndex = 2;
		this.levelModeLabel.Anchor = AnchorStyles.Right;
		this.levelModeLabel.AutoSize = true;
		this.mainLayoutPanel.SetColumnSpan(this.levelModeLabel, 2);
		this.levelModeLabel.Location = new Point(482, 500);
		this.levelModeLabel.Name = ResourceStrings.Resolve(323540584);
		this.levelModeLabel.Size = new Size(53, 12);
		this.levelModeLabel.TabIndex = 23;
		this.levelModeLabel.Text = ResourceStrings.Resolve(323540486);
		this.levelModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.levelModeComboBox.FormattingEnabled = true;
		this.levelModeComboBox.Location = new Point(541, 496);
		this.levelModeComboBox.Name = ResourceStrings.Resolve(323540503);
		this.levelModeComboBox.Size = new Size(171, 20);
		this.levelModeComboBox.TabIndex = 5;
		this.levelModeComboBox.SelectedIndexChanged += new EventHandler(this.LevelModeComboBoxSelectedIndexChanged);
		this.customLevelLabel.Anchor = AnchorStyles.Right;
		this.customLevelLabel.AutoSize = true;
		this.mainLayoutPanel.SetColumnSpan(this.customLevelLabel, 2);
		this.customLevelLabel.Location = new Point(422, 526);
		this.customLevelLabel.Name = ResourceStrings.Resolve(323540517);
		this.customLevelLabel.Size = new Size(113, 12);
		this.customLevelLabel.TabIndex = 21;
		this.customLevelLabel.Text = ResourceStrings.Resolve(323540529);
		this.customLevelNumericUpDown.Arithmetic = true;
		((Control)this.customLevelNumericUpDown).Location = new Point(541, 522);
		((NumericUpDown)this.customLevelNumericUpDown).Maximum = new decimal(new int[] { 50, 0, 0, 0 });
		this.customLevelNumericUpDown.MaximumText = null;
		((NumericUpDown)this.customLevelNumericUpDown).Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		this.customLevelNumericUpDown.MinimumText = null;
		((Control)this.customLevelNumericUpDown).Name = ResourceStrings.Resolve(323540936);
		((Control)this.customLevelNumericUpDown).Size = new Size(100, 21);
		((Control)this.customLevelNumericUpDown).TabIndex = 6;
		((NumericUpDown)this.customLevelNumericUpDown).Value = new decimal(new int[] { 15, 0, 0, 0 });
		this.transmitToneOptionLabel.Anchor = AnchorStyles.Right;
		this.transmitToneOptionLabel.AutoSize = true;
		this.mainLayoutPanel.SetColumnSpan(this.transmitToneOptionLabel, 2);
		this.transmitToneOptionLabel.Location = new Point(494, 575);
		this.transmitToneOptionLabel.Name = ResourceStrings.Resolve(323540966);
		this.transmitToneOptionLabel.Size = new Size(41, 12);
		this.transmitToneOptionLabel.TabIndex = 84;
		this.transmitToneOptionLabel.Text = ResourceStrings.Resolve(323540983);
		this.transmitToneOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.transmitToneOptionComboBox.FormattingEnabled = true;
		this.transmitToneOptionComboBox.Location = new Point(541, 571);
		this.transmitToneOptionComboBox.Name = ResourceStrings.Resolve(323540986);
		this.transmitToneOptionComboBox.Size = new Size(171, 20);
		this.transmitToneOptionComboBox.TabIndex = 86;
		this.tailCheckBox.Anchor = AnchorStyles.Right;
		this.tailCheckBox.AutoSize = true;
		this.tailCheckBox.CheckAlign = ContentAlignment.MiddleRight;
		this.mainLayoutPanel.SetColumnSpan(this.tailCheckBox, 2);
		this.tailCheckBox.Location = new Point(463, 549);
		this.tailCheckBox.Name = ResourceStrings.Resolve(323540875);
		this.tailCheckBox.Size = new Size(72, 16);
		this.tailCheckBox.TabIndex = 3;
		this.tailCheckBox.Text = ResourceStrings.Resolve(323540903);
		this.tailCheckBox.UseVisualStyleBackColor = true;
		this.rssiThresholdLabel.Anchor = AnchorStyles.Right;
		this.rssiThresholdLabel.AutoSize = true;
		this.mainLayoutPanel.SetColumnSpan(this.rssiThresholdLabel, 2);
		this.rssiThresholdLabel.Location = new Point(393, 210);
		this.rssiThresholdLabel.Name = ResourceStrings.Resolve(323540904);
		this.rssiThresholdLabel.Size = new Size(29, 12);
		this.rssiThresholdLabel.TabIndex = 2;
		this.rssiThresholdLabel.Text = ResourceStrings.Resolve(323540922);
		this.rssiThresholdNumericUpDown.Arithmetic = false;
		((Control)this.rssiThresholdNumericUpDown).Location = new Point(428, 206);
		((NumericUpDown)this.rssiThresholdNumericUpDown).Maximum = new decimal(new int[] { 40, 0, 0, int.MinValue });
		this.rssiThresholdNumericUpDown.MaximumText = null;
		((NumericUpDown)this.rssiThresholdNumericUpDown).Minimum = new decimal(new int[] { 130, 0, 0, int.MinValue });
		this.rssiThresholdNumericUpDown.MinimumText = null;
		((Control)this.rssiThresholdNumericUpDown).Name = ResourceStrings.Resolve(323540815);
		((Control)this.rssiThresholdNumericUpDown).Size = new Size(100, 21);
		((Control)this.rssiThresholdNumericUpDown).TabIndex = 3;
		((NumericUpDown)this.rssiThresholdNumericUpDown).Value = new decimal(new int[] { 40, 0, 0, int.MinValue });
		this.squelchNumericUpDown.Arithmetic = false;
		((Control)this.squelchNumericUpDown).Location = new Point(428, 285);
		((NumericUpDown)this.squelchNumericUpDown).Maximum = new decimal(new int[] { 15, 0, 0, 0 });
		this.squelchNumericUpDown.MaximumText = null;
		this.squelchNumericUpDown.MinimumText = null;
		((Control)this.squelchNumericUpDown).Name = ResourceStrings.Resolve(323540817);
		((Control)this.squelchNumericUpDown).Size = new Size(100, 21);
		((Control)this.squelchNumericUpDown).TabIndex = 3;
		this.systemOptionCheckBox.Anchor = AnchorStyles.Right;
		this.systemOptionCheckBox.AutoSize = true;
		this.systemOptionCheckBox.CheckAlign = ContentAlignment.MiddleRight;
		this.mainLayoutPanel.SetColumnSpan(this.systemOptionCheckBox, 2);
		this.systemOptionCheckBox.Location = new Point(314, 356);
		this.systemOptionCheckBox.Name = ResourceStrings.Resolve(323540836);
		this.systemOptionCheckBox.Size = new Size(108, 16);
		this.systemOptionCheckBox.TabIndex = 8;
		this.systemOptionCheckBox.Text = ResourceStrings.Resolve(323540850);
		this.systemOptionCheckBox.UseVisualStyleBackColor = true;
		this.extraOptionCheckBox.Anchor = AnchorStyles.Right;
		this.extraOptionCheckBox.AutoSize = true;
		this.extraOptionCheckBox.CheckAlign = ContentAlignment.MiddleRight;
		this.mainLayoutPanel.SetColumnSpan(this.extraOptionCheckBox, 2);
		this.extraOptionCheckBox.Location = new Point(350, 400);
		this.extraOptionCheckBox.Name = ResourceStrings.Resolve(323540749);
		this.extraOptionCheckBox.Size = new Size(72, 16);
		this.extraOptionCheckBox.TabIndex = 8;
		this.extraOptionCheckBox.Text = ResourceStrings.Resolve(323540760);
		this.extraOptionCheckBox.UseVisualStyleBackColor = true;
		this.mainLayoutPanel.SetColumnSpan(this.targetGroupBox, 2);
		this.targetGroupBox.Controls.Add(this.targetLayoutPanel);
		this.targetGroupBox.Dock = DockStyle.Fill;
		this.targetGroupBox.Location = new Point(3, 549);
		this.targetGroupBox.Name = ResourceStrings.Resolve(323540777);
		this.mainLayoutPanel.SetRowSpan(this.targetGroupBox, 3);
		this.targetGroupBox.Size = new Size(313, 154);
		this.targetGroupBox.TabIndex = 88;
		this.targetGroupBox.TabStop = false;
		this.targetGroupBox.Text = ResourceStrings.Resolve(323540792);
		this.targetLayoutPanel.ColumnCount = 2;
		this.targetLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.targetLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		this.targetLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		this.targetLayoutPanel.Controls.Add(this.targetTypeLabel, 0, 2);
		this.targetLayoutPanel.Controls.Add(this.targetLabel, 0, 3);
		this.targetLayoutPanel.Controls.Add(this.targetEnabledCheckBox, 0, 1);
		this.targetLayoutPanel.Controls.Add(this.targetTypeComboBox, 1, 2);
		this.targetLayoutPanel.Controls.Add(this.targetComboBox, 1, 3);
		this.targetLayoutPanel.Controls.Add(this.firstTargetOptionCheckBox, 0, 4);
		this.targetLayoutPanel.Controls.Add(this.secondTargetOptionCheckBox, 0, 5);
		this.targetLayoutPanel.Dock = DockStyle.Fill;
		this.targetLayoutPanel.Location = new Point(3, 17);
		this.targetLayoutPanel.Name = ResourceStrings.Resolve(323539149);
		this.targetLayoutPanel.RowCount = 7;
		this.targetLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
		this.targetLayoutPanel.RowStyles.Add(new RowStyle());
		this.targetLayoutPanel.RowStyles.Add(new RowStyle());
		this.targetLayoutPanel.RowStyles.Add(new RowStyle());
		this.targetLayoutPanel.RowStyles.Add(new RowStyle());
		this.targetLayoutPanel.RowStyles.Add(new RowStyle());
		this.targetLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.targetLayoutPanel.Size = new Size(307, 134);
		this.targetLayoutPanel.TabIndex = 87;
		this.targetTypeLabel.Anchor = AnchorStyles.Right;
		this.targetTypeLabel.AutoSize = true;
		this.targetTypeLabel.Location = new Point(46, 39);
		this.targetTypeLabel.Name = ResourceStrings.Resolve(323539173);
		this.targetTypeLabel.Size = new Size(53, 12);
		this.targetTypeLabel.TabIndex = 0;
		this.targetTypeLabel.Text = ResourceStrings.Resolve(323539184);
		this.targetLabel.Anchor = AnchorStyles.Right;
		this.targetLabel.AutoSize = true;
		this.targetLabel.Location = new Point(46, 65);
		this.targetLabel.Name = ResourceStrings.Resolve(323539073);
		this.targetLabel.Size = new Size(53, 12);
		this.targetLabel.TabIndex = 1;
		this.targetLabel.Text = ResourceStrings.Resolve(323539101);
		this.targetEnabledCheckBox.Anchor = AnchorStyles.Right;
		this.targetEnabledCheckBox.AutoSize = true;
		this.targetEnabledCheckBox.CheckAlign = ContentAlignment.MiddleRight;
		this.targetEnabledCheckBox.Location = new Point(51, 13);
		this.targetEnabledCheckBox.Name = ResourceStrings.Resolve(323539118);
		this.targetEnabledCheckBox.Size = new Size(48, 16);
		this.targetEnabledCheckBox.TabIndex = 2;
		this.targetEnabledCheckBox.Text = ResourceStrings.Resolve(323540792);
		this.targetEnabledCheckBox.UseVisualStyleBackColor = true;
		this.targetEnabledCheckBox.CheckedChanged += new EventHandler(this.TargetEnabledCheckBoxCheckedChanged);
		this.targetTypeComboBox.Dock = DockStyle.Fill;
		this.targetTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.targetTypeComboBox.FormattingEnabled = true;
		this.targetTypeComboBox.Location = new Point(105, 35);
		this.targetTypeComboBox.Name = ResourceStrings.Resolve(323539015);
		this.targetTypeComboBox.Size = new Size(199, 20);
		this.targetTypeComboBox.TabIndex = 3;
		this.targetTypeComboBox.SelectedIndexChanged += new EventHandler(this.TargetTypeComboBoxSelectedIndexChanged);
		this.targetComboBox.Dock = DockStyle.Fill;
		this.targetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.targetComboBox.FormattingEnabled = true;
		this.targetComboBox.Location = new Point(105, 61);
		this.targetComboBox.Name = ResourceStrings.Resolve(323539026);
		this.targetComboBox.Size = new Size(199, 20);
		this.targetComboBox.TabIndex = 4;
		this.firstTargetOptionCheckBox.Anchor = AnchorStyles.Right;
		this.firstTargetOptionCheckBox.AutoSize = true;
		this.firstTargetOptionCheckBox.CheckAlign = ContentAlignment.MiddleRight;
		this.firstTargetOptionCheckBox.Location = new Point(15, 87);
		this.firstTargetOptionCheckBox.Name = ResourceStrings.Resolve(323539054);
		this.firstTargetOptionCheckBox.Size = new Size(84, 16);
		this.firstTargetOptionCheckBox.TabIndex = 2;
		this.firstTargetOptionCheckBox.Text = ResourceStrings.Resolve(323539064);
		this.firstTargetOptionCheckBox.UseVisualStyleBackColor = true;
		this.secondTargetOptionCheckBox.Anchor = AnchorStyles.Right;
		this.secondTargetOptionCheckBox.AutoSize = true;
		this.secondTargetOptionCheckBox.CheckAlign = ContentAlignment.MiddleRight;
		this.secondTargetOptionCheckBox.Location = new Point(3, 109);
		this.secondTargetOptionCheckBox.Name = ResourceStrings.Resolve(323538967);
		this.secondTargetOptionCheckBox.Size = new Size(96, 16);
		this.secondTargetOptionCheckBox.TabIndex = 2;
		this.secondTargetOptionCheckBox.Text = ResourceStrings.Resolve(323538976);
		this.secondTargetOptionCheckBox.UseVisualStyleBackColor = true;
		this.titleLabel.BackColor = Color.Silver;
		this.titleLabel.Dock = DockStyle.Top;
		this.titleLabel.Font = new Font(ResourceStrings.Resolve(323542971), 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
		this.titleLabel.Location = new Point(0, 0);
		this.titleLabel.Name = ResourceStrings.Resolve(323542848);
		this.titleLabel.Size = new Size(715, 21);
		this.titleLabel.TabIndex = 0;
		this.titleLabel.Text = ResourceStrings.Resolve(323539005);
		this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.AutoScaleDimensions = new SizeF(6f, 12f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.AutoSize = true;
		this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		base.Controls.Add(this.mainLayoutPanel);
		base.Controls.Add(this.titleLabel);
		this.DoubleBuffered = true;
		base.Name = ResourceStrings.Resolve(323539394);
		base.Size = new Size(715, 747);
		this.Load += new EventHandler(this.ControlLoaded);
		this.Validated += new EventHandler(this.ControlValidated);
		this.mainLayoutPanel.ResumeLayout(false);
		this.mainLayoutPanel.PerformLayout();
		((ISupportInitialize)this.colorCodeNumericUpDown).EndInit();
		((ISupportInitialize)this.customLevelNumericUpDown).EndInit();
		((ISupportInitialize)this.rssiThresholdNumericUpDown).EndInit();
		((ISupportInitialize)this.squelchNumericUpDown).EndInit();
		this.targetGroupBox.ResumeLayout(false);
		this.targetLayoutPanel.ResumeLayout(false);
		this.targetLayoutPanel.PerformLayout();
		((ISupportInitialize)this.targetBindingSource).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
