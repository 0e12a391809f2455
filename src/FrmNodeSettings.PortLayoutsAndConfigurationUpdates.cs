/*
 * Lays out the operation tab for a one- or two-port antenna and stages edited non-volatile
 * parameter values on m_Node. The layout methods show or hide the per-port power rows, then
 * restack the modulation depth, start, stop and current frequency rows under the last visible
 * power row, using the gap between the port zero and port one controls as the row pitch. Each
 * Update method reads one group of controls, checks that field's validity box, and writes a string
 * to the parameter's m_sNewParamValue. It falls back to m_sParamValue when the field is invalid or
 * an exception is caught, and logs exceptions to FrmMessageWindow.
 */
namespace RenviLio {
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Windows.Forms;
    using System.Security.Cryptography;
    using Microsoft.Win32;

    public partial class FrmNodeSettings : System.Windows.Forms.Form {
        /// <summary>
        /// Shows the port zero and port one power rows as a left/right pair, hides ports two and
        /// three, and moves the modulation depth and frequency rows so they begin one row below
        /// port one. Each moved control keeps its own X and only its Y changes. Every new Y is
        /// derived from the port rows and not from the control's previous Y, so calling this more
        /// than once, or after the single-port layout, gives the same result.
        /// </summary>
        private void SetOperationTabControlsDualPortAntenna() {
            // The port zero label gets a longer caption here than in the single-port layout, and
            // its X is set to 9 instead of 30. Its Y stays at 99, the same as in the single-port
            // layout.
            FrmNodeSettingsLabelPowerLevelPortZero.Text = string.Format("Left Power Level:");
            FrmNodeSettingsLabelPowerLevelPortZero.Location = new Point(9, 99);
            FrmNodeSettingsLabelPowerLevelPortZero.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortZero.Visible = true;
            // Setting this label to Y 126 while port zero sits at 99 fixes the label row pitch
            // computed below at 27, whatever the designer positions were.
            FrmNodeSettingsLabelPowerLevelPortOne.Text = string.Format("Right Power Level:");
            FrmNodeSettingsLabelPowerLevelPortOne.Location = new Point(2, 126);
            FrmNodeSettingsLabelPowerLevelPortOne.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortOne.Visible = true;
            // Only the port one row is switched on here. The port zero trackbar, value label and
            // validity box are not touched by this method, so they keep whatever Enabled and
            // Visible state they already had.
            FrmNodeSettingsTrackBarPowerLevelPortOne.Enabled = true;
            FrmNodeSettingsTrackBarPowerLevelPortOne.Visible = true;
            FrmNodeSettingsLabelPowerLevelPortOneValue.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortOneValue.Visible = true;
            FrmNodeSettingsPicBoxPowerLevelPortOneValid.Enabled = true;
            FrmNodeSettingsPicBoxPowerLevelPortOneValid.Visible = true;
            // Ports two and three are hidden in both the dual and the single layout, so no layout
            // in this file ever shows them.
            FrmNodeSettingsLabelPowerLevelPortTwo.Enabled = false;
            FrmNodeSettingsLabelPowerLevelPortTwo.Visible = false;
            FrmNodeSettingsTrackBarPowerLevelPortTwo.Enabled = false;
            FrmNodeSettingsTrackBarPowerLevelPortTwo.Visible = false;
            FrmNodeSettingsLabelPowerLevelPortTwoValue.Enabled = false;
            FrmNodeSettingsLabelPowerLevelPortTwoValue.Visible = false;
            FrmNodeSettingsPicBoxPowerLevelPortTwoValid.Enabled = false;
            FrmNodeSettingsPicBoxPowerLevelPortTwoValid.Visible = false;
            FrmNodeSettingsLabelPowerLevelPortThree.Enabled = false;
            FrmNodeSettingsLabelPowerLevelPortThree.Visible = false;
            FrmNodeSettingsTrackBarPowerLevelPortThree.Enabled = false;
            FrmNodeSettingsTrackBarPowerLevelPortThree.Visible = false;
            FrmNodeSettingsLabelPowerLevelPortThreeValue.Enabled = false;
            FrmNodeSettingsLabelPowerLevelPortThreeValue.Visible = false;
            FrmNodeSettingsPicBoxPowerLevelPortThreeValid.Enabled = false;
            FrmNodeSettingsPicBoxPowerLevelPortThreeValid.Visible = false;
            // The modulation depth and the three frequency rows are enabled and shown in both
            // layouts; only their vertical positions differ between the two.
            FrmNodeSettingsLabelModulationDepth.Enabled = true;
            FrmNodeSettingsLabelModulationDepth.Visible = true;
            FrmNodeSettingsTrackbarModulationDepth.Enabled = true;
            FrmNodeSettingsTrackbarModulationDepth.Visible = true;
            FrmNodeSettingsLabelModulationDepthValue.Enabled = true;
            FrmNodeSettingsLabelModulationDepthValue.Visible = true;
            FrmNodeSettingsPicBoxModulationDepthValid.Enabled = true;
            FrmNodeSettingsPicBoxModulationDepthValid.Visible = true;
            FrmNodeSettingsLabelStartFrequency.Enabled = true;
            FrmNodeSettingsLabelStartFrequency.Visible = true;
            FrmNodeSettingsTrackBarStartFrequency.Enabled = true;
            FrmNodeSettingsTrackBarStartFrequency.Visible = true;
            FrmNodeSettingsLabelStartFrequencyValue.Enabled = true;
            FrmNodeSettingsLabelStartFrequencyValue.Visible = true;
            FrmNodeSettingsPicBoxStartFrequencyValid.Enabled = true;
            FrmNodeSettingsPicBoxStartFrequencyValid.Visible = true;
            FrmNodeSettingsLabelStopFrequency.Enabled = true;
            FrmNodeSettingsLabelStopFrequency.Visible = true;
            FrmNodeSettingsTrackBarStopFrequency.Enabled = true;
            FrmNodeSettingsTrackBarStopFrequency.Visible = true;
            FrmNodeSettingsLabelStopFrequencyValue.Enabled = true;
            FrmNodeSettingsLabelStopFrequencyValue.Visible = true;
            FrmNodeSettingsPicBoxStopFrequencyValid.Enabled = true;
            FrmNodeSettingsPicBoxStopFrequencyValid.Visible = true;
            FrmNodeSettingsLabelCurrentFrequency.Enabled = true;
            FrmNodeSettingsLabelCurrentFrequency.Visible = true;
            FrmNodeSettingsTrackBarCurrentFrequency.Enabled = true;
            FrmNodeSettingsTrackBarCurrentFrequency.Visible = true;
            FrmNodeSettingsLabelCurrentFrequencyValue.Enabled = true;
            FrmNodeSettingsLabelCurrentFrequencyValue.Visible = true;
            FrmNodeSettingsPicBoxCurrentFrequencyValid.Enabled = true;
            FrmNodeSettingsPicBoxCurrentFrequencyValid.Visible = true;

            // Row pitch for each kind of control: labels, trackbars, value labels and validity
            // boxes. Each pitch is measured separately because these controls need not share a Y.
            // Only the label pitch is pinned by the assignments above, to 126 - 99 = 27. The other
            // three come from the current positions of the port zero and port one controls. This
            // must run after the label locations are set, or the label pitch would use stale
            // positions.
            int yDiffLabel = 
                FrmNodeSettingsLabelPowerLevelPortOne.Location.Y - 
                FrmNodeSettingsLabelPowerLevelPortZero.Location.Y;
            int yDiffTrackBar = 
                FrmNodeSettingsTrackBarPowerLevelPortOne.Location.Y - 
                FrmNodeSettingsTrackBarPowerLevelPortZero.Location.Y;
            int yDiffValueLabel = 
                FrmNodeSettingsLabelPowerLevelPortOneValue.Location.Y - 
                FrmNodeSettingsLabelPowerLevelPortZeroValue.Location.Y;
            int yDiffPicBox = 
                FrmNodeSettingsPicBoxPowerLevelPortOneValid.Location.Y - 
                FrmNodeSettingsPicBoxPowerLevelPortZeroValid.Location.Y;

            // The modulation depth row is placed one pitch below the port one row. For example,
            // with the port one label at Y 126 and a pitch of 27, the modulation depth label lands
            // at 153. The same pattern is applied to the trackbar, value label and validity box,
            // each with its own pitch.
            Point newLabelLocation = new Point(
                FrmNodeSettingsLabelModulationDepth.Location.X,
                FrmNodeSettingsLabelPowerLevelPortOne.Location.Y);

            newLabelLocation.Offset(0, yDiffLabel);
            FrmNodeSettingsLabelModulationDepth.Location = 
                newLabelLocation;

            Point newTrackBarLocation = new Point(
                FrmNodeSettingsTrackbarModulationDepth.Location.X,
                FrmNodeSettingsTrackBarPowerLevelPortOne.Location.Y);

            newTrackBarLocation.Offset(0, yDiffTrackBar);
            FrmNodeSettingsTrackbarModulationDepth.Location = 
                newTrackBarLocation;

            Point newValueLabelLocation = new Point(
                FrmNodeSettingsLabelModulationDepthValue.Location.X,
                FrmNodeSettingsLabelPowerLevelPortOneValue.Location.Y);

            newValueLabelLocation.Offset(0, yDiffValueLabel);
            FrmNodeSettingsLabelModulationDepthValue.Location = 
                newValueLabelLocation;

            Point newPicBoxLocation = new Point(
                FrmNodeSettingsPicBoxModulationDepthValid.Location.X,
                FrmNodeSettingsPicBoxPowerLevelPortOneValid.Location.Y);

            newPicBoxLocation.Offset(0, yDiffPicBox);
            FrmNodeSettingsPicBoxModulationDepthValid.Location = 
                newPicBoxLocation;

            // Each later row is positioned relative to the row placed just before it, so the order
            // of these blocks matters. Moving the start frequency block above the modulation depth
            // block would stack it on the old modulation depth position. With the numbers above,
            // start lands at 180, stop at 207 and current at 234.
            newLabelLocation = new Point(
                FrmNodeSettingsLabelStartFrequency.Location.X,
                FrmNodeSettingsLabelModulationDepth.Location.Y);

            newLabelLocation.Offset(0, yDiffLabel);
            FrmNodeSettingsLabelStartFrequency.Location = 
                newLabelLocation;

            newTrackBarLocation = new Point(
                FrmNodeSettingsTrackBarStartFrequency.Location.X,
                FrmNodeSettingsTrackbarModulationDepth.Location.Y);

            newTrackBarLocation.Offset(0, yDiffTrackBar);
            FrmNodeSettingsTrackBarStartFrequency.Location = 
                newTrackBarLocation;

            newValueLabelLocation = new Point(
                FrmNodeSettingsLabelStartFrequencyValue.Location.X,
                FrmNodeSettingsLabelModulationDepthValue.Location.Y);

            newValueLabelLocation.Offset(0, yDiffValueLabel);
            FrmNodeSettingsLabelStartFrequencyValue.Location = 
                newValueLabelLocation;

            newPicBoxLocation = new Point(
                FrmNodeSettingsPicBoxStartFrequencyValid.Location.X,
                FrmNodeSettingsPicBoxModulationDepthValid.Location.Y);

            newPicBoxLocation.Offset(0, yDiffPicBox);
            FrmNodeSettingsPicBoxStartFrequencyValid.Location = 
                newPicBoxLocation;

            // The stop frequency row is anchored to the start frequency row that was just moved,
            // keeping the chain one pitch apart.
            newLabelLocation = new Point(
                FrmNodeSettingsLabelStopFrequency.Location.X,
                FrmNodeSettingsLabelStartFrequency.Location.Y);

            newLabelLocation.Offset(0, yDiffLabel);
            FrmNodeSettingsLabelStopFrequency.Location = 
                newLabelLocation;

            newTrackBarLocation = new Point(
                FrmNodeSettingsTrackBarStopFrequency.Location.X,
                FrmNodeSettingsTrackBarStartFrequency.Location.Y);

            newTrackBarLocation.Offset(0, yDiffTrackBar);
            FrmNodeSettingsTrackBarStopFrequency.Location = 
                newTrackBarLocation;

            newValueLabelLocation = new Point(
                FrmNodeSettingsLabelStopFrequencyValue.Location.X,
                FrmNodeSettingsLabelStartFrequencyValue.Location.Y);

            newValueLabelLocation.Offset(0, yDiffValueLabel);
            FrmNodeSettingsLabelStopFrequencyValue.Location = 
                newValueLabelLocation;

            newPicBoxLocation = new Point(
                FrmNodeSettingsPicBoxStopFrequencyValid.Location.X,
                FrmNodeSettingsPicBoxStartFrequencyValid.Location.Y);

            newPicBoxLocation.Offset(0, yDiffPicBox);
            FrmNodeSettingsPicBoxStopFrequencyValid.Location = 
                newPicBoxLocation;

            // The current frequency row is the last in the chain. It ends up four pitches below
            // the port one row, for example 126 + 4 * 27 = 234 for the label.
            newLabelLocation = new Point(
                FrmNodeSettingsLabelCurrentFrequency.Location.X,
                FrmNodeSettingsLabelStopFrequency.Location.Y);

            newLabelLocation.Offset(0, yDiffLabel);
            FrmNodeSettingsLabelCurrentFrequency.Location = 
                newLabelLocation;

            newTrackBarLocation = new Point(
                FrmNodeSettingsTrackBarCurrentFrequency.Location.X,
                FrmNodeSettingsTrackBarStopFrequency.Location.Y);

            newTrackBarLocation.Offset(0, yDiffTrackBar);
            FrmNodeSettingsTrackBarCurrentFrequency.Location = 
                newTrackBarLocation;

            newValueLabelLocation = new Point(
                FrmNodeSettingsLabelCurrentFrequencyValue.Location.X,
                FrmNodeSettingsLabelStopFrequencyValue.Location.Y);

            newValueLabelLocation.Offset(0, yDiffValueLabel);
            FrmNodeSettingsLabelCurrentFrequencyValue.Location = 
                newValueLabelLocation;

            newPicBoxLocation = new Point(
                FrmNodeSettingsPicBoxCurrentFrequencyValid.Location.X,
                FrmNodeSettingsPicBoxStopFrequencyValid.Location.Y);

            newPicBoxLocation.Offset(0, yDiffPicBox);
            FrmNodeSettingsPicBoxCurrentFrequencyValid.Location = 
                newPicBoxLocation;
        }

        /// <summary>
        /// Shows only the port zero power row and moves the modulation depth and frequency rows up
        /// so the first of them takes the slot that port one uses in the dual layout. Like the dual
        /// layout, it sets each Y from the port rows, so repeated calls give the same positions.
        /// </summary>
        private void SetOperationTabControlsSinglePortAntenna() {
            FrmNodeSettingsLabelPowerLevelPortZero.Text = string.Format("Power Level:");
            // Port zero goes back to the short caption at X 30 and keeps Y 99, matching the Y used
            // by the dual layout.
            FrmNodeSettingsLabelPowerLevelPortZero.Location = new Point(30, 99);
            FrmNodeSettingsLabelPowerLevelPortZero.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortZero.Visible = true;
            // Port one's label is given a location even though it is hidden just below. Its Y of
            // 126 keeps the label pitch at 27 for the calculation further down.
            FrmNodeSettingsLabelPowerLevelPortOne.Text = string.Format("Power Level:");
            FrmNodeSettingsLabelPowerLevelPortOne.Location = new Point(30, 126);
            FrmNodeSettingsLabelPowerLevelPortOne.Enabled = false;
            FrmNodeSettingsLabelPowerLevelPortOne.Visible = false;
            // Unlike the dual layout, this method explicitly shows the port zero trackbar, value
            // label and validity box. Switching from dual to single therefore leaves them visible.
            FrmNodeSettingsTrackBarPowerLevelPortZero.Enabled = true;
            FrmNodeSettingsTrackBarPowerLevelPortZero.Visible = true;
            FrmNodeSettingsLabelPowerLevelPortZeroValue.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortZeroValue.Visible = true;
            FrmNodeSettingsPicBoxPowerLevelPortZeroValid.Enabled = true;
            FrmNodeSettingsPicBoxPowerLevelPortZeroValid.Visible = true;
            FrmNodeSettingsLabelPowerLevelPortOne.Enabled = false;
            FrmNodeSettingsLabelPowerLevelPortOne.Visible = false;
            FrmNodeSettingsTrackBarPowerLevelPortOne.Enabled = false;
            FrmNodeSettingsTrackBarPowerLevelPortOne.Visible = false;
            FrmNodeSettingsLabelPowerLevelPortOneValue.Enabled = false;
            FrmNodeSettingsLabelPowerLevelPortOneValue.Visible = false;
            FrmNodeSettingsPicBoxPowerLevelPortOneValid.Enabled = false;
            FrmNodeSettingsPicBoxPowerLevelPortOneValid.Visible = false;
            // Ports two and three stay hidden, as in the dual layout.
            FrmNodeSettingsLabelPowerLevelPortTwo.Enabled = false;
            FrmNodeSettingsLabelPowerLevelPortTwo.Visible = false;
            FrmNodeSettingsTrackBarPowerLevelPortTwo.Enabled = false;
            FrmNodeSettingsTrackBarPowerLevelPortTwo.Visible = false;
            FrmNodeSettingsLabelPowerLevelPortTwoValue.Enabled = false;
            FrmNodeSettingsLabelPowerLevelPortTwoValue.Visible = false;
            FrmNodeSettingsPicBoxPowerLevelPortTwoValid.Enabled = false;
            FrmNodeSettingsPicBoxPowerLevelPortTwoValid.Visible = false;
            FrmNodeSettingsLabelPowerLevelPortThree.Enabled = false;
            FrmNodeSettingsLabelPowerLevelPortThree.Visible = false;
            FrmNodeSettingsTrackBarPowerLevelPortThree.Enabled = false;
            FrmNodeSettingsTrackBarPowerLevelPortThree.Visible = false;
            FrmNodeSettingsLabelPowerLevelPortThreeValue.Enabled = false;
            FrmNodeSettingsLabelPowerLevelPortThreeValue.Visible = false;
            FrmNodeSettingsPicBoxPowerLevelPortThreeValid.Enabled = false;
            FrmNodeSettingsPicBoxPowerLevelPortThreeValid.Visible = false;
            FrmNodeSettingsLabelModulationDepth.Enabled = true;
            FrmNodeSettingsLabelModulationDepth.Visible = true;
            FrmNodeSettingsTrackbarModulationDepth.Enabled = true;
            FrmNodeSettingsTrackbarModulationDepth.Visible = true;
            FrmNodeSettingsLabelModulationDepthValue.Enabled = true;
            FrmNodeSettingsLabelModulationDepthValue.Visible = true;
            FrmNodeSettingsPicBoxModulationDepthValid.Enabled = true;
            FrmNodeSettingsPicBoxModulationDepthValid.Visible = true;
            FrmNodeSettingsLabelStartFrequency.Enabled = true;
            FrmNodeSettingsLabelStartFrequency.Visible = true;
            FrmNodeSettingsTrackBarStartFrequency.Enabled = true;
            FrmNodeSettingsTrackBarStartFrequency.Visible = true;
            FrmNodeSettingsLabelStartFrequencyValue.Enabled = true;
            FrmNodeSettingsLabelStartFrequencyValue.Visible = true;
            FrmNodeSettingsPicBoxStartFrequencyValid.Enabled = true;
            FrmNodeSettingsPicBoxStartFrequencyValid.Visible = true;
            FrmNodeSettingsLabelStopFrequency.Enabled = true;
            FrmNodeSettingsLabelStopFrequency.Visible = true;
            FrmNodeSettingsTrackBarStopFrequency.Enabled = true;
            FrmNodeSettingsTrackBarStopFrequency.Visible = true;
            FrmNodeSettingsLabelStopFrequencyValue.Enabled = true;
            FrmNodeSettingsLabelStopFrequencyValue.Visible = true;
            FrmNodeSettingsPicBoxStopFrequencyValid.Enabled = true;
            FrmNodeSettingsPicBoxStopFrequencyValid.Visible = true;
            FrmNodeSettingsLabelCurrentFrequency.Enabled = true;
            FrmNodeSettingsLabelCurrentFrequency.Visible = true;
            FrmNodeSettingsTrackBarCurrentFrequency.Enabled = true;
            FrmNodeSettingsTrackBarCurrentFrequency.Visible = true;
            FrmNodeSettingsLabelCurrentFrequencyValue.Enabled = true;
            FrmNodeSettingsLabelCurrentFrequencyValue.Visible = true;
            FrmNodeSettingsPicBoxCurrentFrequencyValid.Enabled = true;
            FrmNodeSettingsPicBoxCurrentFrequencyValid.Visible = true;

            // The pitches are still measured against the port one controls even though they are
            // now hidden. A hidden WinForms control keeps its Location, so the gap stays the same
            // as in the dual layout.
            int yDiffLabel = FrmNodeSettingsLabelPowerLevelPortOne.Location.Y -
                FrmNodeSettingsLabelPowerLevelPortZero.Location.Y;
            int yDiffTrackBar = FrmNodeSettingsTrackBarPowerLevelPortOne.Location.Y -
                FrmNodeSettingsTrackBarPowerLevelPortZero.Location.Y;
            int yDiffValueLabel = FrmNodeSettingsLabelPowerLevelPortOneValue.Location.Y -
                FrmNodeSettingsLabelPowerLevelPortZeroValue.Location.Y;
            int yDiffPicBox = FrmNodeSettingsPicBoxPowerLevelPortOneValid.Location.Y -
                FrmNodeSettingsPicBoxPowerLevelPortZeroValid.Location.Y; 
                
            Point newLabelLocation, newTrackBarLocation, newValueLabelLocation, newPicBoxLocation;

            // Anchoring on port zero plus one pitch puts modulation depth exactly where the port
            // one row would be. For example, the label goes to 99 + 27 = 126, then start frequency
            // to 153, stop to 180 and current to 207. That is one pitch higher than in the dual
            // layout.
            newLabelLocation = new Point(
                FrmNodeSettingsLabelModulationDepth.Location.X,
                FrmNodeSettingsLabelPowerLevelPortZero.Location.Y);
                
            newLabelLocation.Offset(0, yDiffLabel);
            FrmNodeSettingsLabelModulationDepth.Location = 
                newLabelLocation;
                
            newTrackBarLocation = new Point(
                FrmNodeSettingsTrackbarModulationDepth.Location.X,
                FrmNodeSettingsTrackBarPowerLevelPortZero.Location.Y);

            newTrackBarLocation.Offset(0, yDiffTrackBar);
            FrmNodeSettingsTrackbarModulationDepth.Location = 
                newTrackBarLocation;
                
            newValueLabelLocation = new Point(
                FrmNodeSettingsLabelModulationDepthValue.Location.X,
                FrmNodeSettingsLabelPowerLevelPortZeroValue.Location.Y);

            newValueLabelLocation.Offset(0, yDiffValueLabel);
            FrmNodeSettingsLabelModulationDepthValue.Location = 
                newValueLabelLocation;
                
            newPicBoxLocation = new Point(
                FrmNodeSettingsPicBoxModulationDepthValid.Location.X,
                FrmNodeSettingsPicBoxPowerLevelPortZeroValid.Location.Y);

            newPicBoxLocation.Offset(0, yDiffPicBox);
            FrmNodeSettingsPicBoxModulationDepthValid.Location = 
                newPicBoxLocation;

            // As in the dual layout, each row reads the Y of the row moved just before it, so
            // these blocks must stay in this order.
            newLabelLocation = new Point(
                FrmNodeSettingsLabelStartFrequency.Location.X,
                FrmNodeSettingsLabelModulationDepth.Location.Y);
                
            newLabelLocation.Offset(0, yDiffLabel);
            FrmNodeSettingsLabelStartFrequency.Location = 
                newLabelLocation;
                
            newTrackBarLocation = new Point(
                FrmNodeSettingsTrackBarStartFrequency.Location.X,
                FrmNodeSettingsTrackbarModulationDepth.Location.Y);

            newTrackBarLocation.Offset(0, yDiffTrackBar);
            FrmNodeSettingsTrackBarStartFrequency.Location = 
                newTrackBarLocation;
                
            newValueLabelLocation = new Point(
                FrmNodeSettingsLabelStartFrequencyValue.Location.X,
                FrmNodeSettingsLabelModulationDepthValue.Location.Y);

            newValueLabelLocation.Offset(0, yDiffValueLabel);
            FrmNodeSettingsLabelStartFrequencyValue.Location = 
                newValueLabelLocation;
                
            newPicBoxLocation = new Point(
                FrmNodeSettingsPicBoxStartFrequencyValid.Location.X,
                FrmNodeSettingsPicBoxModulationDepthValid.Location.Y);

            newPicBoxLocation.Offset(0, yDiffPicBox);
            FrmNodeSettingsPicBoxStartFrequencyValid.Location = 
                newPicBoxLocation;

            newLabelLocation = new Point(
                FrmNodeSettingsLabelStopFrequency.Location.X,
                FrmNodeSettingsLabelStartFrequency.Location.Y);
                
            newLabelLocation.Offset(0, yDiffLabel);
            FrmNodeSettingsLabelStopFrequency.Location = 
                newLabelLocation;
                
            newTrackBarLocation = new Point(
                FrmNodeSettingsTrackBarStopFrequency.Location.X,
                FrmNodeSettingsTrackBarStartFrequency.Location.Y);

            newTrackBarLocation.Offset(0, yDiffTrackBar);
            FrmNodeSettingsTrackBarStopFrequency.Location = 
                newTrackBarLocation;

            newValueLabelLocation = new Point(
                FrmNodeSettingsLabelStopFrequencyValue.Location.X,
                FrmNodeSettingsLabelStartFrequencyValue.Location.Y);

            newValueLabelLocation.Offset(0, yDiffValueLabel);
            FrmNodeSettingsLabelStopFrequencyValue.Location = 
                newValueLabelLocation;
                
            newPicBoxLocation = new Point(
                FrmNodeSettingsPicBoxStopFrequencyValid.Location.X,
                FrmNodeSettingsPicBoxStartFrequencyValid.Location.Y);

            newPicBoxLocation.Offset(0, yDiffPicBox);
            FrmNodeSettingsPicBoxStopFrequencyValid.Location = 
                newPicBoxLocation;

            newLabelLocation = new Point(
                FrmNodeSettingsLabelCurrentFrequency.Location.X,
                FrmNodeSettingsLabelStopFrequency.Location.Y);
                
            newLabelLocation.Offset(0, yDiffLabel);
            FrmNodeSettingsLabelCurrentFrequency.Location = 
                newLabelLocation;
                
            newTrackBarLocation = new Point(
                FrmNodeSettingsTrackBarCurrentFrequency.Location.X,
                FrmNodeSettingsTrackBarStopFrequency.Location.Y);

            newTrackBarLocation.Offset(0, yDiffTrackBar);
            FrmNodeSettingsTrackBarCurrentFrequency.Location = 
                newTrackBarLocation;

            newValueLabelLocation = new Point(
                FrmNodeSettingsLabelCurrentFrequencyValue.Location.X,
                FrmNodeSettingsLabelStopFrequencyValue.Location.Y);

            newValueLabelLocation.Offset(0, yDiffValueLabel);
            FrmNodeSettingsLabelCurrentFrequencyValue.Location = 
                newValueLabelLocation;
                
            newPicBoxLocation = new Point(
                FrmNodeSettingsPicBoxCurrentFrequencyValid.Location.X,
                FrmNodeSettingsPicBoxStopFrequencyValid.Location.Y);

            newPicBoxLocation.Offset(0, yDiffPicBox);
            FrmNodeSettingsPicBoxCurrentFrequencyValid.Location = 
                newPicBoxLocation;
        }

        /// <summary>
        /// Stages the channel value. It takes the numeric up-down value only when the channel
        /// validity box reports valid; otherwise the pending value is reset to the current one. No
        /// result is returned, so callers cannot tell a fallback from a real change.
        /// </summary>
        private void UpdateNVParamChannel() {
            const bool VALID = true;
            Exception err = null;
            
            try {
                // VALID is just true. This branch runs only when the validation status is true.
                if (FrmNodeSettingsPicBoxChannelValid.ValidationStatus == VALID) {
                    decimal Channel = FrmNodeSettingsNumericUpDownChannelValue.Value;
                    
                    // The decimal is turned into a string with Convert.ToString, so an up-down
                    // value of 12 becomes "12".
                    m_Node.m_NVChannel.m_sNewParamValue = Convert.ToString(Channel);
                } else {
                    // Resetting the pending value to the current one means a stale pending value
                    // from an earlier edit is dropped whenever the field is not valid.
                    m_Node.m_NVChannel.m_sNewParamValue = m_Node.m_NVChannel.m_sParamValue;
                }
            }
            catch (Exception e1) {
                // Any exception is reported to the message window with this method's name as the
                // source and is not rethrown. The pending value is first reset to the current
                // value.
                err = e1;
                
                m_Node.m_NVChannel.m_sNewParamValue = m_Node.m_NVChannel.m_sParamValue;
                FrmMessageWindow.WriteLine(err.Message,
                    string.Format("UpdateNVParamChannel()"), 
                    FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        
        /// <summary>
        /// Stages the RS485 address, using the same rule as the channel. A valid field writes the
        /// up-down value as a string, and an invalid field or a caught exception restores the
        /// current value.
        /// </summary>
        private void UpdateNVParamRS485Address() {
            const bool VALID = true;
            Exception err = null;
            
            try {
                if (FrmNodeSettingsPicBoxRS485AddressValid.ValidationStatus == VALID) {
                    decimal RS485Address = FrmNodeSettingsNumericUpDownRS485AddressValue.Value;
                    
                    // As with the channel, the decimal address is stored in its plain string form,
                    // for example 5 becomes "5".
                    m_Node.m_NVRS485Address.m_sNewParamValue = Convert.ToString(RS485Address);
                } else {
                    m_Node.m_NVRS485Address.m_sNewParamValue = m_Node.m_NVRS485Address.m_sParamValue;
                }
            } catch (Exception e1) {
                // The exception is logged under this method's name after the pending address is
                // reset, and it is not passed on to the caller.
                err = e1;
                
                m_Node.m_NVRS485Address.m_sNewParamValue = m_Node.m_NVRS485Address.m_sParamValue;
                FrmMessageWindow.WriteLine(err.Message,
                    string.Format("UpdateNVParamRS485Address()"), 
                    FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Stages the network ID from its high and low byte text boxes. It returns true when an
        /// error occurred and false otherwise, including when the field is simply not valid.
        /// </summary>
        private bool UpdateNVParamNetworkID() {
            const bool VALID = true;

            string sNewParamTmp;
            bool bError = false;

            string sNetworkIDHighBytes = null;
            string sNetworkIDLowBytes = null;
            string sResult = null;
            System.Exception tmpError = null;

            bError = false;
            sNewParamTmp = string.Empty;

            try {
                // When the validity box is not valid, the method falls back to the current value
                // but still returns false. Only a rejected combination or an exception counts as
                // an error.
                if (FrmNodeSettingsPicBoxNetworkIDValid.ValidationStatus == VALID) {
                    sNetworkIDHighBytes = FrmNodeSettingsTextBoxNetworkIDValueHighByte.Text;
                    sNetworkIDLowBytes = FrmNodeSettingsTextBoxNetworkIDValueLowByte.Text;

                    // The two text box strings are passed to the range helper, and its non-empty
                    // result is stored directly as the pending value.
                    sResult = Helper_CheckNetworkIDHexStringRange(sNetworkIDHighBytes, sNetworkIDLowBytes);

                    // An empty string from the helper is treated as a rejected network ID. The
                    // method reports the error and keeps the current value.
                    if (sResult != string.Empty) {
                        m_Node.m_NVNetworkID.m_sNewParamValue = sResult;
                    } else {
                        bError = true;
                        m_Node.m_NVNetworkID.m_sNewParamValue = m_Node.m_NVNetworkID.m_sParamValue;
                    }
                } else {
                    // The field is not valid, so the current value is kept without flagging an
                    // error.
                    m_Node.m_NVNetworkID.m_sNewParamValue = m_Node.m_NVNetworkID.m_sParamValue;
                }
            }
            catch (System.Exception ex) {
                tmpError = ex;
                // An exception counts as an error for the return value, is logged under this
                // method's name, and the pending network ID is reset to the current one.
                bError = true;

                m_Node.m_NVNetworkID.m_sNewParamValue = m_Node.m_NVNetworkID.m_sParamValue;
                FrmMessageWindow.WriteLine(tmpError.Message,
                    string.Format("UpdateNVParamNetworkID()"),
                    FrmMessageWindow.messageType.EXCEPTION);
            }

            return bError;
        }

        /// <summary>
        /// Stages the MAC address from eight separate byte text boxes. It returns true on error and
        /// otherwise follows the same valid, rejected and exception paths as the network ID.
        /// </summary>
        private bool UpdateNVParamMacAddress() {
            const bool VALID = true;

            string sResult = string.Empty;
            string sMacAddressByteOne = null;
            string sMacAddressByteTwo = null;
            string sMacAddressByteThree = null;
            string sMacAddressByteFour = null;
            string sMacAddressByteFive = null;
            string sMacAddressByteSix = null;
            string sMacAddressByteSeven = null;
            string sMacAddressByteEight = null;
            System.Exception tmpError = null;

            bool bError = false;
            sResult = string.Empty;

            try {
                // All eight byte texts are read only when the MAC validity box reports valid. When
                // it is not valid, the current value is kept and the method returns false.
                if (FrmNodeSettingsPicBoxMacAddressValid.ValidationStatus == VALID) {
                    sMacAddressByteOne = FrmNodeSettingsTextBoxMacAddressByteOne.Text;
                    sMacAddressByteTwo = FrmNodeSettingsTextBoxMacAddressByteTwo.Text;
                    sMacAddressByteThree = FrmNodeSettingsTextBoxMacAddressByteThree.Text;
                    sMacAddressByteFour = FrmNodeSettingsTextBoxMacAddressByteFour.Text;
                    sMacAddressByteFive = FrmNodeSettingsTextBoxMacAddressByteFive.Text;
                    sMacAddressByteSix = FrmNodeSettingsTextBoxMacAddressByteSix.Text;
                    sMacAddressByteSeven = FrmNodeSettingsTextBoxMacAddressByteSeven.Text;
                    sMacAddressByteEight = FrmNodeSettingsTextBoxMacAddressByteEight.Text;

                    // The eight strings are passed to the helper in order from byte one to byte
                    // eight. Its non-empty result becomes the pending MAC address as-is.
                    sResult = Helper_CheckMacAddressHexStringRange(
                        sMacAddressByteOne,
                        sMacAddressByteTwo,
                        sMacAddressByteThree,
                        sMacAddressByteFour,
                        sMacAddressByteFive,
                        sMacAddressByteSix,
                        sMacAddressByteSeven,
                        sMacAddressByteEight);

                    // An empty result from the helper means the bytes were rejected. The error
                    // flag is set and the current MAC address stays as the pending value.
                    if (sResult != string.Empty) {
                        m_Node.m_NVMacAddress.m_sNewParamValue = sResult;
                    } else {
                        bError = true;
                        m_Node.m_NVMacAddress.m_sNewParamValue = m_Node.m_NVMacAddress.m_sParamValue;
                    }
                } else {
                    m_Node.m_NVMacAddress.m_sNewParamValue = m_Node.m_NVMacAddress.m_sParamValue;
                }
            }
            catch (System.Exception ex) {
                tmpError = ex;
                // A caught exception sets the error flag, restores the current MAC address and is
                // logged under this method's name.
                bError = true;

                m_Node.m_NVMacAddress.m_sNewParamValue = m_Node.m_NVMacAddress.m_sParamValue;
                FrmMessageWindow.WriteLine(tmpError.Message,
                    string.Format("UpdateNVParamMacAddress()"),
                    FrmMessageWindow.messageType.EXCEPTION);
            }
            return bError;
        }

        /// <summary>
        /// Stages the reverse input setting from the Enable and Disable radio buttons. The string
        /// written depends on which encoding the node supports. The method returns nothing, so
        /// callers cannot tell a fallback from a real change.
        /// </summary>
        private void UpdateNVParamReverseInput() {
            const bool VALID = true;

            string sDisableValue = null;
            string sEnableValue = null;
            System.Exception tmpError = null;

            sDisableValue = string.Empty;
            sEnableValue = string.Empty;

            try {
                if (FrmNodeSettingsPixBoxReverseInputValid.ValidationStatus == VALID) {
                    // The stored encoding depends on the node. With SupportsRevInCommErrBools
                    // true, disable is "0" and enable is "1"; otherwise disable is "1" and enable
                    // is "2". For example, Enable checked on a node without that flag stores "2".
                    if (m_Node.SupportsRevInCommErrBools == VALID) {
                        sDisableValue = string.Format("0");
                        sEnableValue = string.Format("1");
                    } else {
                        sDisableValue = string.Format("1");
                        sEnableValue = string.Format("2");
                    }
                    // The enable value is written only when Enable is checked and Disable is not.
                    // The disable value is written only in the mirror case.
                    if ((FrmNodeSettingsRadioButtonReverseInputEnable.Checked == VALID)
                        && (FrmNodeSettingsRadioButtonReverseInputDisable.Checked != VALID)) {
                        m_Node.m_NVReverseInput.m_sNewParamValue = sEnableValue;
                    } else if ((FrmNodeSettingsRadioButtonReverseInputEnable.Checked != VALID)
                        && (FrmNodeSettingsRadioButtonReverseInputDisable.Checked == VALID)) {
                        m_Node.m_NVReverseInput.m_sNewParamValue = sDisableValue;
                    } else {
                        // If both buttons or neither button is checked, the choice is ambiguous
                        // and the current value is kept.
                        m_Node.m_NVReverseInput.m_sNewParamValue = m_Node.m_NVReverseInput.m_sParamValue;
                    }
                } else {
                    // The reverse input field is not valid, so the pending value is reset to the
                    // current one regardless of the radio buttons.
                    m_Node.m_NVReverseInput.m_sNewParamValue = m_Node.m_NVReverseInput.m_sParamValue;
                }
            }
            catch (System.Exception ex) {
                tmpError = ex;
                // On an exception the current value is restored before the message is logged under
                // this method's name.
                m_Node.m_NVReverseInput.m_sNewParamValue = m_Node.m_NVReverseInput.m_sParamValue;
                FrmMessageWindow.WriteLine(tmpError.Message,
                    string.Format("UpdateNVParamReverseInput()"),
                    FrmMessageWindow.messageType.EXCEPTION);
            }
        }
    }
}
