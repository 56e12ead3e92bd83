/*
 * Keeps one Images2PDFSettingsData object in step with the paper-size combo box, orientation and
 * cut-line radio buttons, and the embedded border control. SetImportSettings pushes the object's
 * values into the controls; each change handler writes the new choice into that same object and
 * then calls SetImportSettings again, so enabled states follow the chosen paper size. The setters
 * assign a control property only when it differs, so the re-entrant call changes nothing further
 * and the event chain stops. SetImportSettings must run before any handler or GetImportSettings,
 * since they all dereference the held object.
 */
using System;
using System.Windows.Forms;

namespace Images2PDF
{
	public partial class ImportSettingsControl : UserControl
	{
		private Images2PDFSettingsData images2PDFSettingsData;

		public ImportSettingsControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Stores the object by reference, so later handler edits land in the caller's instance;
		/// paper size is applied first because the other two setters take it to decide enabling.
		/// </summary>
		public void SetImportSettings(Images2PDFSettingsData images2PDFSettingsData)
		{
			this.images2PDFSettingsData = images2PDFSettingsData;
			this.SetPaperSize(images2PDFSettingsData.imageSettings.paperSize);
			this.SetPaperOrientation(images2PDFSettingsData.imageSettings.paperOrientation, images2PDFSettingsData.imageSettings.paperSize);
			this.SetCutLines(images2PDFSettingsData.imageSettings.cutLines, images2PDFSettingsData.imageSettings.paperSize);
			this.borderControl.SetSettingsData(images2PDFSettingsData);
		}

		/// <summary>
		/// Only the border flag and border values are taken from the border control; paper size,
		/// orientation and cut lines already live in the held object through the handlers, and that
		/// same instance is returned.
		/// </summary>
		public Images2PDFSettingsData GetImportSettings()
		{
			Images2PDFSettingsData updatedData = this.borderControl.GetSettings();

			this.images2PDFSettingsData.imageSettings.useBorders = updatedData.imageSettings.useBorders;
			this.images2PDFSettingsData.imageSettings.borders = updatedData.imageSettings.borders;

			return this.images2PDFSettingsData;
		}

		/// <summary>
		/// Maps the enum to the combo list order, e.g. A4 gives index 4, the "A4" entry; Original
		/// and any unlisted value fall to 0, "Original size".
		/// </summary>
		private void SetPaperSize(PaperSize paperSize)
		{
			int cbIndex;
			switch (paperSize)
			{
				case PaperSize.A1: 
					cbIndex = 1;
					break;
				case PaperSize.A2: 
					cbIndex = 2;
					break;
				case PaperSize.A3: 
					cbIndex = 3;
					break;
				case PaperSize.A4: 
					cbIndex = 4;
					break;
				case PaperSize.A5: 
					cbIndex = 5;
					break;
				case PaperSize.A6: 
					cbIndex = 6;
					break;
				case PaperSize.Letter: 
					cbIndex = 7;
					break;
				default:
					cbIndex = 0;
					break;
			}

			// Assigning SelectedIndex raises cbPaperSize_SelectedIndexChanged, which re-enters
			// SetImportSettings; skipping equal values ends that loop.
			if (this.cbPaperSize.SelectedIndex != cbIndex)
			{
				this.cbPaperSize.SelectedIndex = cbIndex;
			}
		}

		private void SetPaperOrientation(PaperOrientation paperOrientation, PaperSize paperSize)
		{
			bool papersizeAvailable = paperSize != PaperSize.Original; // only original size is selectable w/o paper size

			if (this.gbPaperOrientation.Enabled != papersizeAvailable) { this.gbPaperOrientation.Enabled = papersizeAvailable; }
			if (this.rbOrientationPortrait.Enabled != papersizeAvailable) { this.rbOrientationPortrait.Enabled = papersizeAvailable; }
			if (this.rbOrientationLandscape.Enabled != papersizeAvailable) { this.rbOrientationLandscape.Enabled = papersizeAvailable; }

			// Any value other than Portrait checks Landscape; checking one button in the group
			// unchecks the other.
			if (paperOrientation == PaperOrientation.Portrait)
			{
				if (!this.rbOrientationPortrait.Checked)
					this.rbOrientationPortrait.Checked = true;
			}
			else
				if (!this.rbOrientationLandscape.Checked)
					this.rbOrientationLandscape.Checked = true;
		}

		private void SetCutLines(CutLines cutLines, PaperSize paperSize)
		{
			bool papersizeAvailable = paperSize != PaperSize.Original; // only original size is selectable w/o paper size

			if (this.gbCutLines.Enabled != papersizeAvailable) { this.gbCutLines.Enabled = papersizeAvailable; }
			if (this.rbCutLinesNo.Enabled != papersizeAvailable) { this.rbCutLinesNo.Enabled = papersizeAvailable; }
			if (this.rbCutLinesSmall.Enabled != papersizeAvailable) { this.rbCutLinesSmall.Enabled = papersizeAvailable; }
			if (this.rbCutLinesLong.Enabled != papersizeAvailable) { this.rbCutLinesLong.Enabled = papersizeAvailable; }

			// Values other than Small and Long all select the "No cut lines" button.
			if (cutLines == CutLines.Small)
			{
				if (!this.rbCutLinesSmall.Checked)
					this.rbCutLinesSmall.Checked = true;
			}
			else
				if (cutLines == CutLines.Long)
				{
					if (!this.rbCutLinesLong.Checked)
						this.rbCutLinesLong.Checked = true;
				}
				else
					if (!this.rbCutLinesNo.Checked)
						this.rbCutLinesNo.Checked = true;
		}

		/// <summary>
		/// Reads the index back through GetSelectedPaperSize, the inverse of SetPaperSize, then
		/// refreshes so orientation and cut lines are enabled or disabled to match.
		/// </summary>
		private void cbPaperSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.images2PDFSettingsData.imageSettings.paperSize = this.GetSelectedPaperSize();
			this.SetImportSettings(this.images2PDFSettingsData);
		}

		/// <summary>
		/// Landscape has no handler of its own; choosing it unchecks Portrait, which raises this
		/// event with Checked false.
		/// </summary>
		private void rbOrientationPortrait_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rbOrientationPortrait.Checked)
				this.images2PDFSettingsData.imageSettings.paperOrientation = PaperOrientation.Portrait;
			else
				this.images2PDFSettingsData.imageSettings.paperOrientation = PaperOrientation.Landscape;

			this.SetImportSettings(this.images2PDFSettingsData);
		}

		/// <summary>
		/// Reads all three buttons rather than its own state, since "Long cut lines" has no handler
		/// and choosing it is seen here or in the Small handler when one of them unchecks.
		/// </summary>
		private void rbCutLinesNo_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rbCutLinesSmall.Checked)
				this.images2PDFSettingsData.imageSettings.cutLines = CutLines.Small;
			else
				if (this.rbCutLinesLong.Checked)
					this.images2PDFSettingsData.imageSettings.cutLines = CutLines.Long;
				else
					this.images2PDFSettingsData.imageSettings.cutLines = CutLines.No;

			this.SetImportSettings(this.images2PDFSettingsData);
		}

		private void rbCutLinesSmall_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rbCutLinesSmall.Checked)
				this.images2PDFSettingsData.imageSettings.cutLines = CutLines.Small;
			else
				if (this.rbCutLinesLong.Checked)
					this.images2PDFSettingsData.imageSettings.cutLines = CutLines.Long;
				else
					this.images2PDFSettingsData.imageSettings.cutLines = CutLines.No;

			this.SetImportSettings(this.images2PDFSettingsData);
		}

		/// <summary>
		/// Index 0, and -1 when nothing is selected, both map to Original.
		/// </summary>
		private PaperSize GetSelectedPaperSize()
		{
			if (this.cbPaperSize.SelectedIndex == 1)
				return PaperSize.A1;
			if (this.cbPaperSize.SelectedIndex == 2)
				return PaperSize.A2;
			if (this.cbPaperSize.SelectedIndex == 3)
				return PaperSize.A3;
			if (this.cbPaperSize.SelectedIndex == 4)
				return PaperSize.A4;
			if (this.cbPaperSize.SelectedIndex == 5)
				return PaperSize.A5;
			if (this.cbPaperSize.SelectedIndex == 6)
				return PaperSize.A6;
			if (this.cbPaperSize.SelectedIndex == 7)
				return PaperSize.Letter;

			return PaperSize.Original;
		}
	}
}
