/*
 * Runs a state machine that is loaded from an XML file and shows each of its visual states as a
 * page of UI controls. Two stack panels take turns: the next page is built in the hidden one and
 * slid in, and actualUiStackPanel tracks the one on screen. Input from Next, generated buttons,
 * the Action1 menu, barcode scans and configured keys goes through Move. For entry and scan
 * triggers, Move first validates the page and saves control values into the shared context through
 * output mappings, then asks the machine for the next state and repaints. Chooser buttons push
 * list controls, and InitControl writes the returned ItemContext into the matching field. Each
 * MenuContext starts a new run with a fresh context and a new validation object.
 */
namespace KCollect.Controls
{
    #region Using 

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using KCollect.ExceptionHandling;
    using KCollect.DataAccess;
    using KCollect.StateMachine;
    using Resco.UIElements;
    using JalmeTro.MobileForms.Common;
    using JalmeTro.MobileForms.Interfaces;
    using KCollect.Entities;
    using KCollect.Library.Helper;
    using KCollect.Context;
    using JalmeTro.MobileForms.Controls;
    using JalmeTro.MobileForms.Managers;
    using JalmeTro.MobileForms.Factories;
    using JalmeTro.MobileLibrary;
    using JalmeTro.MobileLibrary.Configuration;
    using log4net;

    #endregion

    /// <summary>
    /// Routes navigation buttons, barcode scans, beeper sounds and key presses, which arrive
    /// through its interfaces, to the state machine and its pages.
    /// </summary>
    public class StateMachineControl : UserControl, INavigationForm, IFormStyleControl, IScanControl, IBeeperControl, IKeyDownEvent
    {
        #region Constructor
        /// <summary>
        /// Registers this type with ControlFactory under the name in controlName and returns the
        /// factory's result.
        /// </summary>
        public static bool Register()
        {
            return ControlFactory.Register(controlName, typeof(StateMachineControl));
        }

        /// <summary>
        /// Loads the default form style, creates the first context, marks uiStackPanel1 as the
        /// panel on screen and builds validation over that context. InitContext must run before
        /// VisualValidation is constructed, because validation is built with the context.
        /// </summary>
        public StateMachineControl()
        {
            InitializeComponent();

            ControlStyle = XmlLoader.LoadConfiguration<FormStyles>("FormStyles").GetFormStyleByName("DefaultStyle");

            InitContext();

            actualUiStackPanel = uiStackPanel1;
            validation = new VisualValidation(context);

            //load advanced library with dictionary of function
            List<string> advancedAssemblies = Configuration.AppSettings["advancedAssemblies"].Split(',').ToList();
            // The advancedAssemblies setting is split on commas, so a value "X,Y" yields two
            // names, and validation loads its functions from each of them.
            validation.LoadFunctionsFromAssemblies(advancedAssemblies);
        }

        #endregion

        #region Properties

        public string PageCaption
        {
            get
            {
                return pageCaption;
            }
        }

        public string PageName
        {
            get
            {
                return controlName;
            }
        }
        public JalmeTro.MobileForms.Common.FormStyle ControlStyle { get; private set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Init navigation control
        /// </summary>
        /// <param name="context">Context</param>
        /// <returns>Result</returns>
        public bool InitControl(Context context)
        {
            // Returns true only after a MenuContext has loaded and started a machine. The
            // ItemContext path and every failure return false, and any exception is shown and
            // logged instead of being thrown.
            try
            {
                // A MenuContext starts a new run on a fresh context with a new SQL CE provider and
                // validation bound to it, before the starter's values are put into it.
                if (context is MenuContext)
                {
                    InitContext();
                    validation = new VisualValidation(this.context);
                    validation.LoadFunctionsFromAssemblies(Configuration.AppSettings["advancedAssemblies"].Split(',').ToList());
                }

                if (context.Parameters != null)
                {
                    // Starter parameters replace all earlier context values, so values from a
                    // previous run do not carry over. The ContainsKey check makes a repeated key
                    // overwrite the earlier value instead of throwing from Add.
                    this.context.ContextValues.Clear();
                    //pridani polozek ze starteru
                    foreach (KeyValuePair<string, string> c in context.Parameters)
                    {
                        if (this.context.ContextValues.ContainsKey(c.Key))
                            this.context.ContextValues[c.Key] = c.Value;
                        else
                            this.context.ContextValues.Add(c.Key, c.Value);
                    }
                }

                // A MenuContext loads the machine from the path given relative to the
                // configuration, and then applies the OnLoad transition.
                if (context is MenuContext)
                {
                    MenuContext ctx = context as MenuContext;
                    if (ctx != null)
                    {
                        // ctx.Parameter holds a path relative to the configuration, and it is
                        // resolved to an absolute path before loading.
                        string xmlFilePath = Configuration.GetAbsolutePathFromRelative(ctx.Parameter);
                        // The machine is built with the validation and action delegates of
                        // validation, so it must be loaded after validation has been rebuilt above
                        // for this run's context.
                        Machine = JalmeTro.MobileForms.StateMachine.LoadFromXml<VisualStateMachine>(xmlFilePath, validation.ValidationFunction, validation.ActionFunction);

                        // A null machine is reported to the user and to the log, and the control
                        // is left without a machine.
                        if (Machine == null)
                        {
                            MessageBoxWrapper.Show("Nepodařilo se načíst soubor se stavovým automatem.");
                            logger.Error("Nepodařilo se načíst soubor se stavovým automatem.");

                            return false;
                        }

                        // Beeps raised by the machine are passed on to this control's own
                        // PlaySound subscribers through VisualStateMachine_PlaySound.
                        Machine.PlaySound += new EventHandler<JalmeTro.MobileForms.Common.BeeperEventArgs>(VisualStateMachine_PlaySound);
                        //nacteni action functions pro stavovy automat z konfigu
                        Machine.LoadCustomActions(Configuration.AppSettings["advancedAssemblies"].Split(',').ToList());

                        //inicializace stavoveho automatu
                        Machine.NextState(JalmeTro.MobileForms.ActivationCondition.AutoActivate, ref this.context);
                        actualUiStackPanel.Focus();
                        // Builds the first page from the state reached by the AutoActivate step.
                        // The page goes into the hidden panel, and actualUiStackPanel switches to
                        // it.
                        RepaintVisualComponents(Machine.CurrentVisualState);

                        return true;
                    }
                }
                else
                {
                    // An ItemContext arrives back from one of the chooser lists. Only its non-null
                    // header, item and code book item replace the values already in the context.
                    if (context is KCollect.Context.ItemContext)
                    {
                        KCollect.Context.ItemContext ctx = context as KCollect.Context.ItemContext;

                        if (ctx != null)
                        {
                            if (ctx.Header != null)
                            {
                                this.context.CurrentHeader = ctx.Header;
                            }
                            if (ctx.Item != null)
                            {
                                this.context.CurrentItem = ctx.Item;
                            }
                            if (ctx.CodeBookItem != null)
                            {
                                this.context.FoundCodeBookItem = ctx.CodeBookItem;
                            }
                            // Finds the grid panel whose Tag, set to the visual item index when
                            // the page was built, equals the mapping's VisualItemIndex. It then
                            // reformats each text box in that panel from the updated context and
                            // focuses it. Example: a choice made for item 3 refills only the grid
                            // tagged 3.
                            foreach (UIElement item in actualUiStackPanel.Children)
                            {
                                if (item is UIGridPanel)
                                {
                                    if (item.Tag is int)
                                        if ((int)item.Tag == ctx.Mapping.VisualItemIndex)
                                        {
                                            foreach (UIControl element in ((UIGridPanel)item).Children)
                                            {
                                                if (element is UITextBox)
                                                {
                                                    ((UITextBox)element).Text = VisualItemHelper.FormatData(element.Text, this.context, ctx.Mapping);
                                                    ((UITextBox)element).Focus();
                                                }
                                            }
                                        }
                                }
                            }
                        }
                    }
                }

                // Reached by the ItemContext path and by any other context type, and nothing is
                // started.
                return false;
            }
            catch (Exception ex)
            {
                MessageBoxWrapper.Show("Nepodařilo se načíst soubor se stavovým automatem.");
                logger.Error("Nepodařilo se načíst soubor se stavovým automatem." + ex);

                return false;
            }
        }

        /// <summary>
        /// Clear all control data, when leave control
        /// </summary>
        public void ClearControl()
        {
        }

        /// <summary>
        /// Handle keyboard button pressed
        /// </summary>
        /// <param name="button">Pressed button</param>
        public void ButtonPressed(ControlButton button)
        {
            switch (button)
            {
                case ControlButton.Back:
                    {
                        // Back pops this control off the navigation stack without saving the page.
                        NavigationManager.PopControl();

                        break;
                    }
                case ControlButton.Action1:
                    {
                        // Action1 shows the manual transitions of the current page as a list. When
                        // the state has no ManualActivate transitions, the list is empty and
                        // nothing is shown.
                        if (transitions.Count > 0)
                        {
                            int? selectedIndex = MessageBoxWrapper.ShowList("Menu", "Menu", transitions.ToArray());

                            // The last entry is the closing item appended during repaint. The test
                            // selectedIndex < Count - 1 therefore treats that entry, a cancel
                            // (null) and a negative index as closing without moving. Example: for
                            // ["A","B",close], indexes 0 and 1 move and index 2 does not.
                            if (selectedIndex != null && selectedIndex >= 0 && selectedIndex < transitions.Count - 1)
                            {
                                // The chosen label reaches the machine through context.Parameter.
                                // ManualActivate moves without saving or validating the page.
                                context.Parameter = transitions[selectedIndex.Value];
                                Move(JalmeTro.MobileForms.ActivationCondition.ManualActivate);
                            }
                        }
                        break;
                    }
                case ControlButton.Next:
                    {
                        try
                        {
                            //pokud nemame prvek, kam jde focus, tak zkus potvrdit stav automatu
                            if (lastFocusableControl == null || lastFocusableControl.Focused || actualUiStackPanel.Focused)
                            {
                                // Next commits the page when focus has nowhere further to go:
                                // there is no focusable item, focus is already on the last one, or
                                // focus is on the panel itself. Move then validates, saves and
                                // advances.
                                Move(JalmeTro.MobileForms.ActivationCondition.EnterValue);
                            }
                            else
                            {
                                // Otherwise focus moves to the first non-label child after the one
                                // holding focus. A focused text box inside a panel counts as that
                                // panel holding focus.
                                Boolean end = false;
                                foreach (UIControl control in actualUiStackPanel.Children)
                                {
                                    // end is set once the focused child has been passed. Example:
                                    // for children Label, TextBox A (focused), Label, TextBox B, A
                                    // sets end, the Label is skipped and B gets focus. For a
                                    // panel, its first text box is focused before the panel
                                    // itself.
                                    if (end)
                                        if (!(control is UILabel))
                                        {
                                            if (control is UIPanel)
                                            {
                                                foreach (UIControl textBox in (control as UIPanel).Children)
                                                {
                                                    if (textBox is UITextBox)
                                                    {
                                                        textBox.Focus();
                                                        break;
                                                    }
                                                }
                                            }
                                            control.Focus();
                                            break;
                                        }
                                    if (control.Focused)
                                        end = true;
                                    else if (control is UIPanel)
                                    {
                                        foreach (UIControl c in (control as UIPanel).Children)
                                        {
                                            if (c != null && c.Focused)
                                                end = true;
                                        }
                                    }
                                }

                                // When no child held focus, focus goes to the first child.
                                if (!end)
                                    actualUiStackPanel.Children[0].Focus();
                            }
                        }
                        catch (ValidationException ex)
                        {
                            // ValidationException messages are shown as they are, while other
                            // exceptions show a generic message. Both are logged, and the page
                            // stays as it was.
                            MessageBoxWrapper.Show(ex.Message);
                            logger.Error(ex);
                        }
                        catch (Exception ex)
                        {
                            MessageBoxWrapper.Show("Přechod do dalšího stavu se nepodařil.");
                            logger.Error(ex);
                        }

                        break;
                    }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Save data from control to context
        /// </summary>
        /// <param name="state">Current visual state with mapping</param>
        /// <returns>Result</returns>
        private bool SaveDataFromVisualComponents(VisualState state)
        {
            // Walks the shown page's children in order and, for each one, takes the output
            // mappings whose VisualItemIndex equals the control's Tag, which is set to the item
            // index during repaint. Validation and saving alternate mapping by mapping. If a later
            // control fails validation, the values of earlier controls are already written to the
            // context when the method returns false.
            foreach (UIControl control in actualUiStackPanel.Children)
            {
                var mapping = state.OutputMapping.OfType<VisualMapping>().Where(a => a.VisualItemIndex == (int)control.Tag);

                foreach (VisualMapping map in mapping)
                {
                    //provedeni validace
                    if (!String.IsNullOrEmpty(map.ValidationName))
                    {
                        // For a grid panel every text box is validated, and the first non-empty
                        // error message is shown and stops the save.
                        if (control is UIGridPanel)
                        {
                            foreach (UIControl textBox in (control as UIGridPanel).Children)
                            {
                                if (textBox is UITextBox)
                                {
                                    // A null or empty result from ItemValidationFunction means the
                                    // value is valid; any other result is the message to show.
                                    string t = validation.ItemValidationFunction(map.ValidationName, map.ValidationParameter, textBox.Text, map.Type);
                                    if (!String.IsNullOrEmpty(t))
                                    {
                                        MessageBoxWrapper.Show(t);
                                        return false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            string error = validation.ItemValidationFunction(map.ValidationName, map.ValidationParameter, control.Text, map.Type);
                            if (!String.IsNullOrEmpty(error))
                            {
                                MessageBoxWrapper.Show(error);
                                return false;
                            }
                        }
                    }

                    // A combo box saves its SelectedValue. With no entry selected it saves
                    // nothing, so the mapped context value keeps its earlier content.
                    if (control is UIComboBox)
                    {
                        if ((control as UIComboBox).SelectedValue != null)
                        {
                            map.SaveDataToMapping(ref context, (control as UIComboBox).SelectedValue);
                        }
                    }
                    else
                    {
                        // Each text box in a grid panel is saved through the same mapping. The
                        // continue skips the plain Text save, which would otherwise store the
                        // panel's own Text.
                        if (control is UIGridPanel)
                        {
                            foreach (UIControl textBox in (control as UIGridPanel).Children)
                            {
                                if (textBox is UITextBox)
                                {
                                    map.SaveDataToMapping(ref context, textBox.Text);
                                }
                            }
                            continue;
                        }
                        map.SaveDataToMapping(ref context, control.Text);
                    }
                }
            }

            ResumeLayout(false);
            return true;
        }

        /// <summary>
        /// Builds the new page into whichever panel is hidden and points actualUiStackPanel at it,
        /// so the two panels alternate on each repaint.
        /// </summary>
        private void RepaintVisualComponents(VisualState state)
        {
            if (this.actualUiStackPanel == this.uiStackPanel1)
            {
                RepaintUILayoutComponents(state, this.uiStackPanel1, this.uiStackPanel2);
                this.actualUiStackPanel = this.uiStackPanel2;
            }
            else
            {
                RepaintUILayoutComponents(state, this.uiStackPanel2, this.uiStackPanel1);
                this.actualUiStackPanel = this.uiStackPanel1;
            }
        }

        /// <summary>
        /// panel1 is the panel on screen and panel2 is the hidden one that receives the new page.
        /// Steps: clear panel2, build one control per visual item in Index order and fill it from
        /// the input mappings, slide panel2 in over panel1, clear panel1, focus the first editable
        /// control, and rebuild the manual transition menu. A null state leaves everything
        /// unchanged.
        /// </summary>
        private void RepaintUILayoutComponents(VisualState state, UIStackPanel panel1, UIStackPanel panel2)
        {
            if (state != null)
            {
                // focus collects the first text box or combo box to focus after the swap.
                // lastFocusableControl is reset, so on a page without focusable items it stays
                // null and Next commits at once.
                UIControl focus = null;
                this.lastFocusableControl = null;

                ResumeLayout(false);
                uiElementPanelControl.ResumeLayout(false);

                //odregistrovani eventu
                foreach (UIButton button in panel2.Children)
                {
                    // Click handlers are removed from the hidden panel's old children before those
                    // children are cleared.
                    button.Click -= StateMachineControl_Click;
                }
                panel2.Children.Clear();

                //nektere weby nefunguji dobre, pokud jde o combobox, pak ho zavoram drive nez se zobrazi dalsi UIStackPanel
                foreach (UIComboBox comboBox in panel1.Children.OfType<UIComboBox>().Where(a => a.DroppedDown))
                {
                    comboBox.DroppedDown = false;
                }
                panel1.Focus();

                // Each item's Index also becomes its control's Tag and TabIndex.
                // SaveDataFromVisualComponents and InitControl use that Tag as the key that
                // matches controls to mappings.
                foreach (VisualItem item in state.VisualItems.OrderBy(a => a.Index))
                {
                    UIControl control = VisualItemHelper.GenerateUIControl(item);
                    control.Tag = item.Index;
                    control.TabIndex = item.Index;
                    // Info items never take focus. For a grid panel only its first text box
                    // counts. Because the field is overwritten on each item, lastFocusableControl
                    // ends up as the last focusable item on the page.
                    if (item.VisualType != VisualType.Label)
                    {
                        //uchova aktualné focusable control
                        if (control is UIGridPanel)
                        {
                            // Only the first text box of a grid panel is considered. It becomes
                            // lastFocusableControl and, if nothing was chosen yet, the initial
                            // focus.
                            foreach (UIControl par in (control as UIGridPanel).Children)
                            {
                                if (par is UITextBox)
                                {
                                    lastFocusableControl = par;
                                    if (focus != null)
                                        break;
                                    else
                                        focus = par;
                                    break;
                                }
                            }
                        }
                        else
                            lastFocusableControl = control;
                    }

                    //registrace eventu pro button
                    if (item.VisualType == VisualType.Button)
                    {
                        (control as UIButton).Click += new UIMouseEventHandler(StateMachineControl_Click);
                    }

                    //naplneni dat z mapovani
                    VisualMapping map = state.InputMapping.OfType<VisualMapping>().Where(a => a.VisualItemIndex == item.Index).FirstOrDefault();
                    // Only the first input mapping found for an item index is used, and an item
                    // without one keeps the text it was generated with.
                    if (map != null)
                    {
                        // A combo box with a ComboBoxMapping lists all code book items of the
                        // mapping's Type, takes its display and value members from the mapping,
                        // and shows the mapped context value as its text.
                        if (control is UIComboBox && map is ComboBoxMapping)
                        {
                            (control as UIComboBox).DataSource = context.Repository.GetAllCodeBookItems(map.Type).ToList();
                            (control as UIComboBox).DisplayMember = (map as ComboBoxMapping).ComboBoxDisplayMember;
                            (control as UIComboBox).ValueMember = (map as ComboBoxMapping).ComboBoxValueMember;
                            (control as UIComboBox).Text = map.GetDataFromMapping(context);
                        }
                        else
                        {
                            if (control is UIGridPanel)
                            {
                                foreach (UIControl par in (control as UIGridPanel).Children)
                                {
                                    // Buttons inside a grid panel get the chooser handler that
                                    // matches the item's visual type and carry the mapping in Tag,
                                    // from which the handlers read it back. Other visual types get
                                    // no handler but still get the Tag.
                                    if (par is UIButton)
                                    {
                                        switch (item.VisualType)
                                        {
                                            case VisualType.CodeBookChoose:
                                                (par as UIButton).Click += new UIMouseEventHandler(codeBookChooseButton_Click);
                                                break;
                                            case VisualType.ItemChoose:
                                                (par as UIButton).Click += new UIMouseEventHandler(itemChooseButton_Click);
                                                break;
                                            case VisualType.HeaderChoose:
                                                (par as UIButton).Click += new UIMouseEventHandler(headerChooseButton_Click);
                                                break;
                                        }
                                        (par as UIButton).Tag = map;
                                    }
                                }
                            }
                            else
                            {
                                if (control is UILabel)
                                {
                                    // Label text is formatted from the context, word-wrapped to
                                    // the control's width and joined with CRLF, with no line break
                                    // after the last line. Example: wrapped lines ["abc","de"]
                                    // give "abc\r\nde".
                                    StringBuilder line = new StringBuilder();

                                    // The Graphics object is used only to measure text, and it is
                                    // disposed when the enclosing block ends.
                                    using var graphics = this.CreateGraphics();
                                    List<String> list = Helper.GetWordwrapped(VisualItemHelper.FormatData(control.Text, context, map), graphics, control.Font, this.Width);
                                    foreach (string l in list)
                                    {
                                        if (l == list.Last())
                                            line.Append(l);
                                        else
                                            line.AppendFormat("{0}\r\n", l);
                                    }
                                    control.Text = line.ToString();
                                }
                                else
                                {
                                    // Other controls get their text formatted from the context
                                    // through the mapping, using the control's current text as the
                                    // input.
                                    control.Text = VisualItemHelper.FormatData(control.Text, context, map);
                                }
                            }
                        }
                    }

                    // Every control gets the same margin and is appended, so the panel order
                    // matches Index order.
                    control.Margin = new Thickness(5, 0);
                    panel2.Children.Add(control);
                    // If no grid text box was picked earlier, the first plain text box or combo
                    // box becomes the initial focus.
                    if (focus == null)
                    {
                        if (control is UITextBox || control is UIComboBox)
                            focus = control;
                    }
                }

                // Without an AnimationDuration setting the default slide is used. Otherwise the
                // setting is parsed as an unsigned duration with a linear curve, and a value that
                // cannot be parsed falls back to the default slide.
                if (String.IsNullOrEmpty(Configuration.AppSettings["AnimationDuration"]))
                    UIAnimation.Exchange(panel1, panel2, AnimationEffect.SlideFromRight);
                else
                {
                    try
                    {
                        UIAnimation.Exchange(panel1, panel2, AnimationEffect.SlideFromRight, new Resco.UIElements.Effects.LinearFunc(1f, 1f), uint.Parse(Configuration.AppSettings["AnimationDuration"]));
                    }
                    catch
                    {
                        UIAnimation.Exchange(panel1, panel2, AnimationEffect.SlideFromRight);
                    }
                }

                // After the exchange the old panel is emptied, so only the new page holds
                // controls.
                panel1.Children.Clear();
                uiElementPanelControl.ResumeLayout(false);
                ResumeLayout(false);
                // When the page has no text box or combo box, no focus is set here.
                if (focus != null)
                    focus.Focus();
                Invalidate();

                //nacitani funkcnich klaves stavoveho
                transitions.Clear();
                // The Action1 menu is rebuilt from the new state's ManualActivate transitions,
                // using each ValidationParameter as a label, so menu indexes match indexes in
                // transitions.
                foreach (VisualTransition trans in state.Transitions)
                {
                    if (trans.ActivationCondition == JalmeTro.MobileForms.ActivationCondition.ManualActivate)
                    {
                        transitions.Add(trans.ValidationParameter);
                    }
                }
                // The closing entry is added last, and only when there is at least one transition,
                // which is why ButtonPressed does not move on index Count - 1.
                if (transitions.Count > 0)
                    transitions.Add("Zavřít");
            }
        }

        /// <summary>
        /// A generated button sends its caption as context.Parameter and moves with EnterValue, so
        /// the page is validated and saved before the transition.
        /// </summary>
        private void StateMachineControl_Click(object sender, UIMouseEventArgs e)
        {
            context.Parameter = ((UIButton)sender).Text;
            Move(JalmeTro.MobileForms.ActivationCondition.EnterValue);
        }

        /// <summary>
        /// Opens the code book list for the mapping stored in the button's Tag. InitControl writes
        /// an ItemContext carrying this mapping back into the grid with the mapping's
        /// VisualItemIndex.
        /// </summary>
        private void codeBookChooseButton_Click(object sender, UIMouseEventArgs e)
        {
            UIButton but = sender as UIButton;
            if (but != null)
            {
                VisualMapping mapping = but.Tag as VisualMapping;
                if (mapping != null)
                {
                    NavigationManager.PushControl("codeBookListControl", new KCollect.Context.ItemContext { Mapping = mapping });
                }
            }
        }

        private void itemChooseButton_Click(object sender, UIMouseEventArgs e)
        {
            UIButton but = sender as UIButton;
            if (but != null)
            {
                VisualMapping mapping = but.Tag as VisualMapping;
                if (mapping != null)
                {
                    // The item list is filtered by the current header's Id, so a header must be in
                    // the context before this button is used.
                    NavigationManager.PushControl("itemListControl", new KCollect.Context.ItemContext { IdHeader = context.CurrentHeader.Id, Type = mapping.Type, Mapping = mapping });
                }
            }
        }

        private void headerChooseButton_Click(object sender, UIMouseEventArgs e)
        {
            UIButton but = sender as UIButton;
            if (but != null)
            {
                VisualMapping mapping = but.Tag as VisualMapping;
                if (mapping != null)
                {
                    // The header list gets only the mapping's Type and the mapping itself.
                    NavigationManager.PushControl("headerListControl", new KCollect.Context.ItemContext { Type = mapping.Type, Mapping = mapping });
                }
            }
        }

        /// <summary>
        /// Middleware function for move between state, execuete only if fucntion in validation section is success
        /// </summary>
        /// <param name="activationCondition">Activation condition</param>
        /// <returns>Result</returns>
        private bool Move(JalmeTro.MobileForms.ActivationCondition activationCondition)
        {
            // ManualActivate and KeyActivate move without touching the page. EnterValue, Scanner
            // and other conditions first run SaveDataFromVisualComponents, and a validation
            // failure there blocks the move. Example: Next on a page with a field that fails
            // validation shows the message and returns false without calling NextState.
            if (activationCondition == JalmeTro.MobileForms.ActivationCondition.ManualActivate || activationCondition == JalmeTro.MobileForms.ActivationCondition.KeyActivate
                || SaveDataFromVisualComponents(Machine.CurrentVisualState))
            {
                // The context is passed by ref, so the machine can update or replace it.
                bool moved = Machine.NextState(activationCondition, ref context);
                if (moved)
                {
                    // The page is rebuilt only when the machine changed state; otherwise the
                    // current controls keep their input.
                    RepaintVisualComponents(Machine.CurrentVisualState);
                }
                return moved;
            }
            return false;
        }

        #endregion

        #region Scan support
        /// <summary>
        /// Holds the handlers added and removed through ScanStatusEvent.
        /// </summary>
        JalmeTro.MobileForms.Interfaces.ScanStatusHandler scanStatusHandler;
        /// <summary>
        /// Scanning is reported as enabled from the start.
        /// </summary>
        public JalmeTro.MobileForms.Interfaces.ScanStatus InitStatus
        {
            get { return JalmeTro.MobileForms.Interfaces.ScanStatus.enabled; }
        }

        /// <summary>
        /// Writes the barcode into the first text box, standalone or inside a grid panel, that has
        /// focus or is disabled. It then moves with Scanner if the current state has such a
        /// transition. Only one box receives the value, and the status returned is enabled in every
        /// case.
        /// </summary>
        public JalmeTro.MobileForms.Interfaces.ScanStatus ScanEvent(BarcodeScannerEventArgs data)
        {
            //pokud ma formular pole s focusem
            foreach (UIControl control in actualUiStackPanel.Children)
            {
                if (control is UITextBox)
                {
                    // Disabled text boxes also take the scanned value.
                    if (control.Focused || !control.Enabled)
                    {
                        control.Text = data.Data.Value;

                        // Move with Scanner validates and saves the page first, including the
                        // value just written.
                        if (Machine.CurrentState.Transitions.Where(a => a.ActivationCondition == JalmeTro.MobileForms.ActivationCondition.Scanner).Count() > 0)
                        {
                            Move(JalmeTro.MobileForms.ActivationCondition.Scanner);
                        }

                        break;
                    }
                }
                if (control is UIGridPanel)
                {
                    Boolean scan = false;
                    foreach (UIControl c in (control as UIGridPanel).Children)
                    {
                        if (c is UITextBox)
                        {
                            if (c.Focused || !c.Enabled)
                            {
                                c.Text = data.Data.Value;

                                if (Machine.CurrentState.Transitions.Where(a => a.ActivationCondition == JalmeTro.MobileForms.ActivationCondition.Scanner).Count() > 0)
                                {
                                    Move(JalmeTro.MobileForms.ActivationCondition.Scanner);
                                }
                                scan = true;
                                break;

                            }
                        }
                    }
                    // scan stops the outer loop once a box inside this grid has taken the value.
                    if (scan)
                        break;
                }
            }
            return JalmeTro.MobileForms.Interfaces.ScanStatus.enabled;
        }

        /// <summary>
        /// Event handler for scan
        /// </summary>
        public event JalmeTro.MobileForms.Interfaces.ScanStatusHandler ScanStatusEvent
        {
            // Subscriptions are changed under a lock on this control, as they are for PlaySound.
            add
            {
                lock (this)
                    scanStatusHandler += value;
            }
            remove
            {
                lock (this)
                    scanStatusHandler -= value;
            }
        }
        #endregion

        #region Beeper

        /// <summary>
        /// Subscribers to this control's PlaySound, to which VisualStateMachine_PlaySound forwards
        /// the machine's beeps.
        /// </summary>
        private EventHandler<BeeperEventArgs> playSoundHandler;
        public event EventHandler<BeeperEventArgs> PlaySound
        {
            add
            {
                lock (this)
                    playSoundHandler += value;
            }
            remove
            {
                lock (this)
                    playSoundHandler -= value;
            }
        }

        /// <summary>
        /// Handles the machine's PlaySound and passes the original sender and arguments on. It does
        /// nothing when there are no subscribers.
        /// </summary>
        void VisualStateMachine_PlaySound(object sender, JalmeTro.MobileForms.Common.BeeperEventArgs e)
        {
            if (playSoundHandler != null)
                playSoundHandler(sender, e);
        }
        #endregion

        #region IKeyDown
        /// <summary>
        /// Moves with KeyActivate when the current state has a KeyActivate transition whose
        /// ValidationParameter names the pressed key. The key name goes into context.Parameter, and
        /// the page is not saved for key moves.
        /// </summary>
        public void IKeyDownEvent_KeyDown(object sender, KeyEventArgs e)
        {
            // ValidationParameter is parsed case-insensitively as a Keys name, so "f2" matches
            // Keys.F2. Enum.Parse throws for a name that is not a Keys member, and SingleOrDefault
            // throws when two transitions match the same key.
            if (Machine.CurrentState.Transitions.SingleOrDefault(a => a.ActivationCondition == JalmeTro.MobileForms.ActivationCondition.KeyActivate
                && (e.KeyCode == (Keys)Enum.Parse(typeof(Keys), a.ValidationParameter, true)
                )) != null)
            {
                context.Parameter = e.KeyCode.ToString();
                Move(JalmeTro.MobileForms.ActivationCondition.KeyActivate);
            }
        }
        #endregion

        #region Component designer

        /// <summary>
        /// The panel on screen; the other panel is where the next page is built.
        /// </summary>
        private UIStackPanel actualUiStackPanel;
        private UIStackPanel uiStackPanel2;
        private UIStackPanel uiStackPanel1;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl;
        private static readonly string controlName = "stateMachineControl";
        private static readonly string pageCaption = "Stavový automat";
        /// <summary>
        /// The last focusable item of the shown page, or null. Next commits the page when focus is
        /// on it.
        /// </summary>
        private Resco.UIElements.UIControl lastFocusableControl;
        private KCollect.StateMachine.VisualValidation validation;
        /// <summary>
        /// Null until a MenuContext loads a machine.
        /// </summary>
        private VisualStateMachine Machine { get; set; }
        /// <summary>
        /// Shared by the machine, validation and the mappings, passed by ref, and replaced by
        /// InitContext for each MenuContext run.
        /// </summary>
        private KCollect.Context.VisualStateContext context;
        /// <summary>
        /// Labels of the Action1 menu for the shown state; when the list is not empty, its last
        /// entry is the closing item.
        /// </summary>
        private List<string> transitions = new List<string>();
        private static ILog logger = JalmeTro.MobileForms.Managers.Logging.GetLogger(typeof(StateMachineControl));

        /// <summary>
        /// Both panels use this handler, so focus given to a panel moves on to the page's last
        /// focusable control when there is one.
        /// </summary>
        private void uiStackPanel1_GotFocus(object sender, EventArgs e)
        {
            if (lastFocusableControl != null)
                lastFocusableControl.Focus();
        }

        /// <summary>
        /// Creates a fresh context on a new SQL CE provider built from the configured connection
        /// string, with an empty Parameters dictionary. Both callers build a new VisualValidation
        /// over the new context right after this call.
        /// </summary>
        private void InitContext()
        {
            context = new KCollect.Context.VisualStateContext(new SQLCEDataProvider(Configuration.GetConnectionString()));
            context.Parameters = new Dictionary<string, string>();

        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer container when disposing, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates both stack panels with the same stretched layout and size inside one element
        /// panel that fills the control, and gives both the same GotFocus handler. Layout stays
        /// suspended while the properties are set and is resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiStackPanel2 = new Resco.UIElements.UIStackPanel();
            this.uiStackPanel1 = new Resco.UIElements.UIStackPanel();
            this.uiElementPanelControl = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiStackPanel2
            // 
            this.uiStackPanel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uiStackPanel2.IsFocusable = true;
            this.uiStackPanel2.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Stretch, Resco.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 306, 280);
            this.uiStackPanel2.Name = "uiStackPanel2";
            this.uiStackPanel2.GotFocus += new System.EventHandler(this.uiStackPanel1_GotFocus);
            // 
            // uiStackPanel1
            // 
            this.uiStackPanel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uiStackPanel1.IsFocusable = true;
            this.uiStackPanel1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Stretch, Resco.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 306, 280);
            this.uiStackPanel1.Name = "uiStackPanel1";
            this.uiStackPanel1.TabIndex = 1;
            this.uiStackPanel1.GotFocus += new System.EventHandler(this.uiStackPanel1_GotFocus);
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.Children.Add(this.uiStackPanel2);
            this.uiElementPanelControl.Children.Add(this.uiStackPanel1);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(306, 280);
            // 
            // StateMachineControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.uiElementPanelControl);
            this.Name = "StateMachineControl";
            this.Size = new System.Drawing.Size(306, 280);
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
