/*
 * Rearranges the power-level, modulation and frequency rows on the settings form's operation and
 * diagnostic tabs to match an antenna with one, two or four ports. Each row is a group of
 * controls: caption, slider, value label and validity picture box. Every method writes Enabled and
 * Visible on the same full set of rows. It turns on as many power-level rows as the port count and
 * turns off the rest, so what shows does not depend on which layout ran before. For the first row
 * only the port-zero caption is touched; its slider and value label keep their state. The three
 * operation-tab methods also hide modulation depth and the three frequency rows, and only the
 * four-port one changes the multiplex-line limit.
 */
#region

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace RenviLio
{
    public partial class FrmNodeSettings : Form
    {
        #region Private Methods

        /// <summary>
        /// Four-port operation layout. It shows power-level rows one to four, stacked 27 pixels
        /// apart from y = 99 (99, 126, 153, 180), and caps the multiplex-line selector. It rewrites
        /// the caption and position of every row it shows, so the numbered captions come back
        /// whichever layout ran before.
        /// </summary>
        private void SetOperationTabControlsAIQuadPortAntenna()
        {
            // Upper bound for the multiplex-line selector in this layout; it equals the four
            // power-level rows shown here. As an integral const it converts implicitly to the
            // control's decimal Maximum.
            const int maxMultLines = 4;

            // string.Format given a literal with no braces returns the text unchanged. A literal
            // brace added to any of these captions would have to be doubled, or the call throws a
            // FormatException.
            FrmNodeSettingsLabelPowerLevelPortZero.Text = string.Format("Power Level 1:");
            // x = 21 is the column used for numbered captions. The shorter single-port caption is
            // placed at x = 30, so this position has to be written here to undo that when
            // switching back.
            FrmNodeSettingsLabelPowerLevelPortZero.Location = new Point(21, 99);
            FrmNodeSettingsLabelPowerLevelPortZero.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortZero.Visible = true;

            // Row one's caption and position are rewritten because the single-port layout hides
            // this row without restoring them.
            FrmNodeSettingsLabelPowerLevelPortOne.Text = string.Format("Power Level 2:");
            FrmNodeSettingsLabelPowerLevelPortOne.Location = new Point(21, 126);
            FrmNodeSettingsLabelPowerLevelPortOne.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortOne.Visible = true;
            // Each part of the row is both enabled and made visible. Setting only Visible would
            // leave it greyed out after a layout that disabled it.
            FrmNodeSettingsTrackBarPowerLevelPortOne.Enabled = true;
            FrmNodeSettingsTrackBarPowerLevelPortOne.Visible = true;
            FrmNodeSettingsLabelPowerLevelPortOneValue.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortOneValue.Visible = true;
            FrmNodeSettingsPicBoxPowerLevelPortOneValid.Enabled = true;
            FrmNodeSettingsPicBoxPowerLevelPortOneValid.Visible = true;

            // Rows three and four are shown only in this layout. The other two operation layouts
            // hide them and never write their captions, so among these methods only this one does.
            FrmNodeSettingsLabelPowerLevelPortTwo.Text = string.Format("Power Level 3:");
            FrmNodeSettingsLabelPowerLevelPortTwo.Location = new Point(21, 153);
            FrmNodeSettingsLabelPowerLevelPortTwo.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortTwo.Visible = true;
            FrmNodeSettingsTrackBarPowerLevelPortTwo.Enabled = true;
            FrmNodeSettingsTrackBarPowerLevelPortTwo.Visible = true;
            FrmNodeSettingsLabelPowerLevelPortTwoValue.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortTwoValue.Visible = true;
            FrmNodeSettingsPicBoxPowerLevelPortTwoValid.Enabled = true;
            FrmNodeSettingsPicBoxPowerLevelPortTwoValid.Visible = true;

            FrmNodeSettingsLabelPowerLevelPortThree.Text = string.Format("Power Level 4:");
            FrmNodeSettingsLabelPowerLevelPortThree.Location = new Point(21, 180);
            FrmNodeSettingsLabelPowerLevelPortThree.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortThree.Visible = true;
            FrmNodeSettingsTrackBarPowerLevelPortThree.Enabled = true;
            FrmNodeSettingsTrackBarPowerLevelPortThree.Visible = true;
            FrmNodeSettingsLabelPowerLevelPortThreeValue.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortThreeValue.Visible = true;
            FrmNodeSettingsPicBoxPowerLevelPortThreeValid.Enabled = true;
            FrmNodeSettingsPicBoxPowerLevelPortThreeValid.Visible = true;

            // Modulation depth and the start, stop and current frequency rows are hidden in all
            // three operation layouts. Each is switched off as the whole caption, slider, value
            // label and picture box group, so no part of a row is left showing.
            FrmNodeSettingsLabelModulationDepth.Enabled = false;
            FrmNodeSettingsLabelModulationDepth.Visible = false;
            FrmNodeSettingsTrackbarModulationDepth.Enabled = false;
            FrmNodeSettingsTrackbarModulationDepth.Visible = false;
            FrmNodeSettingsLabelModulationDepthValue.Enabled = false;
            FrmNodeSettingsLabelModulationDepthValue.Visible = false;
            FrmNodeSettingsPicBoxModulationDepthValid.Enabled = false;
            FrmNodeSettingsPicBoxModulationDepthValid.Visible = false;

            FrmNodeSettingsLabelStartFrequency.Enabled = false;
            FrmNodeSettingsLabelStartFrequency.Visible = false;
            FrmNodeSettingsTrackBarStartFrequency.Enabled = false;
            FrmNodeSettingsTrackBarStartFrequency.Visible = false;
            FrmNodeSettingsLabelStartFrequencyValue.Enabled = false;
            FrmNodeSettingsLabelStartFrequencyValue.Visible = false;
            FrmNodeSettingsPicBoxStartFrequencyValid.Enabled = false;
            FrmNodeSettingsPicBoxStartFrequencyValid.Visible = false;

            FrmNodeSettingsLabelStopFrequency.Enabled = false;
            FrmNodeSettingsLabelStopFrequency.Visible = false;
            FrmNodeSettingsTrackBarStopFrequency.Enabled = false;
            FrmNodeSettingsTrackBarStopFrequency.Visible = false;
            FrmNodeSettingsLabelStopFrequencyValue.Enabled = false;
            FrmNodeSettingsLabelStopFrequencyValue.Visible = false;
            FrmNodeSettingsPicBoxStopFrequencyValid.Enabled = false;
            FrmNodeSettingsPicBoxStopFrequencyValid.Visible = false;

            FrmNodeSettingsLabelCurrentFrequency.Enabled = false;
            FrmNodeSettingsLabelCurrentFrequency.Visible = false;
            FrmNodeSettingsTrackBarCurrentFrequency.Enabled = false;
            FrmNodeSettingsTrackBarCurrentFrequency.Visible = false;
            FrmNodeSettingsLabelCurrentFrequencyValue.Enabled = false;
            FrmNodeSettingsLabelCurrentFrequencyValue.Visible = false;
            FrmNodeSettingsPicBoxCurrentFrequencyValid.Enabled = false;
            FrmNodeSettingsPicBoxCurrentFrequencyValid.Visible = false;

            // Assigning a lower Maximum makes the NumericUpDown pull a current Value above it down
            // to 4, and Minimum too if it was higher. The dual and single-port layouts do not
            // assign Maximum, so after this method has run the limit stays at 4 when switching to
            // them.
            FrmNodeSettingsNumericUpDownMultiplexLines.Maximum = maxMultLines;
        }

        /// <summary>
        /// Two-port operation layout. It shows "Power Level 1:" and "Power Level 2:" at the same
        /// positions as the four-port layout and hides rows three and four along with the
        /// modulation and frequency rows.
        /// </summary>
        private void SetOperationTabControlsAIDualPortAntenna()
        {
            // Caption and position are rewritten because the single-port layout changes both for
            // this label.
            FrmNodeSettingsLabelPowerLevelPortZero.Text = string.Format("Power Level 1:");
            FrmNodeSettingsLabelPowerLevelPortZero.Location = new Point(21, 99);
            FrmNodeSettingsLabelPowerLevelPortZero.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortZero.Visible = true;

            FrmNodeSettingsLabelPowerLevelPortOne.Text = string.Format("Power Level 2:");
            FrmNodeSettingsLabelPowerLevelPortOne.Location = new Point(21, 126);
            FrmNodeSettingsLabelPowerLevelPortOne.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortOne.Visible = true;
            FrmNodeSettingsTrackBarPowerLevelPortOne.Enabled = true;
            FrmNodeSettingsTrackBarPowerLevelPortOne.Visible = true;
            FrmNodeSettingsLabelPowerLevelPortOneValue.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortOneValue.Visible = true;
            FrmNodeSettingsPicBoxPowerLevelPortOneValid.Enabled = true;
            FrmNodeSettingsPicBoxPowerLevelPortOneValid.Visible = true;

            // Rows three and four are disabled as well as hidden. Their captions are not touched;
            // the four-port layout rewrites them whenever it shows these rows again.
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

            // This is the same hidden set as in the other two operation layouts, so switching
            // among them never leaves a modulation or frequency row visible.
            FrmNodeSettingsLabelModulationDepth.Enabled = false;
            FrmNodeSettingsLabelModulationDepth.Visible = false;
            FrmNodeSettingsTrackbarModulationDepth.Enabled = false;
            FrmNodeSettingsTrackbarModulationDepth.Visible = false;
            FrmNodeSettingsLabelModulationDepthValue.Enabled = false;
            FrmNodeSettingsLabelModulationDepthValue.Visible = false;
            FrmNodeSettingsPicBoxModulationDepthValid.Enabled = false;
            FrmNodeSettingsPicBoxModulationDepthValid.Visible = false;

            FrmNodeSettingsLabelStartFrequency.Enabled = false;
            FrmNodeSettingsLabelStartFrequency.Visible = false;
            FrmNodeSettingsTrackBarStartFrequency.Enabled = false;
            FrmNodeSettingsTrackBarStartFrequency.Visible = false;
            FrmNodeSettingsLabelStartFrequencyValue.Enabled = false;
            FrmNodeSettingsLabelStartFrequencyValue.Visible = false;
            FrmNodeSettingsPicBoxStartFrequencyValid.Enabled = false;
            FrmNodeSettingsPicBoxStartFrequencyValid.Visible = false;

            FrmNodeSettingsLabelStopFrequency.Enabled = false;
            FrmNodeSettingsLabelStopFrequency.Visible = false;
            FrmNodeSettingsTrackBarStopFrequency.Enabled = false;
            FrmNodeSettingsTrackBarStopFrequency.Visible = false;
            FrmNodeSettingsLabelStopFrequencyValue.Enabled = false;
            FrmNodeSettingsLabelStopFrequencyValue.Visible = false;
            FrmNodeSettingsPicBoxStopFrequencyValid.Enabled = false;
            FrmNodeSettingsPicBoxStopFrequencyValid.Visible = false;

            FrmNodeSettingsLabelCurrentFrequency.Enabled = false;
            FrmNodeSettingsLabelCurrentFrequency.Visible = false;
            FrmNodeSettingsTrackBarCurrentFrequency.Enabled = false;
            FrmNodeSettingsTrackBarCurrentFrequency.Visible = false;
            FrmNodeSettingsLabelCurrentFrequencyValue.Enabled = false;
            FrmNodeSettingsLabelCurrentFrequencyValue.Visible = false;
            FrmNodeSettingsPicBoxCurrentFrequencyValid.Enabled = false;
            FrmNodeSettingsPicBoxCurrentFrequencyValid.Visible = false;
        }

        /// <summary>
        /// Single-port operation layout. Only the port-zero row stays, with an unnumbered caption;
        /// every other power-level, modulation and frequency row is disabled and hidden. The
        /// multiplex-line Maximum is left as the last layout set it.
        /// </summary>
        private void SetOperationTabControlsAISinglePortAntenna()
        {
            // The caption is unnumbered because only one power-level row is shown.
            FrmNodeSettingsLabelPowerLevelPortZero.Text = string.Format("Power Level:");
            // The caption moves to x = 30 from the x = 21 used for numbered captions; the two- and
            // four-port layouts move it back.
            FrmNodeSettingsLabelPowerLevelPortZero.Location = new Point(30, 99);
            FrmNodeSettingsLabelPowerLevelPortZero.Enabled = true;
            FrmNodeSettingsLabelPowerLevelPortZero.Visible = true;

            // Row one's caption text and position are not reset here. The two- and four-port
            // layouts rewrite both before showing the row again.
            FrmNodeSettingsLabelPowerLevelPortOne.Enabled = false;
            FrmNodeSettingsLabelPowerLevelPortOne.Visible = false;
            FrmNodeSettingsTrackBarPowerLevelPortOne.Enabled = false;
            FrmNodeSettingsTrackBarPowerLevelPortOne.Visible = false;
            FrmNodeSettingsLabelPowerLevelPortOneValue.Enabled = false;
            FrmNodeSettingsLabelPowerLevelPortOneValue.Visible = false;
            FrmNodeSettingsPicBoxPowerLevelPortOneValid.Enabled = false;
            FrmNodeSettingsPicBoxPowerLevelPortOneValid.Visible = false;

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

            FrmNodeSettingsLabelModulationDepth.Enabled = false;
            FrmNodeSettingsLabelModulationDepth.Visible = false;
            FrmNodeSettingsTrackbarModulationDepth.Enabled = false;
            FrmNodeSettingsTrackbarModulationDepth.Visible = false;
            FrmNodeSettingsLabelModulationDepthValue.Enabled = false;
            FrmNodeSettingsLabelModulationDepthValue.Visible = false;
            FrmNodeSettingsPicBoxModulationDepthValid.Enabled = false;
            FrmNodeSettingsPicBoxModulationDepthValid.Visible = false;

            FrmNodeSettingsLabelStartFrequency.Enabled = false;
            FrmNodeSettingsLabelStartFrequency.Visible = false;
            FrmNodeSettingsTrackBarStartFrequency.Enabled = false;
            FrmNodeSettingsTrackBarStartFrequency.Visible = false;
            FrmNodeSettingsLabelStartFrequencyValue.Enabled = false;
            FrmNodeSettingsLabelStartFrequencyValue.Visible = false;
            FrmNodeSettingsPicBoxStartFrequencyValid.Enabled = false;
            FrmNodeSettingsPicBoxStartFrequencyValid.Visible = false;

            FrmNodeSettingsLabelStopFrequency.Enabled = false;
            FrmNodeSettingsLabelStopFrequency.Visible = false;
            FrmNodeSettingsTrackBarStopFrequency.Enabled = false;
            FrmNodeSettingsTrackBarStopFrequency.Visible = false;
            FrmNodeSettingsLabelStopFrequencyValue.Enabled = false;
            FrmNodeSettingsLabelStopFrequencyValue.Visible = false;
            FrmNodeSettingsPicBoxStopFrequencyValid.Enabled = false;
            FrmNodeSettingsPicBoxStopFrequencyValid.Visible = false;

            FrmNodeSettingsLabelCurrentFrequency.Enabled = false;
            FrmNodeSettingsLabelCurrentFrequency.Visible = false;
            FrmNodeSettingsTrackBarCurrentFrequency.Enabled = false;
            FrmNodeSettingsTrackBarCurrentFrequency.Visible = false;
            FrmNodeSettingsLabelCurrentFrequencyValue.Enabled = false;
            FrmNodeSettingsLabelCurrentFrequencyValue.Visible = false;
            FrmNodeSettingsPicBoxCurrentFrequencyValid.Enabled = false;
            FrmNodeSettingsPicBoxCurrentFrequencyValid.Visible = false;
        }

        /// <summary>
        /// Diagnostic-tab layout that keeps only the port-zero row. Unlike
        /// SetDiagnosticTabControlsSinglePortAntenna, which uses an unnumbered caption at x = 30,
        /// it captions that row "Power Level 1:" at x = 21. Diagnostic rows start at y = 72, one
        /// 27-pixel step above the operation tab's y = 99.
        /// </summary>
        private void SetDiagnosticTabControlsAISinglePortAntenna()
        {
            // The caption is written along with the visibility flags, so switching here from the
            // dual layout replaces "Left Power Level:" and its x = 9.
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Text = string.Format("Power Level 1:");
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Location = new Point(21, 72);
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Visible = true;

            // Rows one to three are each disabled and hidden, and their captions are left alone.
            // SetDiagnosticTabControlsDualPortAntenna writes row one's caption again when it shows
            // that row.
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Visible = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Enabled = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Visible = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Visible = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.Enabled = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.Visible = false;

            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Visible = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Enabled = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Visible = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Visible = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.Enabled = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.Visible = false;

            FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Visible = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Enabled = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Visible = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Visible = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.Enabled = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.Visible = false;
        }

        /// <summary>
        /// Two-port diagnostic layout. The two rows are named left and right instead of being
        /// numbered, and rows two and three are hidden. No multiplex or frequency control is
        /// touched.
        /// </summary>
        private void SetDiagnosticTabControlsDualPortAntenna()
        {
            // The x position follows the caption length. "Left Power Level:" starts at 9 and the
            // longer "Right Power Level:" at 2, against 21 for "Power Level 1:" and 30 for "Power
            // Level:".
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Text = string.Format("Left Power Level:");
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Location = new Point(9, 72);
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Visible = true;

            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Text = string.Format("Right Power Level:");
            // y = 99 is one 27-pixel step below row zero at y = 72.
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Location = new Point(2, 99);
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Visible = true;
            // The slider, value label and validity picture box are re-enabled too, because both
            // other diagnostic layouts leave them disabled.
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Enabled = true;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Visible = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Visible = true;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.Enabled = true;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.Visible = true;


            // Rows two and three are hidden in every diagnostic layout here, so none of these
            // methods ever shows them.
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Visible = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Enabled = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Visible = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Visible = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.Enabled = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.Visible = false;

            FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Visible = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Enabled = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Visible = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Visible = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.Enabled = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.Visible = false;
        }

        /// <summary>
        /// Single-port diagnostic layout. It keeps only the port-zero row, with the unnumbered
        /// caption at x = 30, matching SetOperationTabControlsAISinglePortAntenna on the operation
        /// tab.
        /// </summary>
        private void SetDiagnosticTabControlsSinglePortAntenna()
        {
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Text = string.Format("Power Level:");
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Location = new Point(30, 72);
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Visible = true;

            // Row one's caption and position are written even though the row is then hidden.
            // SetDiagnosticTabControlsDualPortAntenna replaces both with "Right Power Level:" at
            // (2, 99) before showing it.
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Text = string.Format("Power Level:");
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Location = new Point(30, 99);
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Visible = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Enabled = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Visible = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Visible = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.Enabled = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.Visible = false;

            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Visible = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Enabled = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Visible = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Visible = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.Enabled = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.Visible = false;

            FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Visible = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Enabled = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Visible = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Visible = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.Enabled = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.Visible = false;
        }

        #endregion
    }
}
