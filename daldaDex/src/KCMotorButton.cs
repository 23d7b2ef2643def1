/*
 * A motor jog button. A left click bumps the axis position, and holding the button bumps the speed
 * once for each repeat. When the button is released after repeating, the speed is set to zero,
 * unless the axis is in continuous mode.
 */
using daldaDex.Shared;
using System.Windows.Forms;

namespace daldaDex
{
    internal class KCMotorButton : KCButton
    {
        public Axis Axis { private get; set; }
        public bool CoarseAdjustment { private get; set; }
        public MoveDirection MoveDirection { private get; set; }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // In continuous mode, releasing the button adds one more speed bump and never
                // stops the motor.
                if (Axis.ContinuousMode)
                {
                    OnMouseRepeating();
                }
                else
                {
                    // InRepeat comes from the base class and separates a held press, which stops
                    // the motor, from a single click, which moves it one step.
                    if (InRepeat)
                    {
                        Axis.SetSpeedZero();
                    }
                    else
                    {
                        Axis.BumpPosition(MoveDirection, CoarseAdjustment);
                    }
                }
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseRepeating()
        {
            Axis.BumpSpeed(MoveDirection, CoarseAdjustment);
            base.OnMouseRepeating();
        }
    }
}
