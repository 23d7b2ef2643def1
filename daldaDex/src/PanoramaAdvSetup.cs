/*
 * Loads the advanced settings of the shared Panorama.Instance into the dialog's editors and writes
 * them back when Close is clicked. The constructor fills both combo boxes before calling
 * UpdateControls, so the items already exist when their indexes are selected.
 */
using System;
using DevExpress.XtraEditors;

namespace daldaDex
{
	/// <summary>
	/// Edits the advanced panorama settings. As in PanReverseForm, the values are stored only
	/// through the Close button.
	/// </summary>
	public partial class PanoramaAdvSetup : XtraForm
	{
		public PanoramaAdvSetup()
		{
			InitializeComponent();
			DevExpressHelper.UpdateStyleSettings(this);
			// The item order follows the enum values, so SelectedIndex is the value.
			foreach (PanAspectRatio aspectRatio in Enum.GetValues(typeof(PanAspectRatio)))
				cbAspectRatio.Properties.Items.Add(Panorama.Instance.AspectRatioString(aspectRatio));
			foreach (PanPictureOrder pictureOrder in Enum.GetValues(typeof(PanPictureOrder)))
				cbPictureOrder.Properties.Items.Add(Panorama.Instance.PictureOrderString(pictureOrder));
			UpdateControls();
		}

		/// <summary>
		/// Copies the current Panorama.Instance values into the editors. The combo indexes come
		/// from casting each enum value to int.
		/// </summary>
		private void UpdateControls()
		{
			seRowOverlap.Value = Panorama.Instance.RowOverlap;
			cbAspectRatio.SelectedIndex = (int)Panorama.Instance.AspectRatio;
			cbPictureOrder.SelectedIndex = (int)Panorama.Instance.PictureOrder;
			tseExposure.TimeSpan = Panorama.Instance.Exposure;
			tseDelayBeforePicture.TimeSpan = Panorama.Instance.DelayBeforePicture;
			tseDelayBeforeRepeat.TimeSpan = Panorama.Instance.DelayBeforeRepeat;
			ceRepeat.Checked = Panorama.Instance.Repeat;
		}

		private void btnDefaultsClick(object sender, EventArgs e)
		{
			Panorama.Instance.SetAdvancedToDefault();
			// UpdateControls reads from Panorama.Instance, so the editors show whatever
			// SetAdvancedToDefault left there.
			UpdateControls();
		}

		private void btnCloseClick(object sender, EventArgs e)
		{
			// Casting the decimal spin value to int drops any fraction. The designer limits the
			// value to the range 0 to 99.
			Panorama.Instance.RowOverlap = (int)seRowOverlap.Value;
			// Casting SelectedIndex back to the enum depends on the item order set in the
			// constructor.
			Panorama.Instance.AspectRatio = (PanAspectRatio)cbAspectRatio.SelectedIndex;
			Panorama.Instance.PictureOrder = (PanPictureOrder)cbPictureOrder.SelectedIndex;
			Panorama.Instance.Exposure = tseExposure.TimeSpan;
			Panorama.Instance.DelayBeforePicture = tseDelayBeforePicture.TimeSpan;
			Panorama.Instance.DelayBeforeRepeat = tseDelayBeforeRepeat.TimeSpan;
			Panorama.Instance.Repeat = ceRepeat.Checked;
			Close();
		}
	}
}
