/*
 * Fills the analogue set-point page with values for two analogue inputs and prepares the item
 * lists of its drop-downs. Each input has five monitors and a four-value scaling block.
 * LoadInitialValues reads either the default values or the current values from
 * SessionData.DeraggerSetting into locals, chosen by its flag. It then writes the numbers into
 * masked text boxes and passes the selector numbers to SetTriggerCombo, SetActionCombo and
 * SetRawScaledCombo. The Initialize...Combos methods clear and refill ten combo boxes of each
 * kind, so calling them again leaves the same items. Every method runs inside a try block whose
 * catch is empty, so a failure part-way returns quietly with whatever was already set.
 */
using System;
using System.Windows.Forms;
using DeraggerSoftware.Classes;
namespace DeraggerSoftware
{
   public partial class Analogues:UserControl
    {
        /// <summary>
        /// Loads one complete snapshot, defaults when bLoadDefaults is true and stored values
        /// otherwise, into the AN01 and AN02 controls and the analogue enable check box. AN01 is
        /// read and shown in full before AN02 is read. If any read or write throws, the empty catch
        /// ends the method at that point. For example, a failure while reading AN02 leaves every
        /// AN01 control and the check box updated and every AN02 control showing its old contents.
        /// </summary>
        private void LoadInitialValues(bool bLoadDefaults)
        {
            // The whole load shares one handler, so a single failing property or control stops all
            // steps after it rather than just the one value.
            try
            {
                //  AN01 SetPoints
                int iAN01SP01 = 0;
                // Each monitor needs five values: set point, debounce, trigger, action and a
                // raw-or-scaled choice. Monitors run from 01 to 05. Both branches below assign
                // every one of these locals before any is shown, so the zero initialisers are
                // never displayed; they only satisfy definite assignment.
                int iAN01Debounce01 = 0;
                int iAN01Trigger01 = 0;
                int iAN01Action01 = 0;
                int iAN01RS01 = 0;
                int iAN01SP02 = 0;
                int iAN01Debounce02 = 0;
                int iAN01Trigger02 = 0;
                int iAN01Action02 = 0;
                int iAN01RS02 = 0;
                int iAN01SP03 = 0;
                int iAN01Debounce03 = 0;
                int iAN01Trigger03 = 0;
                int iAN01Action03 = 0;
                int iAN01RS03 = 0;
                int iAN01SP04 = 0;
                int iAN01Debounce04 = 0;
                int iAN01Trigger04 = 0;
                int iAN01Action04 = 0;
                int iAN01RS04 = 0;
                int iAN01SP05 = 0;
                int iAN01Debounce05 = 0;
                int iAN01Trigger05 = 0;
                int iAN01Action05 = 0;
                int iAN01RS05 = 0;
                //  AN01 Scaling
                int iAN01ScaleInMin = 0;
                // The four scaling values are kept apart from the monitor values because they come
                // from ScalingSettings, not from AnalogueSetPointSettings.
                int iAN01ScaleInMax = 0;
                int iAN01ScaleOutMin = 0;
                int iAN01ScaleOutMax = 0;
                //  AN02 SetPoints
                int iAN02SP01 = 0;
                // AN02 uses the same five-values-per-monitor layout as AN01 and the same scaling
                // block. Each input is read and written in its own pass, so changes to one input's
                // layout must be mirrored in both passes.
                int iAN02Debounce01 = 0;
                int iAN02Trigger01 = 0;
                int iAN02Action01 = 0;
                int iAN02RS01 = 0;
                int iAN02SP02 = 0;
                int iAN02Debounce02 = 0;
                int iAN02Trigger02 = 0;
                int iAN02Action02 = 0;
                int iAN02RS02 = 0;
                int iAN02SP03 = 0;
                int iAN02Debounce03 = 0;
                int iAN02Trigger03 = 0;
                int iAN02Action03 = 0;
                int iAN02RS03 = 0;
                int iAN02SP04 = 0;
                int iAN02Debounce04 = 0;
                int iAN02Trigger04 = 0;
                int iAN02Action04 = 0;
                int iAN02RS04 = 0;
                int iAN02SP05 = 0;
                int iAN02Debounce05 = 0;
                int iAN02Trigger05 = 0;
                int iAN02Action05 = 0;
                int iAN02RS05 = 0;
                //  AN02 Scaling
                int iAN02ScaleInMin = 0;
                int iAN02ScaleInMax = 0;
                int iAN02ScaleOutMin = 0;
                int iAN02ScaleOutMax = 0;
                //	Enable
                bool bEnable = true;
                // The enable flag is read only in this AN01 pass. The AN02 pass below has no
                // counterpart, so the check box reflects this single value for the whole page.
                if (bLoadDefaults)
                {
                    //  Get The Default Settings
                    bEnable = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueAppUserEnableDefault;
                    // Default values come from the ...Default properties. For example, with
                    // bLoadDefaults true, Monitor03SetPointDefault of AnalogueInput01Settings ends
                    // up in maskedTBAN01Threshold03 and Monitor03TriggerDefault goes to
                    // cboTriggerAN0103.
                    iAN01SP01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPointDefault;
                    iAN01Debounce01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01DebounceDefault;
                    iAN01Trigger01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01TriggerDefault;
                    iAN01Action01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01ActionDefault;
                    iAN01RS01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01RawOrScaledDefault;
                    iAN01SP02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPointDefault;
                    iAN01Debounce02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02DebounceDefault;
                    iAN01Trigger02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02TriggerDefault;
                    iAN01Action02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02ActionDefault;
                    iAN01RS02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02RawOrScaledDefault;
                    iAN01SP03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPointDefault;
                    iAN01Debounce03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03DebounceDefault;
                    iAN01Trigger03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03TriggerDefault;
                    iAN01Action03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03ActionDefault;
                    iAN01RS03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03RawOrScaledDefault;
                    iAN01SP04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPointDefault;
                    iAN01Debounce04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04DebounceDefault;
                    iAN01Trigger04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04TriggerDefault;
                    iAN01Action04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04ActionDefault;
                    iAN01RS04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04RawOrScaledDefault;
                    iAN01SP05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPointDefault;
                    iAN01Debounce05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05DebounceDefault;
                    iAN01Trigger05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05TriggerDefault;
                    iAN01Action05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05ActionDefault;
                    iAN01RS05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05RawOrScaledDefault;
                    //  Scaling
                    iAN01ScaleInMin = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMinDefault;
                    iAN01ScaleInMax = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMaxDefault;
                    iAN01ScaleOutMin = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMinDefault;
                    iAN01ScaleOutMax = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMaxDefault;
                }
                else
                {
                    //  Get The Actual Settings
                    bEnable = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueAppUserEnable;
                    // Stored values use the same property names without the Default suffix, except
                    // for the action, which is taken from the MonitorNNFunction property. Keep
                    // that pairing in mind when renaming either side.
                    iAN01SP01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPoint;
                    iAN01Debounce01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Debounce;
                    iAN01Trigger01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Trigger;
                    // The action local is filled from Monitor01Function here but from
                    // Monitor01ActionDefault in the defaults branch, so both properties feed the
                    // same combo.
                    iAN01Action01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Function;
                    iAN01RS01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01RawOrScaled;
                    iAN01SP02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPoint;
                    iAN01Debounce02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Debounce;
                    iAN01Trigger02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Trigger;
                    iAN01Action02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Function;
                    iAN01RS02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02RawOrScaled;
                    iAN01SP03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPoint;
                    iAN01Debounce03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Debounce;
                    iAN01Trigger03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Trigger;
                    iAN01Action03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Function;
                    iAN01RS03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03RawOrScaled;
                    iAN01SP04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPoint;
                    iAN01Debounce04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Debounce;
                    iAN01Trigger04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Trigger;
                    iAN01Action04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Function;
                    iAN01RS04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04RawOrScaled;
                    iAN01SP05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPoint;
                    iAN01Debounce05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Debounce;
                    iAN01Trigger05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Trigger;
                    iAN01Action05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Function;
                    iAN01RS05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05RawOrScaled;
                   
                    //  Scaling
                    iAN01ScaleInMin = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMin;
                    // Scaling for AN01 comes from ScalingSettings.AnalogueInput01 in both
                    // branches, with InMin, InMax, OutMin and OutMax matched to the four scale
                    // boxes in the same order.
                    iAN01ScaleInMax = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMax;
                    iAN01ScaleOutMin = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin;
                    iAN01ScaleOutMax = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax;
                }
                //  UserEnable
                checkBoxAnalogsEnable.Checked = bEnable;
                //	AN01 SetPoints
                maskedTBAN01Threshold01.Text = iAN01SP01.ToString();
                // Integers are shown with ToString, so the text follows the current culture's
                // number format. A negative set point such as -5 becomes "-5" before the box's own
                // input rules apply.
                maskedTBAN01Threshold02.Text = iAN01SP02.ToString();
                maskedTBAN01Threshold03.Text = iAN01SP03.ToString();
                maskedTBAN01Threshold04.Text = iAN01SP04.ToString();
                maskedTBAN01Threshold05.Text = iAN01SP05.ToString();
                //	AN01 Debounce
                maskedTBAN01Debounce01.Text = iAN01Debounce01.ToString();
                maskedTBAN01Debounce02.Text = iAN01Debounce02.ToString();
                maskedTBAN01Debounce03.Text = iAN01Debounce03.ToString();
                maskedTBAN01Debounce04.Text = iAN01Debounce04.ToString();
                maskedTBAN01Debounce05.Text = iAN01Debounce05.ToString();
                //  AN01 Triggers
                SetTriggerCombo(cboTriggerAN0101, iAN01Trigger01);
                // The trigger, action and raw-or-scaled numbers go to helper methods rather than
                // straight into SelectedIndex. How a number becomes a selected item is decided
                // there, not here.
                SetTriggerCombo(cboTriggerAN0102, iAN01Trigger02);
                SetTriggerCombo(cboTriggerAN0103, iAN01Trigger03);
                SetTriggerCombo(cboTriggerAN0104, iAN01Trigger04);
                SetTriggerCombo(cboTriggerAN0105, iAN01Trigger05);
                //  AN01 Actions
                SetActionCombo(cboActionAN0101, iAN01Action01);
                SetActionCombo(cboActionAN0102, iAN01Action02);
                SetActionCombo(cboActionAN0103, iAN01Action03);
                SetActionCombo(cboActionAN0104, iAN01Action04);
                SetActionCombo(cboActionAN0105, iAN01Action05);
                //  AN01 "Raw" or "Scaled" Comparison.
                SetRawScaledCombo(cboRawScaledAN0101, iAN01RS01);
                // These combos receive their "Raw" and "Scaled" items from
                // InitializeRawScaledCombos. Whether a value can be shown therefore depends on
                // those items already being present when this runs.
                SetRawScaledCombo(cboRawScaledAN0102, iAN01RS02);
                SetRawScaledCombo(cboRawScaledAN0103, iAN01RS03);
                SetRawScaledCombo(cboRawScaledAN0104, iAN01RS04);
                SetRawScaledCombo(cboRawScaledAN0105, iAN01RS05);
                //  AN01 Scaling - In, Out Minimum and Maximum Values.
                maskedTBAN01ScaleInMin.Text = iAN01ScaleInMin.ToString();
                maskedTBAN01ScaleInMax.Text = iAN01ScaleInMax.ToString();
                maskedTBAN01ScaleOutMin.Text = iAN01ScaleOutMin.ToString();
                maskedTBAN01ScaleOutMax.Text = iAN01ScaleOutMax.ToString();
                // The second pass repeats the same default-or-stored choice for AN02. The flag is
                // tested again rather than once, so each input's read is followed immediately by
                // its display.
                if (bLoadDefaults)
                {
                    //  Get The Default Settings
                    iAN02SP01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPointDefault;
                    // AN02 defaults mirror the AN01 block but read AnalogueInput02Settings and
                    // ScalingSettings.AnalogueInput02. A copy-and-edit slip here would silently
                    // show AN01 values in AN02 controls.
                    iAN02Debounce01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01DebounceDefault;
                    iAN02Trigger01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01TriggerDefault;
                    iAN02Action01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01ActionDefault;
                    iAN02RS01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01RawOrScaledDefault;
                    iAN02SP02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02SetPointDefault;
                    iAN02Debounce02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02DebounceDefault;
                    iAN02Trigger02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02TriggerDefault;
                    iAN02Action02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02ActionDefault;
                    iAN02RS02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02RawOrScaledDefault;
                    iAN02SP03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03SetPointDefault;
                    iAN02Debounce03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03DebounceDefault;
                    iAN02Trigger03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03TriggerDefault;
                    iAN02Action03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03ActionDefault;
                    iAN02RS03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03RawOrScaledDefault;
                    iAN02SP04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04SetPointDefault;
                    iAN02Debounce04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04DebounceDefault;
                    iAN02Trigger04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04TriggerDefault;
                    iAN02Action04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04ActionDefault;
                    iAN02RS04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04RawOrScaledDefault;
                    iAN02SP05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPointDefault;
                    iAN02Debounce05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05DebounceDefault;
                    iAN02Trigger05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05TriggerDefault;
                    iAN02Action05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05ActionDefault;
                    iAN02RS05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05RawOrScaledDefault;
                    //  Scaling
                    iAN02ScaleInMin = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMinDefault;
                    iAN02ScaleInMax = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMaxDefault;
                    iAN02ScaleOutMin = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMinDefault;
                    iAN02ScaleOutMax = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMaxDefault;
                }
                else
                {
                    //  Get The Actual Settings
                    iAN02SP01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPoint;
                    iAN02Debounce01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Debounce;
                    iAN02Trigger01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Trigger;
                    // As for AN01, the stored action comes from the MonitorNNFunction property
                    // while the default comes from MonitorNNActionDefault.
                    iAN02Action01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Function;
                    iAN02RS01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01RawOrScaled;
                    iAN02SP02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02SetPoint;
                    iAN02Debounce02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Debounce;
                    iAN02Trigger02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Trigger;
                    iAN02Action02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Function;
                    iAN02RS02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02RawOrScaled;
                    iAN02SP03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03SetPoint;
                    iAN02Debounce03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Debounce;
                    iAN02Trigger03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Trigger;
                    iAN02Action03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Function;
                    iAN02RS03 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03RawOrScaled;
                    iAN02SP04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04SetPoint;
                    iAN02Debounce04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Debounce;
                    iAN02Trigger04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Trigger;
                    iAN02Action04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Function;
                    iAN02RS04 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04RawOrScaled;
                    iAN02SP05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPoint;
                    iAN02Debounce05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Debounce;
                    iAN02Trigger05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Trigger;
                    iAN02Action05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Function;
                    iAN02RS05 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05RawOrScaled;

                    //  Scaling
                    iAN02ScaleInMin = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMin;
                    iAN02ScaleInMax = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMax;
                    iAN02ScaleOutMin = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMin;
                    iAN02ScaleOutMax = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMax;
                }
                //	AN02 SetPoints
                maskedTBAN02Threshold01.Text = iAN02SP01.ToString();
                // The AN02 text boxes and combos are filled in the same order as AN01: thresholds,
                // debounces, triggers, actions, raw-or-scaled, then scaling.
                maskedTBAN02Threshold02.Text = iAN02SP02.ToString();
                maskedTBAN02Threshold03.Text = iAN02SP03.ToString();
                maskedTBAN02Threshold04.Text = iAN02SP04.ToString();
                maskedTBAN02Threshold05.Text = iAN02SP05.ToString();
                //	AN02 Debounce
                maskedTBAN02Debounce01.Text = iAN02Debounce01.ToString();
                maskedTBAN02Debounce02.Text = iAN02Debounce02.ToString();
                maskedTBAN02Debounce03.Text = iAN02Debounce03.ToString();
                maskedTBAN02Debounce04.Text = iAN02Debounce04.ToString();
                maskedTBAN02Debounce05.Text = iAN02Debounce05.ToString();
                //  AN02 Triggers
                SetTriggerCombo(cboTriggerAN0201, iAN02Trigger01);
                // Same helper calls as the AN01 pass, now targeting the AN02 combos, numbered 0201
                // to 0205.
                SetTriggerCombo(cboTriggerAN0202, iAN02Trigger02);
                SetTriggerCombo(cboTriggerAN0203, iAN02Trigger03);
                SetTriggerCombo(cboTriggerAN0204, iAN02Trigger04);
                SetTriggerCombo(cboTriggerAN0205, iAN02Trigger05);
                //  AN02 Actions
                SetActionCombo(cboActionAN0201, iAN02Action01);
                SetActionCombo(cboActionAN0202, iAN02Action02);
                SetActionCombo(cboActionAN0203, iAN02Action03);
                SetActionCombo(cboActionAN0204, iAN02Action04);
                SetActionCombo(cboActionAN0205, iAN02Action05);
                //  AN02 "Raw" or "Scaled" Comparison.
                SetRawScaledCombo(cboRawScaledAN0201, iAN02RS01);
                SetRawScaledCombo(cboRawScaledAN0202, iAN02RS02);
                SetRawScaledCombo(cboRawScaledAN0203, iAN02RS03);
                SetRawScaledCombo(cboRawScaledAN0204, iAN02RS04);
                SetRawScaledCombo(cboRawScaledAN0205, iAN02RS05);
                //  AN02 Scaling - In, Out Minimum and Maximum Values.
                maskedTBAN02ScaleInMin.Text = iAN02ScaleInMin.ToString();
                maskedTBAN02ScaleInMax.Text = iAN02ScaleInMax.ToString();
                maskedTBAN02ScaleOutMin.Text = iAN02ScaleOutMin.ToString();
                maskedTBAN02ScaleOutMax.Text = iAN02ScaleOutMax.ToString();
            }
            catch(Exception ex)
            {

            }
        }
        /// <summary>
        /// Gives all ten raw-or-scaled combos, five per input, the same two items. Clearing each
        /// box before refilling keeps repeat calls from stacking duplicate entries. For example,
        /// two calls still leave exactly two items rather than four.
        /// </summary>
        private void InitializeRawScaledCombos()
        {
            // An exception on any combo skips the remaining ones, so later boxes keep whatever
            // items they had before.
            try
            {
                cboRawScaledAN0101.Items.Clear();
                // Clear runs first so that InitializeRawScaledCombo, which only appends, always
                // starts from an empty list.
                InitializeRawScaledCombo(cboRawScaledAN0101);
                cboRawScaledAN0102.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0102);
                cboRawScaledAN0103.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0103);
                cboRawScaledAN0104.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0104);
                cboRawScaledAN0105.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0105);
                cboRawScaledAN0201.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0201);
                cboRawScaledAN0202.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0202);
                cboRawScaledAN0203.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0203);
                cboRawScaledAN0204.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0204);
                cboRawScaledAN0205.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0205);
            }
            catch(Exception ex)
            {

            }
        }
        /// <summary>
        /// Appends rather than replaces, so it expects an already empty list. Called on its own
        /// without Clear, it adds a second copy of both items.
        /// </summary>
        private void InitializeRawScaledCombo(ComboBox combo)
        {
            try
            {
                // Order sets the item indexes: "Raw" is index 0 and "Scaled" is index 1.
                // Reordering these lines swaps which text each index shows.
                combo.Items.Add("Raw");
                combo.Items.Add("Scaled");
            }
            catch(Exception ex)
            {

            }
        }
        /// <summary>
        /// Does the same clear-then-fill pass for the ten trigger combos as
        /// InitializeRawScaledCombos does for the raw-or-scaled ones, covering monitors 01 to 05 of
        /// both inputs.
        /// </summary>
        private void InitializeTriggerCombos()
        {
            try
            {
                // Clearing before each fill keeps the item count at two no matter how often this
                // runs.
                cboTriggerAN0101.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0101);
                cboTriggerAN0102.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0102);
                cboTriggerAN0103.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0103);
                cboTriggerAN0104.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0104);
                cboTriggerAN0105.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0105);
                cboTriggerAN0201.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0201);
                cboTriggerAN0202.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0202);
                cboTriggerAN0203.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0203);
                cboTriggerAN0204.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0204);
                cboTriggerAN0205.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0205);
            }
            catch(Exception ex)
            {

            }
        }
        /// <summary>
        /// Appends the two trigger choices to a combo the caller has already emptied. Without that
        /// Clear, the items repeat.
        /// </summary>
        private void InitializeTriggerCombo(ComboBox combo)
        {
            try
            {
                // "Falling" takes index 0 and "Rising" index 1. Any code that picks an item by
                // position depends on this order.
                combo.Items.Add("Falling");
                combo.Items.Add("Rising");
            }
            catch(Exception ex)
            {

            }
        }
        /// <summary>
        /// Clears and refills the ten action combos through InitializeActionCombo, following the
        /// same pattern as the trigger and raw-or-scaled initialisers.
        /// </summary>
        private void InitializeActionCombos()
        {
            try
            {
                // Each Clear comes immediately before its fill, so an exception midway leaves
                // earlier combos complete and later ones unchanged rather than half-cleared.
                cboActionAN0101.Items.Clear();
                InitializeActionCombo(cboActionAN0101);
                cboActionAN0102.Items.Clear();
                InitializeActionCombo(cboActionAN0102);
                cboActionAN0103.Items.Clear();
                InitializeActionCombo(cboActionAN0103);
                cboActionAN0104.Items.Clear();
                InitializeActionCombo(cboActionAN0104);
                cboActionAN0105.Items.Clear();
                InitializeActionCombo(cboActionAN0105);
                cboActionAN0201.Items.Clear();
                InitializeActionCombo(cboActionAN0201);
                cboActionAN0202.Items.Clear();
                InitializeActionCombo(cboActionAN0202);
                cboActionAN0203.Items.Clear();
                InitializeActionCombo(cboActionAN0203);
                cboActionAN0204.Items.Clear();
                InitializeActionCombo(cboActionAN0204);
                cboActionAN0205.Items.Clear();
                InitializeActionCombo(cboActionAN0205);
            }
            catch (Exception ex)
            {

            }
   
        }

        private void InitializeActionComboCollection()
        {
        }
    }
}
