/*
 * Edits an axis's fine and coarse adjust intervals: the constructor loads them into two spin
 * editors, and the OK handler writes them back as floats and saves the settings.
 */
using System;
using DevExpress.XtraEditors;
using daldaDex.Shared;

namespace daldaDex
{
    public partial class BumpValueEditor : XtraForm
    {
        private readonly Axis axis;

        public BumpValueEditor(Axis axis)
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because it styles the child controls that call
            // creates.
            DevExpressHelper.UpdateStyleSettings(this);
            this.axis = axis;
            this.seFineInterval.Value = (decimal)axis.AdjustFine;
            this.seCoarseInterval.Value = (decimal)axis.AdjustCoarse;
        }

        /// <summary>
        /// The axis changes only on OK.
        /// </summary>
        private void btnOKClick(object sender, EventArgs e)
        {
            this.axis.AdjustFine = (float)this.seFineInterval.Value;
            this.axis.AdjustCoarse = (float)this.seCoarseInterval.Value;
            Settings.WriteSettings();
        }
    }
}
