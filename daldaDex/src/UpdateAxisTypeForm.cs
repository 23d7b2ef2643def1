/*
 * Asks the user to pick the type of a newly found axis from a radio group filled from
 * Motor.AxisTypes. Axis must be set before the form is used. Setting it hides the name row, writes
 * a caption with the axis's address (and its name on DorvaNia), and preselects the current type.
 * OK writes the chosen index back to the axis as its AxisType and closes the form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using daldaDex.Resources;
using daldaDex.Shared;

namespace daldaDex
{
    public partial class UpdateAxisTypeForm : XtraForm
    {
        private Axis axis;
        private readonly string cdCaption = "A new axis has been discovered named {0} with motor address {1}. Select the axis type below and click OK.";
        private readonly string ssCaption = "A new axis has been discovered with motor address {0}. Select the axis type below and click OK.";

        public UpdateAxisTypeForm()
        {
            this.InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);

            foreach (var axisType in Motor.AxisTypes)
            {
                this.rgAxisType.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(null, axisType));
            }
        }

        public Axis Axis
        {
            private get { return this.axis; }
            set
            {
                this.axis = value;
                this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lblCaption.Text = Brain.IsDorvaNia
                                           ? string.Format(this.cdCaption, this.Axis.AxisName, this.Axis.MotorAddr)
                                           : string.Format(this.ssCaption, this.Axis.MotorAddr);
                // Tag is non-null only while the code itself sets SelectedIndex. This tells
                // rgAxisTypeSelectedIndexChanged to skip its check.
                this.Tag = 1;
                this.rgAxisType.SelectedIndex = (int)this.Axis.AxisType;
                this.Tag = null;
            }
        }

        private void rgAxisTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Tag != null)
            {
                return;
            }
            // The profile check applies only on DorvaNia; elsewhere any choice is kept.
            if (!Brain.IsDorvaNia)
            {
                return;
            }
            var axisType = (AxisType)this.rgAxisType.SelectedIndex;
            // A type whose required profile differs from the axis's profile is refused, and the
            // selection goes back to the axis's stored type. Tag is set so that this revert does
            // not run the check again.
            if (this.Axis.ProfileType != Motor.RequiredProfileForType(axisType))
            {
                ZaldaTix.DisplayError(Strings.kIncompatibleAxisType);
                this.Tag = 1;
                this.rgAxisType.SelectedIndex = (int)this.Axis.AxisType;
                this.Tag = null;
            }
        }

        private void btnOKClick(object sender, EventArgs e)
        {
            Axis.AxisType = (AxisType)this.rgAxisType.SelectedIndex;
            this.Close();
        }
    }
}
