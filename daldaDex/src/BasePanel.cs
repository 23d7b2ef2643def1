using DevExpress.XtraEditors;
using daldaDex.Shared;

namespace daldaDex
{
    /// <summary>
    /// Base of the panels docked under the graph. The move and axis list are read from
    /// MoveManager on every access, so a change of move is followed without rebinding.
    /// </summary>
    public class BasePanel : XtraUserControl
    {
        protected KCMove currentMove { get { return MoveManager.CurrentMove; } }
        protected AxisList axisList { get { return currentMove.AxisList; } }

        /// <summary>
        /// The main window's graph, set by MainForm when it creates the panel.
        /// </summary>
        public GraphPanel GraphPanel { get; set; }

        public virtual void UpdateControls()
        {
        }

        /// <summary>
        /// An on/off button keeps its caption and shows its state by colour: green when on, the
        /// normal text colour when off.
        /// </summary>
        protected void UpdateOnOffButton(SimpleButton button, bool on)
        {
            button.Appearance.ForeColor = on ? KCColors.GreenColor : KCColors.TextColor;
            button.Appearance.Options.UseForeColor = true;
        }
    }
}
